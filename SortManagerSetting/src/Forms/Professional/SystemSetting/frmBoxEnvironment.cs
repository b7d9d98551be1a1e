/*
 * Loads the temporary directory path, the MFP-file-delete flag and the FTP, TCP and SSL port
 * numbers from a RegCommon store, lets the user edit them, and writes them back on Save. The
 * constructor fills the controls through InitString and DataLoad, and DataLoad creates the
 * m_regAccess instance that btnSave_Click later writes through. Save first asks the owning frmMain
 * for a license check, then runs IsSaveData, and stores all five values only when every check
 * passes. The dialog closes with OK only after a successful save; every other path leaves Cancel.
 */
#region using

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Utility;

#endregion

namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    public partial class frmBoxEnvironment : Form
    {
        #region member

        /// <summary>
        /// Static, so they are taken from the singleton once, when the type is first used, and
        /// shared by every instance of this dialog.
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// Created in DataLoad; btnSave_Click uses it without a null check, so DataLoad must run
        /// (as the constructor does) before Save can be clicked.
        /// </summary>
        private RegCommon m_regAccess;
        /// <summary>
        /// Selects this screen's messages in msg.GetMessage and MessageUtil.outErrMsg; the second
        /// argument picks the message number.
        /// </summary>
        private const string SCREEN_ID = "14";

        #endregion member

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public frmBoxEnvironment()
        {
            InitializeComponent();

            this.Icon = Properties.Resources.start;
            // Runs after InitializeComponent so the resource strings replace the Japanese designer
            // text.
            this.InitString();

            // Preset to Cancel so closing by any means other than a successful save reports Cancel
            // to the caller.
            this.DialogResult = DialogResult.Cancel;
            
            // While the sort service is running, the values are still loaded and editable, but
            // Save is disabled and the red caution label is shown.
            if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)ServiceStatus.Started)
            {
                this.btnSave.Enabled = false;
                this.lb_save_cation.Visible = true;
            }
            this.DataLoad();
        }

        #endregion constructor

        #region private methods

        /// <summary>
        /// set initial data of combo and check boxes
        /// </summary>
        private void DataLoad()
        {
            if (m_regAccess == null)
            {
                m_regAccess = new RegCommon();
            }

            // Port numbers are written into the numeric text boxes as plain integer text, which
            // IsSaveData and btnSave_Click later parse back with Int32.Parse.
            this.txtTempFileRootPath.Text = this.m_regAccess.GetTempFileRootPath();
            this.chkIsMfpFileDelete.Checked = this.m_regAccess.GetIsMfpFileDelete();
            this.txtFTPPort.Text = this.m_regAccess.GetFTPPort().ToString();
            this.txtTCPPort.Text = this.m_regAccess.GetTCPPort().ToString();
            this.txtTCPPortSSL.Text = this.m_regAccess.GetSSLPort().ToString();
        }

        /// <summary>
        /// Init string
        /// </summary>
        private void InitString()
        {
            this.Text = rm.GetString("STR14_FRM_1");
            this.lblTempFileRootPath.Text = rm.GetString("STR14_LBL_1");
            this.lblIsMfpFileDelete.Text = rm.GetString("STR14_LBL_2");
            this.lblFTPPort.Text = rm.GetString("STR14_LBL_3");
            this.lblTCPPort.Text = rm.GetString("STR14_LBL_4");
            this.lblTCPPortSSL.Text = rm.GetString("STR14_LBL_5");
            this.grbSystem.Text = rm.GetString("STR14_GRB_1");
            this.grbFTP.Text = rm.GetString("STR14_GRB_2");
            this.grbTCP.Text = rm.GetString("STR14_GRB_3");
            this.chkIsMfpFileDelete.Text = rm.GetString("STR14_CHK_1");
            this.btnReference.Text = rm.GetString("STR14_BTN_1");
            this.btnSave.Text = rm.GetString("STR14_BTN_2");
            this.btnCancel.Text = rm.GetString("STR14_BTN_3");
        }

        /// <summary>
        /// refer button click event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event argument</param>
        private void btnReference_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only path leaves the dialog's previous SelectedPath in place.
            if (this.txtTempFileRootPath.Text.Trim() != "")
            {
                folderBrowserDialog.SelectedPath = this.txtTempFileRootPath.Text.Trim();
            }
            // Only an OK result replaces the text box; cancelling the folder dialog keeps what was
            // typed.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtTempFileRootPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// save button click event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event argument</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Owner is cast to frmMain, so the dialog must be shown with a frmMain owner. A failed
            // license check returns before any validation, and the dialog stays open.
            if (((frmMain)Owner).IsLicenseAttested() == false)
            {
                return;
            }

            if (this.IsSaveData())
            {
                // The path is trimmed before storing, while the port texts are parsed as they
                // stand.
                this.m_regAccess.SetTempFileRootPath(this.txtTempFileRootPath.Text.Trim());
                this.m_regAccess.SetIsMfpFileDelete(this.chkIsMfpFileDelete.Checked);
                // By now IsSaveData has parsed each port and confirmed it is within 1 to 65535.
                this.m_regAccess.SetFTPPort(Int32.Parse(this.txtFTPPort.Text));
                this.m_regAccess.SetTCPPort(Int32.Parse(this.txtTCPPort.Text));
                this.m_regAccess.SetSSLPort(Int32.Parse(this.txtTCPPortSSL.Text));
                
                // DialogResult is set before Close so the caller sees OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
                
            }
        }
        
        
        /// <summary>
        /// cancel button click event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event argument</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// input check
        /// </summary>
        /// <returns>input check result</returns>
        private bool IsSaveData()
        {
            // Checks run in a fixed order and stop at the first failure: path not blank, FTP not
            // blank, FTP in range, TCP not blank, TCP in range, SSL not blank, SSL in range. Each
            // failure shows its message, colours the field and focuses it. Resetting all four
            // background colours first clears the highlight left by an earlier failed attempt.
            Boolean isSaveData = true;
            this.txtTempFileRootPath.BackColor = System.Drawing.Color.Empty;
            this.txtFTPPort.BackColor = System.Drawing.Color.Empty;
            this.txtTCPPort.BackColor = System.Drawing.Color.Empty;
            this.txtTCPPortSSL.BackColor = System.Drawing.Color.Empty;

            //check input
            if (this.txtTempFileRootPath.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                this.txtTempFileRootPath.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtTempFileRootPath.Focus();
                isSaveData = false;
            }
            else
            {
                if (this.txtFTPPort.Text.Trim() == "")
                {
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                    this.txtFTPPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtFTPPort.Focus();
                    isSaveData = false;
                }
                else
                {
                    //check FTP Port Range
                    if (Int32.Parse(this.txtFTPPort.Text) < 1 || Int32.Parse(this.txtFTPPort.Text) > 65535)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 5));
                        this.txtFTPPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        this.txtFTPPort.Focus();
                        isSaveData = false;
                    }
                    else
                    {
                        if (this.txtTCPPort.Text.Trim() == "")
                        {
                            MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));
                            this.txtTCPPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                            this.txtTCPPort.Focus();
                            isSaveData = false;
                        }
                        else
                        {
                            //check TCP Port Range
                            if (Int32.Parse(this.txtTCPPort.Text) < 1 || Int32.Parse(this.txtTCPPort.Text) > 65535)
                            {
                                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 6));
                                this.txtTCPPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                                this.txtTCPPort.Focus();
                                // Returns directly instead of clearing the flag; the result is the
                                // same, because the SSL and path checks would be skipped either
                                // way.
                                return false;
                            }

                            if (this.txtTCPPortSSL.Text.Trim() == "")
                            {
                                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 4));
                                this.txtTCPPortSSL.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                                this.txtTCPPortSSL.Focus();
                                isSaveData = false;
                            }
                            else
                            {
                                //check TCP Port(SSL) Range
                                if (Int32.Parse(this.txtTCPPortSSL.Text) < 1 || Int32.Parse(this.txtTCPPortSSL.Text) > 65535)
                                {
                                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 7));
                                    this.txtTCPPortSSL.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                                    this.txtTCPPortSSL.Focus();
                                    isSaveData = false;
                                }
                            }
                        }
                    }
                }
            }

            // The path checks run only when every field check above has passed, so at most one
            // error message is shown per Save attempt.
            if (isSaveData)
            {
                // A relative path is rejected with message 8 before a DriveInfo is built from it.
                if (!StringUtil.IsAbsolutePath(this.txtTempFileRootPath.Text))
                {
                    //テンポラリディレクトリーパスが正しくはありません。
                    MessageUtil.outErrMsg(this.txtTempFileRootPath,  SCREEN_ID, 8);
                    return false;
                }
                else
                {
                    // The drive is checked for readiness first and only then for whether it is
                    // configurable, so a drive that is not ready always reports message 9 rather
                    // than message 10.
                    DriveInfo targetDrive = new DriveInfo(this.txtTempFileRootPath.Text);
                    // 対象ドライブのReady属性チェック
                    if (!StringUtil.IsReadyDrive(targetDrive))
                    {
                        //テンポラリディレクトリー用ドライブが準備できていません。
                        MessageUtil.outErrMsg(this.txtTempFileRootPath, SCREEN_ID, 9);
                        return false;
                    }
                    else
                    {
                        // 対象ドライブのコンフィグファイル変更可否について
                        if (!StringUtil.IsConfigurableDrive(targetDrive))
                        {
                            //テンポラリディレクトリー用ドライブは仕分けシステムからアクセスできません。
                            MessageUtil.outErrMsg(this.txtTempFileRootPath, SCREEN_ID, 10);
                            return false;
                        }
                    }

                    // Path-name validity is checked last and reports message 1 from the shared
                    // screen ID "99" rather than from this screen.
                    if (!StringUtil.IsValidPathName(this.txtTempFileRootPath.Text))
                    {
                        MessageUtil.outErrMsg(this.txtTempFileRootPath, "99", 1);
                        return false;
                    }
                }
            }

            // True only when no check above failed.
            return isSaveData;          
        }

        #endregion private methods
    }
}
