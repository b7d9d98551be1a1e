using System;
using System.Windows.Forms;
using System.Net;
using OPI;

namespace IpTextBoxUserControl
{
    public partial class IpTextBoxControler : UserControl
    {
        /// <summary>
        /// Contient l'adresse IP du TextBoxIP courant.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IPAddress IPAddress
        {
            get
            {
                return getIPInIPAdress();
            }
            set
            {
                try
                {
                    // The address is split on '.', so only IPv4 dotted text fills the four boxes.
                    string[] adrip = value.ToString().Split(new char[1] { '.' });
                    // If the incoming address is 0.0.0.0, the boxes are cleared instead of filled.
                    if (adrip[0].Trim() == "0" && adrip[1].Trim() == "0" && adrip[2].Trim() == "0" && adrip[3].Trim() == "0")
                        this.delete();
                    else
                    {
                        textBox1.Text = adrip[0];
                        textBox2.Text = adrip[1];
                        textBox3.Text = adrip[2];
                        textBox4.Text = adrip[3];
                    }
                }
                catch
                {
                    // A null value throws again here, so the clearing below is skipped and the
                    // exception leaves the setter.
                    string[] adrip = value.ToString().Split(new char[1] { '.' });
                    textBox1.Text = "";
                    textBox2.Text = "";
                    textBox3.Text = "";
                    textBox4.Text = "";
                }
            }
        }
        /// <summary>
        /// Contient l'adresse IP du TextBoxIP courant.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public byte[] byteIP
        {
            get
            {
                return getIPInBytes();
            }
            set
            {
                try
                {
                    // Needs at least four bytes; any extra bytes are ignored. A shorter or null
                    // array is reported as a generic exception.
                    textBox1.Text = value[0].ToString();
                    textBox2.Text = value[1].ToString();
                    textBox3.Text = value[2].ToString();
                    textBox4.Text = value[3].ToString();
                }
                catch
                {
                    throw new Exception(string.Format("La valeur donnée n'est pas valide."));
                }
            }
        }

        /// <summary>
        /// Definit ou retourne la chaine representant l'IP au format IPV4
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Définie l'IP par defaut de la forme 127.0.0.1.")]
        [System.ComponentModel.Browsable(true)]
        public string stringIP
        {
            get
            {
                return getIPInString();
            }
            set
            {
                try
                {
                    // Text without four dot-separated parts throws, and the original error is
                    // lost.
                    string[] adrip = value.Split(new char[1] { '.' });
                    this.textBox1.Text = adrip[0];
                    this.textBox2.Text = adrip[1];
                    this.textBox3.Text = adrip[2];
                    this.textBox4.Text = adrip[3];
                }
                catch
                {
                    throw new Exception();
                }
            }
        }



        public IpTextBoxControler()
        {
                
            InitializeComponent();
        }


        #region Text Box

