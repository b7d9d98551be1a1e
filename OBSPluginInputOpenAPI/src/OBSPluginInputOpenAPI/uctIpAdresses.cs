/*
 * Lists the machine's network interfaces in a checked list and lets the user pick one to store
 * under the NAMECARTE_IP preference. On Load the control translates its title, fills the list from
 * OPI.Utils.GetInterfacesReseaux, then re-checks the saved interface if
 * OPI.Utils.TestCardConnection accepts it. When an item is checked, the ItemCheck handler unchecks
 * the others, so SaveConfig writes the first checked item's text, or shows a message and returns
 * false when none is checked. Errors are logged through OPI.LogFileManager and not rethrown.
 */
using System;
using System.Windows.Forms;

namespace OBSPluginInputOpenAPI
{
    public partial class uctIpAdresses : UserControl
    {
        /// <summary>
        /// This is read afresh on each access: the first checked item's text, or an empty string
        /// when none is checked.
        /// </summary>
        private string CheckedCarteIP { get { return GetChekedCarteIp(); } }


        #region constructeur

        public uctIpAdresses()
        {
            InitializeComponent();
            CustomUI();
        }
        #endregion

        #region Methodes privées

        private void Traduction()
        {
            try
            {
                gbxIpAdress.Text = OPI.I18n._("uctIpAdresses.gbxIpAdress");
                
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
            }
        }

        void CustomUI()
        {

            // This replaces the designer's orange title colour with a shared constant. Load calls
            // it again after translating.
            gbxIpAdress.ForeColor = DRADEZA.OBSConst.gbxForeColor;
        }
        /// <summary>
        /// Renseigne la liste des cartes réseaux connectées
        /// </summary>
        private void DisplayConnectedCartesAdresses()
        {
            try
            {
                // Clearing first keeps repeated loads from duplicating entries.
                cbxlistCartesReseaux.Items.Clear();
                foreach (string s in OPI.Utils.GetInterfacesReseaux())
                {
                    cbxlistCartesReseaux.Items.Add(s);
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
            }
        }
        /// <summary>
        /// Méthode limitant le nombre de check possible pour la check box des cartes ip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxlistCartesReseaux_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // ItemCheck fires before the clicked item's state changes, so e.Index is skipped
                // here and takes its new state afterwards.
                foreach (int i in cbxlistCartesReseaux.CheckedIndices)
                {
                    if (i != e.Index)
                    {
                        // Each uncheck raises ItemCheck again for that item, and any exception
                        // from this loop is caught and logged.
                        cbxlistCartesReseaux.SetItemCheckState(i, CheckState.Unchecked);
                    }
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
            }
        }
        /// <summary>
        /// retourne la carte ip checkée.
        /// </summary>
        /// <returns></returns>
        private string GetChekedCarteIp()
        {
            string nameCarteChecked = string.Empty;
            try
            {
                // The first checked item is taken, since the ItemCheck handler unchecks the
                // others.
                if (cbxlistCartesReseaux.CheckedItems.Count > 0)
                {
                    nameCarteChecked = cbxlistCartesReseaux.CheckedItems[0].ToString();
                }
                return nameCarteChecked;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
                return nameCarteChecked;
            }
        }
        #endregion

        #region methodes publiques
        /// <summary>
        /// check la la carte ayant l'adresse ip du fichier de conf et ayant accès au Back-Office 
        /// </summary>
        public void LoadChekedCarteIp()
        {
            try
            {
                // The stored value is the item text written by SaveConfig, so IndexOf below
                // matches it against the list text.
                string nameCatdIp = OPI.PreferencesManager.GetValueOfAttribute("NAMECARTE_IP");

                //verification que la carte ip du fichier de config est connectée.
                if (OPI.Utils.TestCardConnection(nameCatdIp))
                {
                    // If the saved name is not in the list, IndexOf returns -1, SetItemCheckState
                    // throws, and the catch logs the error without checking anything.
                    int pos = cbxlistCartesReseaux.Items.IndexOf(nameCatdIp);
                    cbxlistCartesReseaux.SetItemCheckState(pos, CheckState.Checked);
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
            }
        }

        public bool SaveConfig()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Checking first means an empty name is never written; CheckedCarteIP then reads
                // the same selection.
                if (CheckedNameCarteIp())
                {
                    OPI.PreferencesManager.SetAttributeValue("NAMECARTE_IP", CheckedCarteIP);
                    return true;
                }
                else
                {
                    MessageBox.Show(OPI.I18n._("uctIpAdresses.msg.SelectIpAdress"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
                return false;
            }
            finally
            {
                // The finally block restores the cursor on every path, including both returns and
                // caught errors.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Vérifie si une carte est checkée
        /// </summary>
        /// <returns></returns>
        public bool CheckedNameCarteIp()
        {
            try
            {
                if (cbxlistCartesReseaux.CheckedItems.Count == 0)
                {
                    return false;
                }
                else return true;
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error(ex.Message, this.GetType(), ex);
                return false;
            }
        }

        #endregion

        private void uctIpAdresses_Load(object sender, EventArgs e)
        {
            try
            {
                // The list must be filled before LoadChekedCarteIp looks up the saved name in it,
                // or the lookup finds nothing.
                Traduction();
                DisplayConnectedCartesAdresses();
                LoadChekedCarteIp();
                CustomUI();
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Error("", this.GetType(), ex);
            }
        }
    }
}
