/*
 * Shows and saves the SSL choice for reaching the MFPs. The constructor builds the group box and
 * fills the check box and certificate path from the two preferences. The browse button copies a
 * chosen file's path into the text box, and SaveSslMfpsConfiguration writes both values back.
 * Nothing is stored until that method runs, and it refuses to store SSL on unless the certificate
 * file exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginInputOpenAPI
{
    /// <summary>
    /// Whether the MFPs are reached over SSL (preference SSL_MFP) and the certificate file used
    /// for it (SSL_MFP_CERTIFICATE_FILE).
    /// </summary>
    public class uctSSLMFPs : UserControl
    {
        private GroupBox gbxSsl;
        private CheckBox chkSsl;
        private TextBox txtCertificate;
        private Button btnBrowse;

        public uctSSLMFPs()
        {
            gbxSsl = new GroupBox { Location = new Point(0, 0), Size = new Size(380, 75), Text = I18n._("uctSSLMFPs.gbxSsl"), ForeColor = OBSConst.gbxForeColor };
            chkSsl = new CheckBox { Location = new Point(10, 20), Size = new Size(360, 20), Text = I18n._("uctSSLMFPs.chkSsl") };
            txtCertificate = new TextBox { Location = new Point(10, 45), Size = new Size(320, 21) };
            btnBrowse = new Button { Location = new Point(335, 44), Size = new Size(35, 23), Text = "..." };
            gbxSsl.Controls.AddRange(new Control[] { chkSsl, txtCertificate, btnBrowse });
            Controls.Add(gbxSsl);
            Size = new Size(380, 75);
            bool ssl;
            // A missing or unparsable preference leaves SSL off; only text that parses as true
            // checks the box.
            chkSsl.Checked = bool.TryParse(PreferencesManager.GetValueOfAttribute(OBSConst.PREF_SSL_MFP), out ssl) && ssl;
            // If the preference comes back null, the box shows an empty path.
            txtCertificate.Text = PreferencesManager.GetValueOfAttribute(OBSConst.PREF_SSL_MFP_CERTIFICATE_FILE) ?? string.Empty;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                // Cancelling the dialog keeps whatever path was already in the box.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtCertificate.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Saves both preferences; false, after a message, when SSL is on without an existing
        /// certificate file.
        /// </summary>
        public bool SaveSslMfpsConfiguration()
        {
            try
            {
                // With SSL off, the path is saved as it stands, even empty or pointing to no file.
                if (chkSsl.Checked && !File.Exists(txtCertificate.Text))
                {
                    MessageBox.Show(I18n._("uctSSLMFPs.msg.CertificateFile"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                // Stored as bool.ToString text, "True" or "False", which the constructor's
                // TryParse reads back.
                PreferencesManager.SetAttributeValue(OBSConst.PREF_SSL_MFP, chkSsl.Checked.ToString(), true);
                PreferencesManager.SetAttributeValue(OBSConst.PREF_SSL_MFP_CERTIFICATE_FILE, txtCertificate.Text, true);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception while checking or writing is logged and reported as a failed save.
                // If the second write throws, the first preference is already stored.
                LogFileManager.Error(string.Empty, GetType(), ex);
                return false;
            }
        }
    }
}