        /// <summary>
        /// Bouleen retournant vraie si la valeur passée est numérique.
        /// </summary>
        /// <param name="Nombre"></param>
        /// <returns></returns>
        private bool IsNumeric(string Nombre)
        {
            try
            {
                // Accepts anything int.Parse takes, so a leading sign or spaces count as numeric
                // here.
                int token = int.Parse(Nombre);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Méthodo vérifiant que les valeurs pour la saisie de l'adresse IP
        /// sont correctes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IPTextBoxLeave(object sender, EventArgs e)
        {
            try
            {
                // An empty box may be left, so partly filled addresses can be entered box by box.
                if (((TextBox)sender).Text.Equals(""))
                    return;
                if (!IsNumeric(((TextBox)sender).Text))
                {
                    ((TextBox)sender).Focus();
                    ((TextBox)sender).SelectAll();
                    return;
                }

                int endValue = Convert.ToInt32(((TextBox)sender).Text);
                // Out-of-range values keep the focus in the box and select the text so it can be
                // retyped.
                if (endValue < 0 || endValue > 255) // If value is less than zero or greater than 255 then restore focus back to the textbox
                {
                    ((TextBox)sender).Focus();
                    ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Determine la valeur pouvant être saisit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxKeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                // Char.IsNumber also accepts non-ASCII digits; code 178 (superscript two) is
                // turned down on purpose.
                if (Char.IsNumber(e.KeyChar))
                {
                    //Only allowed characters are allowed
                    if (e.KeyChar == Convert.ToChar(178))
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        e.Handled = false;
                }

                else if (Char.IsControl(e.KeyChar)) // Check if it is the back key
                {
                    // Backspace in an empty box moves back to the previous box, so the whole
                    // address can be erased in one go.
                    if (e.KeyChar == Convert.ToChar(8) && ((TextBox)sender).Text.Length == 0) // If backspace is pressed and no characters exist in the textbox then give focus to previous textbox.
                    {
                        SelectNextControl((TextBox)sender, false, false, false, true);
                    }
                    e.Handled = false;
                    return;
                }
                else if (e.KeyChar.Equals('.') && !((TextBox)sender).Equals(textBox4)) // Check if the key is a decimal
                {
                    if (((TextBox)sender).Text.Length > 0)
                    {
                        SelectNextControl((TextBox)sender, true, false, false, true);
                    }
                    e.Handled = true;
                    return;
                }
                else // Character not allowed
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Controle de ce qui est saisit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IPTextBoxTextChanged(object sender, EventArgs e)
        {

            try
            {
                // Normalizing through Convert.ToInt32 drops leading zeros, for example "007"
                // becomes "7". Setting Text fires this handler again, which is harmless because
                // the value no longer changes.
                if (((TextBox)sender).Text.Length != 0 && IsNumeric(((TextBox)sender).Text))
                { // allows textbox to be empty so when the user presses a number it doesn't replace existing number
                    string previoustext = ((TextBox)sender).Text;
                    ((TextBox)sender).Text = Convert.ToInt32(previoustext).ToString();
                    previoustext = ((TextBox)sender).Text;
                    // A value over 255 clears the box after the message is shown.
                    if (Convert.ToInt32(previoustext) > 255)
                    {
                        MessageBox.Show(I18n._("FrmOpenAPI.msg.NotValidIp"), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ((TextBox)sender).Text = "";
                    }
                    ((TextBox)sender).Select(previoustext.Length, 0);
                    // Three digits finish the octet, so the focus moves to the next box on its
                    // own.
                    if (((TextBox)sender).Text.Length == 3) //check if text length is 3, only then move focus to next textbox
                    {
                        SelectNextControl((TextBox)sender, true, false, false, true);// move to next textbox
                    }
                    // questa istruzione dovrebbe servire a non far inserire più di 3 caratteri
                    if (((TextBox)sender).Text.Length > 3)
                    {
                        ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(5, ((TextBox)sender).Text.Length - 3);
                    }
                }
                else // if nothing is entered then select all text
                {
                    ((TextBox)sender).Focus();
                    ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
                }
            }
            catch { }
        }

        #endregion


        /// <summary>
        /// Retourne sous forme de chaine l'adresse IP saisi.
        /// </summary>
        /// <returns></returns>
        public string getIPInString()
        {
            // Returns "..." unless all four boxes hold one to three characters. The values are not
            // range-checked here.
            if (textBox1.Text.Length != 0 && textBox2.Text.Length != 0 && textBox3.Text.Length != 0 && textBox4.Text.Length != 0)
                if (textBox1.Text.Length <= 3 && textBox2.Text.Length <= 3 && textBox3.Text.Length <= 3 && textBox4.Text.Length <= 3)
                    return textBox1.Text + "." + textBox2.Text + "." + textBox3.Text + "." + textBox4.Text;
            return "...";
        }

        /// <summary>
        /// Retourne sous forme d'IPAddress l'adresse IP saisi.
        /// </summary>
        /// <returns></returns>
        public IPAddress getIPInIPAdress()
        {
            try
            {
                return new IPAddress(this.getIPInBytes());
            }
            catch
            {
                return new IPAddress(this.getIPInBytes());
            }
        }

        /// <summary>
        /// Efface les valeurs saisies.
        /// </summary>
        public void delete()
        {
            try
            {
                this.textBox1.Text = "";
                this.textBox2.Text = "";
                this.textBox3.Text = "";
                this.textBox4.Text = "";
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Retourne sous forme de tableau de byte l'adresse IP saisit.
        /// </summary>
        /// <returns></returns>
        public byte[] getIPInBytes()
        {
            // If any box is empty or does not convert to a byte (for example "256"), the result is
            // 0.0.0.0.
            if (textBox1.Text.Length != 0 && textBox2.Text.Length != 0 && textBox3.Text.Length != 0 && textBox4.Text.Length != 0)
            {
                try
                {
                    return new byte[]
				        {
				            Convert.ToByte(this.textBox1.Text),
				            Convert.ToByte(this.textBox2.Text),
				            Convert.ToByte(this.textBox3.Text),
				            Convert.ToByte(this.textBox4.Text),
				        };
                }
                catch { }
            }
            return new byte[]
				    {
				        Convert.ToByte(0),
				        Convert.ToByte(0),
				        Convert.ToByte(0),
				        Convert.ToByte(0)
				    };
        }
    }
}
