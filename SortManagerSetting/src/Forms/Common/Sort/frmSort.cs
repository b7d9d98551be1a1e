/*
 * A modal dialog for creating or editing one SortInfo destination, which is a local folder, a
 * network folder or an FTP location. The constructors set up m_SortInfo: a new one gets a
 * generated ID and defaults, while edit mode uses the object passed in. Initialize then copies its
 * fields into the controls, and ChangeDisplay shows only the controls for the selected protocol.
 * Register runs CheckError and closes with OK, and only then does FormClosing write the control
 * values back into m_SortInfo, which the caller reads through GetInfo. The connection-test buttons
 * validate the relevant fields and probe the share or FTP server without touching m_SortInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Common.Sort
{
    public partial class frmSort : Form
    {
        #region インスタンス変数

        /// <summary>
        /// Object being created or edited. It is written only in FormClosing after an OK close, so
        /// until then it keeps the stored values that CheckError compares the controls against.
        /// </summary>
        private SortInfo m_SortInfo;
        /// <summary>
        /// Other sort entries, used only by the duplicate-name check in CheckError.
        /// </summary>
        private List<SortInfo> m_SortList;
        /// <summary>
        /// Set only by the edit constructor; it turns on the change confirmation at the end of
        /// CheckError.
        /// </summary>
        private bool m_IsEdit = false;
        /// <summary>
        /// Static resource manager and message access, taken from the singleton once for the type
        /// and shared by every instance of this dialog.
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// Copied from the common application setting in Initialize; it decides whether
        /// chkNotSendLoginData can be shown at all.
        /// </summary>
        private bool m_SMBLoginInfoFlag;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// New-entry constructor. The ID is "SRT_" followed by the 14-digit timestamp from year to
        /// second. The FTP defaults are port 21, passive off and anonymous off, and the protocol
        /// starts as local folder.
        /// </summary>
        public frmSort(List<SortInfo> sortList)
        {
            // Controls must exist before Initialize writes values into them.
            InitializeComponent();
            m_SortInfo = new SortInfo();
            m_SortInfo.ID = "SRT_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            m_SortInfo.ProtocolType = (int)EnumPortocol.LocalFolder;
            m_SortInfo.FTPInfo.PortNo = 21;
            m_SortInfo.FTPInfo.IsPassive = false;
            m_SortInfo.FTPInfo.IsAnonymous = false;
            m_SortList = sortList;
            Initialize();
        }

        /// <summary>
        /// Edit constructor: the stored values are shown as they are, and no defaults are applied.
        /// </summary>
        public frmSort(SortInfo info, List<SortInfo> sortList)
        {
            InitializeComponent();
            m_SortInfo = info;
            m_SortList = sortList;
            m_IsEdit = true;
            Initialize();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Loads the fields of all three protocols, whatever the selected protocol is, so switching
        /// the radio button in the dialog still shows the stored values of the other protocols.
        /// </summary>
        private void Initialize()
        {
            InitStrings();

            txtSortName.Text = m_SortInfo.SortName;

            // Checking a radio button raises CheckedChanged, which already calls ChangeDisplay. If
            // ProtocolType matches none of the three, no button is checked.
            if (m_SortInfo.ProtocolType == (int)EnumPortocol.LocalFolder)
            {
                rdbUseLocalFolder.Checked = true;
            }
            else if (m_SortInfo.ProtocolType == (int)EnumPortocol.NetworkFolder)
            {
                rdbUseNetworkFolder.Checked = true;
            }
            else if (m_SortInfo.ProtocolType == (int)EnumPortocol.FTP)
            {
                rdbUseFTP.Checked = true;
            }

            txtLocalFolderPass.Text = m_SortInfo.LocalPath;

            // Rebuilds one folder text from the stored host and path; FormClosing splits it again
            // with StringUtil.GetHostName and GetFilePath.
            txtNetworkFolderPass.Text = StringUtil.GetFolderPath(m_SortInfo.SMBInfo.HostName, m_SortInfo.SMBInfo.FilePath);
            txtNetworkUserName.Text = m_SortInfo.SMBInfo.UserName;
            txtNetworkPassword.Text = m_SortInfo.SMBInfo.Password;
            chkNotSendLoginData.Checked = m_SortInfo.SMBInfo.NotSendLoginData;
            m_SMBLoginInfoFlag = InternalDataControlSingleton.GetInstance()
                .ApplicationSetting.SetupCommonSetting.SMBLoginInfoFlag;
            // Only an initial value; ChangeDisplay below resets this visibility according to the
            // selected protocol.
            chkNotSendLoginData.Visible = m_SMBLoginInfoFlag;

            txtHostName.Text = m_SortInfo.FTPInfo.HostName;
            txtFTPFolderPass.Text = m_SortInfo.FTPInfo.FilePath;
            txtPortNum.Text = m_SortInfo.FTPInfo.PortNo.ToString();
            chkPassiveMode.Checked = m_SortInfo.FTPInfo.IsPassive;
            chkAnonymous.Checked = m_SortInfo.FTPInfo.IsAnonymous;
            txtFTPUserName.Text = m_SortInfo.FTPInfo.UserName;
            txtFTPPassword.Text = m_SortInfo.FTPInfo.Password;

            // Still needed after the radio events, because chkAnonymous raises CheckedChanged only
            // when its value actually changes, so the user name and password enabled state would
            // otherwise not be applied for a false value.
            ChangeDisplay();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings keyed STR37_*.
        /// </summary>
        private void InitStrings()
        {
            this.Text = rm.GetString("STR37_FRM_1");

            grbSortType.Text = rm.GetString("STR37_GRB_1");
            grbNetworkUserSetting.Text = rm.GetString("STR37_GRB_2");
            grbFTPUserSetting.Text = rm.GetString("STR37_GRB_3");

            lblSortName.Text = rm.GetString("STR37_LBL_1");
            lblLocalFolderPass.Text = rm.GetString("STR37_LBL_2");
            lblNetworkFolderPass.Text = rm.GetString("STR37_LBL_3");
            lblNetworkUserName.Text = rm.GetString("STR37_LBL_4");
            lblNetworkPassword.Text = rm.GetString("STR37_LBL_5");
            lblHostName.Text = rm.GetString("STR37_LBL_6");
            lblFTPFolderPass.Text = rm.GetString("STR37_LBL_7");
            lblPortNum.Text = rm.GetString("STR37_LBL_8");
            lblFTPUserName.Text = rm.GetString("STR37_LBL_9");
            lblFTPPassword.Text = rm.GetString("STR37_LBL_10");

            btnLocalBrowser.Text = rm.GetString("STR37_BTN_1");
            btnNetworkBrowser.Text = rm.GetString("STR37_BTN_2");
            btnNetworkConnectionTest.Text = rm.GetString("STR37_BTN_3");
            btnFTPConnectionTest.Text = rm.GetString("STR37_BTN_4");
            btnRegister.Text = rm.GetString("STR37_BTN_5");
            btnCancel.Text = rm.GetString("STR37_BTN_6");

            rdbUseLocalFolder.Text = rm.GetString("STR37_RDB_1");
            rdbUseNetworkFolder.Text = rm.GetString("STR37_RDB_2");
            rdbUseFTP.Text = rm.GetString("STR37_RDB_3");

            chkPassiveMode.Text = rm.GetString("STR37_CHK_1");
            chkAnonymous.Text = rm.GetString("STR37_CHK_2");
            chkNotSendLoginData.Text = rm.GetString("STR37_CHK_3");
        }

        /// <summary>
        /// The local, network and FTP controls share the same positions on the form (folder row at
        /// y 108, group boxes at y 158), so exactly one set must be visible. If no radio button is
        /// checked, no visibility changes.
        /// </summary>
        private void ChangeDisplay()
        {
            if (rdbUseLocalFolder.Checked)
            {
                //ローカルフォルダ
                lblLocalFolderPass.Visible = true;
                txtLocalFolderPass.Visible = true;
                btnLocalBrowser.Visible = true;

                lblNetworkFolderPass.Visible = false;
                txtNetworkFolderPass.Visible = false;
                btnNetworkBrowser.Visible = false;
                grbNetworkUserSetting.Visible = false;
                chkNotSendLoginData.Visible = false;

                lblHostName.Visible = false;
                txtHostName.Visible = false;
                lblFTPFolderPass.Visible = false;
                txtFTPFolderPass.Visible = false;
                lblPortNum.Visible = false;
                txtPortNum.Visible = false;
                chkPassiveMode.Visible = false;
                grbFTPUserSetting.Visible = false;
            }
            else if (rdbUseNetworkFolder.Checked)
            {
                //ネットワークフォルダ
                lblLocalFolderPass.Visible = false;
                txtLocalFolderPass.Visible = false;
                btnLocalBrowser.Visible = false;

                lblNetworkFolderPass.Visible = true;
                txtNetworkFolderPass.Visible = true;
                btnNetworkBrowser.Visible = true;
                grbNetworkUserSetting.Visible = true;
                // This checkbox sits inside the network group box, but it is shown only when the
                // application setting allows it.
                chkNotSendLoginData.Visible = m_SMBLoginInfoFlag;

                lblHostName.Visible = false;
                txtHostName.Visible = false;
                lblFTPFolderPass.Visible = false;
                txtFTPFolderPass.Visible = false;
                lblPortNum.Visible = false;
                txtPortNum.Visible = false;
                chkPassiveMode.Visible = false;
                grbFTPUserSetting.Visible = false;
            }
            else if (rdbUseFTP.Checked)
            {
                //FTP
                lblLocalFolderPass.Visible = false;
                txtLocalFolderPass.Visible = false;
                btnLocalBrowser.Visible = false;

                lblNetworkFolderPass.Visible = false;
                txtNetworkFolderPass.Visible = false;
                btnNetworkBrowser.Visible = false;
                grbNetworkUserSetting.Visible = false;
                chkNotSendLoginData.Visible = false;

                lblHostName.Visible = true;
                txtHostName.Visible = true;
                lblFTPFolderPass.Visible = true;
                txtFTPFolderPass.Visible = true;
                lblPortNum.Visible = true;
                txtPortNum.Visible = true;
                chkPassiveMode.Visible = true;
                grbFTPUserSetting.Visible = true;
            }

            // Runs for every protocol; anonymous mode disables the FTP credential boxes without
            // clearing their text, so FormClosing still saves that text.
            if (chkAnonymous.Checked)
            {
                txtFTPUserName.Enabled = false;
                txtFTPPassword.Enabled = false;
            }
            else
            {
                txtFTPUserName.Enabled = true;
                txtFTPPassword.Enabled = true;
            }
        }

        #endregion

        #region Getメソッド

        /// <summary>
        /// Meaningful as the edited result only after the dialog closed with OK, because
        /// FormClosing fills it in.
        /// </summary>
        public SortInfo GetInfo()
        {
            return m_SortInfo;
        }

        #endregion

        #region イベント

        /// <summary>
        /// Checks in order and stops at the first failure: empty, not absolute, drive not ready,
        /// read-only drive, invalid path name. Each failure shows a message from category "37" (or
        /// "99") through MessageUtil.outErrMsg and returns true.
        /// </summary>
        private bool IsLocalFolderInvalid()
        {
            if (string.IsNullOrEmpty(txtLocalFolderPass.Text.Trim()))
            {
                MessageUtil.outErrMsg(txtLocalFolderPass, "37", 3);
                return true;
            }

            //絶対パスでなければ、エラー
            if (!StringUtil.IsAbsolutePath(txtLocalFolderPass.Text))
            {
                MessageUtil.outErrMsg(txtLocalFolderPass, "37", 12);
                return true;
            }

            // Built only after the emptiness and absolute-path checks have passed.
            DriveInfo drive = new DriveInfo(txtLocalFolderPass.Text);

            //そのドライブにアクセスできなければ、エラー
            if (!StringUtil.IsReadyDrive(drive))
            {
                MessageUtil.outErrMsg(txtLocalFolderPass, "37", 13);
                return true;
            }

            //読み込み専用ドライブならば、エラー
            if (!StringUtil.IsConfigurableDrive(drive))
            {
                MessageUtil.outErrMsg(txtLocalFolderPass, "37", 14);
                return true;
            }


            // 2017/02/09 ADD Start E2GPRJT01-746 ローカルフォルダの不正な文字
            //ローカルフォルダ格納フォルダパスに適切な名称が設定されていない場合はエラー
            if (!StringUtil.IsValidPathName(txtLocalFolderPass.Text))
            {
                MessageUtil.outErrMsg(txtLocalFolderPass, "99", 1);
                return true;
            }
            // 2017/02/09 ADD End   E2GPRJT01-746 ローカルフォルダの不正な文字

            return false;
        }

        /// <summary>
        /// Same first-failure pattern for the network path. The empty case shows its message, sets
        /// focus and highlights the box directly, while the later cases go through
        /// MessageUtil.outErrMsg.
        /// </summary>
        private bool IsNetworkFolderInvalid()
        {
            if (string.IsNullOrEmpty(txtNetworkFolderPass.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("37", 3));
                txtNetworkFolderPass.Focus();
                txtNetworkFolderPass.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            if (!StringUtil.IsNetworkFolderPath(txtNetworkFolderPass.Text))
            {
                MessageUtil.outErrMsg(txtNetworkFolderPass, "37", 9);
                return true;
            }

            // 2017/02/09 ADD Start E2GPRJT01-746 ネットワークフォルダの不正な文字
            //ネットワークフォルダパスに適切な名称が設定されていない場合はエラー
            if (!StringUtil.IsValidPathName(txtNetworkFolderPass.Text))
            {
                MessageUtil.outErrMsg(txtNetworkFolderPass, "99", 1);
                return true;
            }
            // 2017/02/09 ADD End   E2GPRJT01-746 ネットワークフォルダの不正な文字

            return false;
        }

        /// <summary>
        /// Checks the host name, then the port, then, only when anonymous is off, the user name and
        /// the lower bound of the port. The FTP folder is not checked here.
        /// </summary>
        private bool IsFTPSettingInvalid()
        {
            if (string.IsNullOrEmpty(txtHostName.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("37", 5));
                txtHostName.Focus();
                txtHostName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            if (string.IsNullOrEmpty(txtPortNum.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("37", 6));  //ポートを入力してください。
                txtPortNum.Focus();
                txtPortNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            if (!chkAnonymous.Checked)
            {
                if (string.IsNullOrEmpty(txtFTPUserName.Text.Trim()))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("37", 4));  //ユーザー名を入力してください。
                    txtFTPUserName.Focus();
                    txtFTPUserName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }

                // Sits inside the non-anonymous branch, so the bound of at least 1 applies only to
                // logins with credentials. The upper bound comes from the numeric textbox's
                // MaxValue of 65535, and MinValue is null.
                if (int.Parse(txtPortNum.Text) < 1)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("37", 10)); //ポート1～を入力してください。
                    txtPortNum.Focus();
                    txtPortNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region イベント

        /// <summary>
        /// Opens the dialog at the current text; on cancel the text stays unchanged.
        /// </summary>
        private void btnLocalBrowser_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = txtLocalFolderPass.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtLocalFolderPass.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnNetworkBrowser_Click(object sender, EventArgs e)
        {
            // Not seeded from the text box. The dialog instance is shared with the local browse
            // button, so it opens at whatever path it last held.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtNetworkFolderPass.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Tests the values as typed, not the stored ones. A validation failure stops the test
        /// before any connection attempt.
        /// </summary>
        private void btnNetworkConnectionTest_Click(object sender, EventArgs e)
        {
            if (CheckNetworkFolderError())
            {
                return;
            }

            string path = txtNetworkFolderPass.Text;
            string user = txtNetworkUserName.Text;
            string password = txtNetworkPassword.Text;

            // Disabled for the duration of the synchronous test so repeated clicks cannot start a
            // second test; it is re-enabled on both outcomes.
            btnNetworkConnectionTest.Enabled = false;

            string errorMessage;
            if (InternalDataControlSingleton.GetInstance().NetworkConnectTest(path, user, password, out errorMessage))
            {
                MessageControl.OutPutMessage(msg.GetMessage("37", 8));
            }
            else
            {
                var message = msg.GetMessage("37", 7);
                // The failure detail returned by the test is appended to message 7 so the user
                // sees why it failed.
                message.Message += errorMessage;
                MessageControl.OutPutMessage(message);
            }

            btnNetworkConnectionTest.Enabled = true;
        }

        /// <summary>
        /// Clears highlights left by earlier attempts before validating, so only the current
        /// failure stays colored.
        /// </summary>
        private bool CheckNetworkFolderError()
        {
            txtNetworkFolderPass.BackColor = System.Drawing.Color.Empty;
            txtNetworkUserName.BackColor = System.Drawing.Color.Empty;

            if (IsNetworkFolderInvalid())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the FTP client with or without credentials according to chkAnonymous and probes
        /// the server with a detailed directory listing; success means only that the listing raised
        /// no exception.
        /// </summary>
        private void btnFTPConnectionTest_Click(object sender, EventArgs e)
        {
            if (CheckFTPError())
            {
                return;
            }

            FTPClient client;
            bool isPassive = chkPassiveMode.Checked;
            string userName = txtFTPUserName.Text;
            string password = txtFTPPassword.Text;
            // The URI is built from host, port and folder exactly as typed, before the slash
            // normalization that FormClosing applies to the folder.
            string uri = StringUtil.GetUri(txtHostName.Text, txtPortNum.Text, txtFTPFolderPass.Text);

            if (chkAnonymous.Checked)
            {
                client = new FTPClient(isPassive);
            }
            else
            {
                client = new FTPClient(userName, password, isPassive);
            }

            btnFTPConnectionTest.Enabled = false;

            //接続確認
            try
            {
                client.GetList(uri, FTPClient.EnumGetListType.Detail);
                MessageControl.OutPutMessage(msg.GetMessage("37", 8));
            }
            catch (Exception ex)
            {
                MessageControl.OutPutMessage(msg.GetMessage("37", 7));
                // The user sees only generic message 7, while the stack trace and exception
                // message go to the error log.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            btnFTPConnectionTest.Enabled = true;
        }

        /// <summary>
        /// Resets the FTP highlight colors, then runs the shared FTP validation.
        /// </summary>
        private bool CheckFTPError()
        {
            txtHostName.BackColor = System.Drawing.Color.Empty;
            txtFTPFolderPass.BackColor = System.Drawing.Color.Empty;
            txtPortNum.BackColor = System.Drawing.Color.Empty;
            txtFTPUserName.BackColor = System.Drawing.Color.Empty;

            if (IsFTPSettingInvalid())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Setting OK and closing raises FormClosing, which is where the entered values are
        /// committed to m_SortInfo.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (CheckError())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns true when registration must not go ahead. It clears all highlights, then
        /// requires a name, a unique name, valid fields for the selected protocol, and in edit mode
        /// a Yes to the change confirmation. Fields of the unselected protocols are not validated,
        /// yet they are still saved.
        /// </summary>
        private bool CheckError()
        {
            txtSortName.BackColor = System.Drawing.Color.Empty;

            txtLocalFolderPass.BackColor = System.Drawing.Color.Empty;

            txtNetworkFolderPass.BackColor = System.Drawing.Color.Empty;
            txtNetworkUserName.BackColor = System.Drawing.Color.Empty;

            txtHostName.BackColor = System.Drawing.Color.Empty;
            txtFTPFolderPass.BackColor = System.Drawing.Color.Empty;
            txtPortNum.BackColor = System.Drawing.Color.Empty;
            txtFTPUserName.BackColor = System.Drawing.Color.Empty;

            //必須入力チェック
            if (string.IsNullOrEmpty(txtSortName.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("37", 1));
                txtSortName.Focus();
                txtSortName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            //重複チェック
            foreach (SortInfo info in m_SortList)
            {
                if (info.SortName == txtSortName.Text)
                {
                    if (info.ID == m_SortInfo.ID)
                    {
                        break;
                    }
                    MessageControl.OutPutMessage(msg.GetMessage("37", 2));
                    txtSortName.Focus();
                    txtSortName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            if (rdbUseLocalFolder.Checked)
            {
                //ローカルフォルダ
                if (IsLocalFolderInvalid())
                {
                    return true;
                }
            }
            else if (rdbUseNetworkFolder.Checked)
            {
                //ネットワークフォルダ
                if (IsNetworkFolderInvalid())
                {
                    return true;
                }
            }
            else if (rdbUseFTP.Checked)
            {
                //FTP
                if (IsFTPSettingInvalid())
                {
                    return true;
                }
            }

            // Edit mode only: compares the stored values with the controls and asks for
            // confirmation if the location changed.
            if (m_IsEdit)
            {
                string bSmbPath = StringUtil.GetFolderPath(m_SortInfo.SMBInfo.HostName, m_SortInfo.SMBInfo.FilePath);
                // A missing stored path counts as "", so an empty network folder box does not
                // count as a change.
                if (bSmbPath == null)
                {
                    bSmbPath = "";
                }

                // The fields compared are the protocol, local path, network path, FTP host and FTP
                // folder. Port, credentials, passive mode and the name do not trigger the
                // question.
                if (m_SortInfo.ProtocolType != (int)EnumPortocol.LocalFolder && rdbUseLocalFolder.Checked
                    || m_SortInfo.ProtocolType != (int)EnumPortocol.NetworkFolder && rdbUseNetworkFolder.Checked
                    || m_SortInfo.ProtocolType != (int)EnumPortocol.FTP && rdbUseFTP.Checked
                    || m_SortInfo.ProtocolType != (int)EnumPortocol.FTP && rdbUseFTP.Checked
                    || m_SortInfo.LocalPath != txtLocalFolderPass.Text
                    || bSmbPath != txtNetworkFolderPass.Text
                    || m_SortInfo.FTPInfo.HostName != txtHostName.Text
                    || m_SortInfo.FTPInfo.FilePath != txtFTPFolderPass.Text)
                {
                    // Any answer other than Yes returns true, so the dialog stays open with its
                    // edits intact.
                    if (MessageControl.OutPutMessage(msg.GetMessage("37", 11)) != DialogResult.Yes)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Cancel makes FormClosing return early, so m_SortInfo keeps its values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Checking one radio button unchecks another, so this family of handlers runs twice per
        /// switch. ChangeDisplay derives everything from the current state, so the repeat gives the
        /// same result.
        /// </summary>
        private void rdbUseLocalFolder_CheckedChanged(object sender, EventArgs e)
        {
            ChangeDisplay();
        }

        private void rdbUseNetworkFolder_CheckedChanged(object sender, EventArgs e)
        {
            ChangeDisplay();
        }

        private void rdbUseFTP_CheckedChanged(object sender, EventArgs e)
        {
            ChangeDisplay();
        }

        /// <summary>
        /// Reapplies the enabled state of the FTP user name and password boxes.
        /// </summary>
        private void chkAnonymous_CheckedChanged(object sender, EventArgs e)
        {
            ChangeDisplay();
        }

        /// <summary>
        /// Commits the control values to m_SortInfo, but only on an OK close; every other close
        /// leaves it untouched.
        /// </summary>
        private void frmSort_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }

            m_SortInfo.SortName = txtSortName.Text;
            if (rdbUseLocalFolder.Checked)
            {
                m_SortInfo.ProtocolType = (int)EnumPortocol.LocalFolder;
            }
            else if (rdbUseNetworkFolder.Checked)
            {
                m_SortInfo.ProtocolType = (int)EnumPortocol.NetworkFolder;
            }
            else if (rdbUseFTP.Checked)
            {
                m_SortInfo.ProtocolType = (int)EnumPortocol.FTP;
            }
            // Removes one trailing backslash unless what remains has no other backslash, so a
            // drive root is kept. For example "D:\data\" becomes "D:\data", while "D:\" leaves
            // "D:", which has no backslash, so the value stays "D:\".
            m_SortInfo.LocalPath = txtLocalFolderPass.Text.EndsWith(@"\") && txtLocalFolderPass.Text.Substring(0, txtLocalFolderPass.Text.Length - 1).Contains(@"\")
                ? txtLocalFolderPass.Text.Substring(0, txtLocalFolderPass.Text.Length - 1)
                : txtLocalFolderPass.Text;

            // Splits the single network folder text back into host and path, the reverse of the
            // GetFolderPath call in Initialize.
            m_SortInfo.SMBInfo.HostName = StringUtil.GetHostName(txtNetworkFolderPass.Text);
            m_SortInfo.SMBInfo.FilePath = StringUtil.GetFilePath(txtNetworkFolderPass.Text);
            m_SortInfo.SMBInfo.UserName = txtNetworkUserName.Text;
            m_SortInfo.SMBInfo.Password = txtNetworkPassword.Text;
            m_SortInfo.SMBInfo.NotSendLoginData = chkNotSendLoginData.Checked;
            m_SortInfo.FTPInfo.HostName = txtHostName.Text;
            // Normalizes the FTP folder by dropping empty segments between slashes, so "/a//b/"
            // becomes "a/b". Whitespace-only text skips this and is stored as it is.
            if (!string.IsNullOrEmpty(txtFTPFolderPass.Text.Trim()))
            {
                var pathTree = txtFTPFolderPass.Text.Split('/');
                var replacementStr = "";
                foreach (var path in pathTree)
                {
                    if(!string.IsNullOrEmpty(path))
                    {
                        replacementStr += path + @"/";
                    }
                }
                // Removes the slash added after the last segment. If every segment was empty, as
                // in "///", the result stays "".
                if(replacementStr.EndsWith(@"/"))
                {
                    replacementStr = replacementStr.Substring(0, replacementStr.Length -1);
                }
                // The normalized value is also written back to the text box, and the next line
                // stores it from there.
                txtFTPFolderPass.Text = replacementStr;
            }
            m_SortInfo.FTPInfo.FilePath = txtFTPFolderPass.Text;
            // An empty port falls back to 21; otherwise the numeric text is parsed.
            m_SortInfo.FTPInfo.PortNo = string.IsNullOrEmpty(txtPortNum.Text.Trim()) ? 21 : int.Parse(txtPortNum.Text);
            m_SortInfo.FTPInfo.IsPassive = chkPassiveMode.Checked;
            m_SortInfo.FTPInfo.IsAnonymous = chkAnonymous.Checked;
            m_SortInfo.FTPInfo.UserName = txtFTPUserName.Text;
            m_SortInfo.FTPInfo.Password = txtFTPPassword.Text;
        }

        #endregion
    }
}
