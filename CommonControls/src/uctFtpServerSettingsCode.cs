/*
 * A WinForms user control that gathers FTP connection settings (server, port, user, password, FTPS
 * flag, encoding, remote folder and document filter) and reads each one straight from its child
 * controls on every property access. The constructor builds the controls, translates their
 * captions with I18n and applies OBSConst styling. The Browse button checks that the port is
 * numeric and tests a connection through FTPclient, built from these same properties. It then
 * opens frmFtpServerBrowser and writes the chosen folder back into the read-only folder box. The
 * encoding checkbox shows or hides the encoding list, and both controls together decide
 * EncodingFtp.
 */
namespace CommonControls
{
    using DRADEZA;
    using OPI;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class uctFtpServerSettings : UserControl
    {
        public uctFtpServerSettings()
        {
            // InitializeComponent must run first, because Traduction and CustomUI write to child
            // controls that only exist after it has created them.
            InitializeComponent();
            Traduction();
            CustomUI();
        }

        /// <summary>
        /// Properties
        /// </summary>
        public System.Text.Encoding EncodingFtp
        {
            get
            {
                // While the box is unchecked this returns Encoding.Default and ignores the list.
                // When it is checked, the list text ("UTF-8" or "ASCII") is passed to GetEncoding.
                return (!chkbxEncoding.Checked) ? System.Text.Encoding.Default : System.Text.Encoding.GetEncoding(cbxEncoding.Text);
            }

            set
            {
                // The two encodings are compared by their case-insensitive ToString text, and any
                // non-default value checks the box and shows the list. Setting Checked raises
                // chkbxEncoding_CheckedChanged, which may select item 0 before the text below is
                // assigned.
                chkbxEncoding.Checked = cbxEncoding.Visible = (value.ToString().ToLower() != System.Text.Encoding.Default.ToString().ToLower());
                if (value.ToString().ToLower() != System.Text.Encoding.Default.ToString().ToLower())
                {
                    // Only two choices exist. A HeaderName containing "ascii", such as "us-ascii",
                    // selects ASCII, and every other non-default encoding, such as UTF-16, is
                    // shown as UTF-8.
                    if (value.HeaderName.ToLower().Contains("ascii"))
                    {
                        cbxEncoding.Text = "ASCII";
                    }
                    else
                    {
                        cbxEncoding.Text = "UTF-8";
                    }
                }
            }
        }
  
        public string CurrentPath
        {
            get
            {
                return txtFtpFolder.Text.Trim();
            }

            set
            {
                txtFtpFolder.Text = value;
            }
        }

        public string FtpServer
        {
            get
            {
                string ftpserver = txtFtpServer.Text.Trim();

                if (ftpserver.StartsWith("ftp://"))
                    return ftpserver.Replace("ftp://", "");
                if (ftpserver.StartsWith("ftps://"))
                    return ftpserver.Replace("ftps://", "");

                return ftpserver;
            }

            set
            {
                txtFtpServer.Text = value;
            }
        }

        public string FtpUser
        {
            get
            {
                return txtFtpUser.Text.Trim();
            }

            set
            {
                txtFtpUser.Text = value;
            }
        }

        public string FtpUserPwd
        {
            get
            {
                return txtFtpUserPwd.Text.Trim();
            }

            set
            {
                txtFtpUserPwd.Text = value;
            }
        }

        public bool FtpEnableSSl
        {
            get
            {
                return checkFTPS.Checked;
            }

            set
            {
                checkFTPS.Checked = value;
            }
        }

        public string FtpPort
        {
            get
            {
                // An empty box yields "21". Any other text is returned untrimmed and unparsed, and
                // btnBrowse_Click validates it with int.TryParse.
                return string.IsNullOrEmpty(textBoxPort.Text) ? "21" : textBoxPort.Text;
            }

            set
            {
                textBoxPort.Text = value;
            }
        }

        public string Filter
        {
            get
            {
                return txtFtpFilter.Text.Trim();
            }

            set
            {
                txtFtpFilter.Text = value;
            }
        }

        /// <summary>
        /// Traduction
        /// </summary>
        private void Traduction()
        {
            lblFtpFolder.Text = I18n._("ftp.path.text");
            lblFtpUserPwd.Text = I18n._("ftp.pwd.text");
            lblFtpUser.Text = I18n._("ftp.user.text");
            // Clearing first replaces the designer's PDF and TIF entries, so the list then holds
            // exactly the two translated items.
            txtFtpFilter.Items.Clear();
            txtFtpFilter.Items.Add(I18n._("txtFilter.Items"));
            txtFtpFilter.Items.Add(I18n._("txtFilter.Items1"));
            lblDocumentType.Text = I18n._("Model");
            lblFtpServer.Text = I18n._("ftp.adresseip.text");
            btnBrowse.Text = I18n._("ftp.Parcourir.text");
            gBxInputLocalFolder.Text = I18n._("gBxInputLocalFolder.Text");
            Text = I18n._("ftp.frmFtpOutPutSetting.text");
            chkbxEncoding.Text = I18n._("chkbxEncoding.Text");
        }

        /// <summary>
        /// Customs components
        /// </summary>
        private void CustomUI()
        {
            gBxInputLocalFolder.ForeColor = OBSConst.gbxForeColor;
            // Image.FromFile reads the path held in OBSConst, so a missing file throws during
            // construction.
            btnBrowse.BackgroundImage = Image.FromFile(OBSConst.btnSearch130BackgroundImage);
        }

        private void btnBrowse_MouseHover(object sender, EventArgs e)
        {
            btnBrowse.BackgroundImage = Image.FromFile(OBSConst.btnSearch130BackgroundImageMouseHover);
        }

        private void btnBrowse_MouseLeave(object sender, EventArgs e)
        {
            btnBrowse.BackgroundImage = Image.FromFile(OBSConst.btnSearch130BackgroundImage);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            int port;
            // The port must parse as an int before any network call. Its range is not checked
            // here.
            if (!int.TryParse(FtpPort, out port))
            {
                MessageBox.Show(I18n._("frmServers.msg.ErrorConnexionFtp"), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The browser opens only if a test connection with the current values succeeds.
            if (TestFtpConnection())
            {
                using (var fBFtp = new frmFtpServerBrowser(FtpServer, FtpUser, FtpUserPwd, CurrentPath, FtpPort, FtpEnableSSl))
                {
                    // The encoding is given to the browser through a property, after construction
                    // and before ShowDialog.
                    fBFtp.FtpEncoding = EncodingFtp;
                    // Only a Yes result changes the folder. Any other result leaves txtFtpFolder
                    // as it was.
                    if (fBFtp.ShowDialog() == DialogResult.Yes)
                    {
                        // The browser reports paths rooted at "Root" with backslashes. "Root"
                        // alone maps to "/", and "Root\in\docs" becomes "/in/docs". Only the
                        // leading "Root" is removed; folder names keep their text.
                        txtFtpFolder.Text = (fBFtp.CurrentPath.Trim() == "Root") ? @"/" : (fBFtp.CurrentPath.Trim().StartsWith("Root", StringComparison.Ordinal) ? fBFtp.CurrentPath.Trim().Substring(4) : fBFtp.CurrentPath.Trim()).Replace(@"\", @"/");
                    }
                }                
            }
            else
            {
               MessageBox.Show(I18n._("FrmOpenAPI.msg.VerifyFTPParameter"), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private bool TestFtpConnection()
        {
            try
            {
                // Every exception, including one from the EncodingFtp getter, is logged and turned
                // into false, so the caller shows the verify-parameters message.
                var ftpClient = new FTPclient(FtpServer, FtpUser, FtpUserPwd, FtpEnableSSl, FtpPort, EncodingFtp, CurrentPath);
                return ftpClient.CheckFtpConnection();
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
                return false;
            }
        }

        private void chkbxEncoding_CheckedChanged(object sender, EventArgs e)
        {
            cbxEncoding.Visible = chkbxEncoding.Checked;
            // Checking the box with nothing selected picks item 0, "UTF-8", so EncodingFtp never
            // passes empty text to GetEncoding. Unchecking only hides the list and keeps its
            // selection.
            if (chkbxEncoding.Checked && string.IsNullOrEmpty(cbxEncoding.Text.Trim()))
            {
                cbxEncoding.SelectedIndex = 0;
            }
        }
    }
}
