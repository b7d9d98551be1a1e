/*
 * Loads the backup settings from ProfessionalDataAccess into the form's controls, lets the user
 * edit them, and writes them back when saved. Load fills m_BackUpSetting and the controls. Save
 * runs CheckBackUpSetting, copies the controls into that same object, passes it to
 * UpdateBackupInfo and then writes the XML file at m_SettingFile. The connection test builds a UNC
 * path from the host and file path fields and hands it, with the user name and password, to
 * NetworkConnectTest. The radio and check box handlers only switch which controls are enabled;
 * they never touch stored data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Printing;

using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels;

using SortManagerSetting.Common;
using SortManagerSetting.Control;

/// <summary>
/// SortManagerSetting.Log名前空間
/// </summary>
namespace SortManagerSetting.Log
{
    /// <summary>
    /// バックアップタブ固有の動作設定画面クラス
    /// </summary>
    public partial class frmBackupSetting : System.Windows.Forms.Form
    {
        #region メンバ変数
        // メッセージマネージャー
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// Static, so it is read from the singleton once for the type and shared by every instance
        /// of the form, like rm above.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Stays null until the Load handler runs; Save and the connection test depend on Load
        /// having set it.
        /// </summary>
        private ProfessionalDataAccess m_ProfessionalControlData = null;
        /// <summary>
        /// Filled in Load and changed in place by Save, so Save keeps any BackupInfo values that
        /// this form does not show.
        /// </summary>
        private BackupInfo m_BackUpSetting = null;
        /// <summary>
        /// No separator is inserted between BaseDirectory and the folder name, so the path is
        /// correct only when BaseDirectory ends with a separator, as it usually does.
        /// </summary>
        private string m_SettingFile = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.CONFIG + "/" + "ProfessionalSetting.xml";
        #endregion

        #region コンストラクタ
        // コンストラクタ
        public frmBackupSetting()
        {
            // The designer leaves rdbSmb checked and neither file-choice radio checked; Load
            // changes these from the stored values.
            InitializeComponent();
        }
        #endregion

        #region イベント
        // [btnBackup]バックアップ先の参照ボタン押下時、後処理実行
        private void btnBackup_Click(object sender, System.EventArgs e)
        {
            // フォルダ選択に必要なFolderBrowserDialogクラスのインスタンスを作成 
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            // 上部に表示する文書を指定 
            fbd.Description = rm.GetString("STR25_DES_1");

            //ルートフォルダを指定（デフォルトでデスクトップ） 
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;

            //フォルダを選択するダイアログを表示 
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                //選択されたフォルダを表示 
                txtBackup.Text = fbd.SelectedPath;

            }

            // Disposed whether or not OK was pressed. Because txtBackup is read-only, this dialog
            // is the only way the user can change the local backup path here.
            fbd.Dispose();
        }

        // [btnError]エラー時、後処理実行
        private void btnError_Click(object sender, System.EventArgs e)
        {
            // フォルダ選択に必要なFolderBrowserDialogクラスのインスタンスを作成 
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            // 上部に表示する文書を指定 
            fbd.Description = rm.GetString("STR25_DES_2");

            //ルートフォルダを指定（デフォルトでデスクトップ） 
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;

            //フォルダを選択するダイアログを表示 
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                //選択されたフォルダを表示 
                txtError.Text = fbd.SelectedPath;

            }

            // Cancelling leaves txtError unchanged. Like txtBackup, txtError is read-only, so the
            // user can change it only through this dialog.
            fbd.Dispose();
        }



        //保存ボタンのイベント
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Any exception is logged and the form stays open with DialogResult unchanged, so the
            // caller does not see a successful save.
            try
            {
                //データの取得
                if (CheckBackUpSetting())
                {

                    // When backup is turned off, CheckBackUpSetting returns true without checking
                    // any field, so all fields are saved exactly as they stand.
                    m_BackUpSetting.IsBackupFunction = chkBackupFunction.Checked;

                    // The encoding is 0 for rdbOriginal and anything else for 1. Load maps these
                    // numbers back the same way, so both places must change together.
                    if (rdbOriginal.Checked == true)
                    {
                        m_BackUpSetting.BackupType = 0;
                    }
                    else
                    {
                        m_BackUpSetting.BackupType = 1;
                    }

                    // 0 is the local folder and 1 is the network folder, matching the ProtocolType
                    // tests in Load.
                    if (rdbLocal.Checked == true)
                    {
                        m_BackUpSetting.ProtocolType = 0;
                    }
                    else
                    {
                        m_BackUpSetting.ProtocolType = 1;
                    }

                    // The local path and all four network fields are saved whichever protocol is
                    // chosen, so switching back later brings the other set of values back.
                    m_BackUpSetting.LocalPath = txtBackup.Text;

                    m_BackUpSetting.SMBInfo.HostName = txtAddress.Text;
                    m_BackUpSetting.SMBInfo.FilePath = txtSite.Text;
                    m_BackUpSetting.SMBInfo.UserName = txtUser.Text;
                    m_BackUpSetting.SMBInfo.Password = txtPass.Text;

                    m_BackUpSetting.ErrorPath = txtError.Text;

                    //セーブ
                    m_ProfessionalControlData.UpdateBackupInfo(m_BackUpSetting);

                    //Professionalのセーブ
                    if (m_ProfessionalControlData.ProfessionalSettingDataSave(m_SettingFile) == false)
                    {
                        // メッセージを出力
                        MessageControl.OutPutMessage(msg.GetMessage("1", 9, EnumMsgTypeID.ERR.ToString()));
                        // Returning here keeps the form open so the user can retry, even though
                        // UpdateBackupInfo has already received the edited object.
                        return;
                    }

                    // OK is the only result this form sets itself. When a modal form is closed
                    // without one, as Cancel does, the caller gets Cancel.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        //キャンセルボタンのイベント
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing needs undoing, because m_BackUpSetting is changed only in Save.
            Close();
        }

        //バックアップ設定チェックボックスチェックの変化
        private void chkBackupFunction_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling the group box also disables every control inside it. grbError and the Save
            // and Cancel buttons sit outside it and stay usable.
            if (chkBackupFunction.Checked == true)
            {
                grbBackupSetting.Enabled = true;
            }
            else
            {
                grbBackupSetting.Enabled = false;
            }
        }

        //ローカルフォルダを利用するラジオボタンのイベント
        private void rdbLocal_CheckedChanged(object sender, System.EventArgs e)
        {
            // Acts only when rdbLocal becomes checked. The opposite direction is handled by
            // rdbSmb_CheckedChanged.
            if (rdbLocal.Checked == true)
            {
                txtBackup.Enabled = true;
                btnBackup.Enabled = true;

                grbServerSettting.Enabled = false;
            }
        }

        //ネットワークフォルダを利用するラジオボタンのイベント
        private void rdbSmb_CheckedChanged(object sender, System.EventArgs e)
        {
            // There is no Checked test here, so this also runs when rdbSmb is being unchecked. The
            // local layout then depends on rdbLocal_CheckedChanged setting these controls back.
            grbServerSettting.Enabled = true;
            txtBackup.Enabled = false;
            btnBackup.Enabled = false;
        }

        //接続テストボタンのイベント
        private void btnTest_Click(object sender, System.EventArgs e)
        {
            // Filled by CheckRemoteName only when both the host and path fields are non-empty.
            string strRemoteName = "";

            if (CheckRemoteName(ref strRemoteName))
            {
                // Disabled for the duration of the connection call and re-enabled after either
                // message is shown.
                btnTest.Enabled = false;

                //リモート
                string errorInfo;

                // Unlike CheckBackUpSetting, the test does not require a user name, and it passes
                // the user name and password exactly as typed.
                if (InternalDataControlSingleton.GetInstance().NetworkConnectTest(strRemoteName, txtUser.Text, txtPass.Text, out errorInfo))
                {
                    // メッセージを出力
                    MessageControl.OutPutMessage(msg.GetMessage("25", 1, EnumMsgTypeID.INF.ToString()));
                }
                else
                {
                    //メッセージ作成
                    APMessage ap = msg.GetMessage("25", 2, EnumMsgTypeID.ERR.ToString());

                    //メッセージ追加
                    ap.Message += errorInfo;

                    //メッセージを出力
                    MessageControl.OutPutMessage(ap);

                }

                btnTest.Enabled = true;
            }
        }

        //更新先リモート名取ること
        private bool CheckRemoteName(ref string strRemoteName)
        {
            //IP
            txtAddress.BackColor = Color.Empty;

            //サイト
            txtSite.BackColor = Color.Empty;

            //ホスト名
            if (txtAddress.Text.Length <= 0)
            {
                // メッセージを出力
                MessageControl.OutPutMessage(msg.GetMessage("25", 4, EnumMsgTypeID.ERR.ToString()));

                // The red colour stays until the next call, which first resets both fields to
                // Color.Empty.
                txtAddress.BackColor = System.Drawing.Color.Red;

                txtAddress.Focus();
                return false;
            }

            //ファイルパス
            if (txtSite.Text.Length <= 0)
            {
                // メッセージを出力
                MessageControl.OutPutMessage(msg.GetMessage("25", 5, EnumMsgTypeID.ERR.ToString()));

                txtSite.BackColor = System.Drawing.Color.Red;

                txtSite.Focus();
                return false;
            }

            string strHostName = GetHostName();
            string strFilePath = GetFilePath();

            // For example, host "\\server\" becomes "server" and path "/share/backup/" becomes
            // "share/backup", giving \\server\share/backup; separators inside the path are left as
            // typed.
            strRemoteName = "\\\\" + strHostName + "\\" + strFilePath;

            return true;

        }

        // ホスト名の末尾にも'/'が付いていたら削り取った文字
        private string GetHostName()
        {
            // "/"で始まったら\を削る
            string dummy = txtAddress.Text.Trim();

            //先頭の/機能
            while (dummy.StartsWith("\\"))
            {
                // Only leading backslashes are removed here, so a host such as "/host" keeps its
                // slash.
                dummy = dummy.Substring(1);
            }

            //末尾の/機能
            while (dummy.EndsWith("\\") || dummy.EndsWith("/"))
            {
                // Trailing backslashes and forward slashes are both stripped. An input made only
                // of slashes ends as an empty string, because StartsWith and EndsWith are false on
                // "".
                dummy = dummy.Substring(0, dummy.Length - 1);
            }

            // The text was trimmed first, so " \\host\ " becomes "\\host\", then "host\", then
            // "host".
            return dummy;

        }

        // ファイルパスの末尾にも'/'が付いていたら削り取った文字
        private string GetFilePath()
        {
            // "/"で始まったら\を削る
            string dummy = txtSite.Text;

            //先頭の/機能
            while (dummy.StartsWith("\\") || dummy.StartsWith("/"))
            {
                // Unlike GetHostName, the text is not trimmed, so surrounding spaces are kept, but
                // slashes of either kind are stripped from the front.
                dummy = dummy.Substring(1);
            }

            //末尾の/機能
            while (dummy.EndsWith("\\") || dummy.EndsWith("/"))
            {
                dummy = dummy.Substring(0, dummy.Length - 1);
            }

            // For example, "\share\data\" becomes "share\data".
            return dummy;

        }

        //ロード時のイベント
        private void frmBackupSetting_Load(object sender, EventArgs e)
        {
            //ここでデータの取得元
            try
            {
                //文言を
                strInit();

                // strInit runs first, so the resource strings replace the designer's fixed texts
                // before any values are loaded.
                m_ProfessionalControlData = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess;

                m_BackUpSetting = m_ProfessionalControlData.SelectBackupInfo();

                // If this changes Checked, chkBackupFunction_CheckedChanged also runs; the
                // explicit Enabled settings below give the same result either way.
                chkBackupFunction.Checked = m_BackUpSetting.IsBackupFunction;

                if (chkBackupFunction.Checked == true)
                {
                    grbBackupSetting.Enabled = true;

                    // A value other than 0 or 1 selects neither radio. Save then stores 1, because
                    // it writes 1 whenever rdbOriginal is not checked.
                    if (m_BackUpSetting.BackupType == 0)
                    {
                        rdbOriginal.Select();
                    }
                    else if (m_BackUpSetting.BackupType == 1)
                    {
                        rdbAfter.Select();
                    }

                    // Any other ProtocolType leaves the designer default, with rdbSmb checked, and
                    // does not change which controls are enabled.
                    if (m_BackUpSetting.ProtocolType == 0)
                    {
                        rdbLocal.Select();

                        //netパス
                        txtBackup.Enabled = true;
                        // Enabled is set here directly instead of relying on the radio buttons'
                        // CheckedChanged handlers.
                        btnBackup.Enabled = true;

                        //smbパス
                        grbServerSettting.Enabled = false;
                    }
                    else if (m_BackUpSetting.ProtocolType == 1)
                    {
                        rdbSmb.Select();

                        //netパス
                        txtBackup.Enabled = false;
                        btnBackup.Enabled = false;

                        //smbパス
                        grbServerSettting.Enabled = true;
                    }
                    //smb
                    txtBackup.Text = m_BackUpSetting.LocalPath;

                    // Network fields are loaded even when the local protocol is stored, so
                    // switching radios shows the saved values.
                    txtAddress.Text = m_BackUpSetting.SMBInfo.HostName;
                    txtSite.Text = m_BackUpSetting.SMBInfo.FilePath;
                    txtUser.Text = m_BackUpSetting.SMBInfo.UserName;
                    txtPass.Text = m_BackUpSetting.SMBInfo.Password;
                }
                else
                {
                    // ProtocolType is never read in this branch. Only the file choice follows the
                    // stored BackupType.
                    grbBackupSetting.Enabled = false;

                    rdbOriginal.Select();
                    rdbLocal.Select();

                    if (m_BackUpSetting.BackupType == 0)
                    {
                        rdbOriginal.Select();
                    }
                    else if (m_BackUpSetting.BackupType == 1)
                    {
                        rdbAfter.Select();
                    }
                    //smb
                    txtBackup.Text = m_BackUpSetting.LocalPath;

                    // Loaded while the group is disabled, so Save writes the same values back
                    // unless the user turns backup on and edits them.
                    txtAddress.Text = m_BackUpSetting.SMBInfo.HostName;
                    txtSite.Text = m_BackUpSetting.SMBInfo.FilePath;
                    txtUser.Text = m_BackUpSetting.SMBInfo.UserName;
                    txtPass.Text = m_BackUpSetting.SMBInfo.Password;
                }

                txtError.Text = m_BackUpSetting.ErrorPath;

                // An empty or all-space error path is replaced with the user's documents folder.
                // This is only displayed, and it becomes stored the next time Save runs.
                if (txtError.Text.Trim().Length == 0)
                {
                    // マイドキュメントパスを取得
                    txtError.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

            }
            catch (Exception ex)
            {
                // If the failure happens before m_BackUpSetting is set, the form still opens, and
                // a later Save throws inside its own try and is only logged.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        #endregion

        #region メソッド

        //言語対応化
        private void strInit()
        {
            try
            {
                //画面起動時の設定ファイル表示に使用
                this.Text = rm.GetString("STR25_FRM_1");
                grbBackupSetting.Text = rm.GetString("STR25_GRB_1");
                grbBackFileSelect.Text = rm.GetString("STR25_GRB_2");
                grbProtocolSetting.Text = rm.GetString("STR25_GRB_3");
                grbServerSettting.Text = rm.GetString("STR25_GRB_4");
                grbError.Text = rm.GetString("STR25_GRB_5");

                lblBackup.Text = rm.GetString("STR25_LBL_1");
                lblAddress.Text = rm.GetString("STR25_LBL_2");
                lblSite.Text = rm.GetString("STR25_LBL_3");
                lblUser.Text = rm.GetString("STR25_LBL_4");
                lblPass.Text = rm.GetString("STR25_LBL_5");
                lblErrorExplain.Text = rm.GetString("STR25_LBL_6");
                lblError.Text = rm.GetString("STR25_LBL_7");

                chkBackupFunction.Text = rm.GetString("STR25_CHK_1");
                rdbOriginal.Text = rm.GetString("STR25_RDB_1");
                rdbAfter.Text = rm.GetString("STR25_RDB_2");
                rdbLocal.Text = rm.GetString("STR25_RDB_3");
                rdbSmb.Text = rm.GetString("STR25_RDB_4");

                btnBackup.Text = rm.GetString("STR25_BTN_1");
                btnTest.Text = rm.GetString("STR25_BTN_2");
                btnError.Text = rm.GetString("STR25_BTN_3");
                btnSave.Text = rm.GetString("STR25_BTN_4");
                btnCancel.Text = rm.GetString("STR25_BTN_5");

                // For the ManagerTool service type the form can still browse and test the
                // connection, but it cannot save.
                if (InternalDataControlSingleton.GetInstance().SortManagerService == (Int32)EnumInstallServiceType.ManagerTool)
                {
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                //メッセージ作成
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        //バックアップシチエックメソッド
        private bool CheckBackUpSetting()
        {

            try
            {
                //チェック項目
                if (chkBackupFunction.Checked == false)
                {
                    // With backup turned off no field is checked, and Save proceeds.
                    return true;
                }

                // Every highlight is cleared first, so after a failed check only the field that
                // failed is red. txtError is never validated here.
                txtBackup.BackColor = Color.Empty;
                txtAddress.BackColor = Color.Empty;
                txtSite.BackColor = Color.Empty;
                txtUser.BackColor = Color.Empty;
                txtPass.BackColor = Color.Empty;

                //ネットワークとSMB
                if (rdbLocal.Checked == true)
                {
                    // In local mode only the backup path is required.
                    if (txtBackup.Text.Length <= 0)
                    {
                        // メッセージを出力
                        MessageControl.OutPutMessage(msg.GetMessage("25", 3, EnumMsgTypeID.ERR.ToString()));

                        txtBackup.BackColor = System.Drawing.Color.Red;

                        // Focus goes to the browse button because txtBackup is read-only and takes
                        // no tab stop.
                        btnBackup.Focus();
                        return false;
                    }
                }
                else if (rdbSmb.Checked == true)
                {
                    //IP
                    if (txtAddress.Text.Length <= 0)
                    {
                        // メッセージを出力
                        MessageControl.OutPutMessage(msg.GetMessage("25", 4, EnumMsgTypeID.ERR.ToString()));

                        txtAddress.BackColor = System.Drawing.Color.Red;

                        txtAddress.Focus();
                        return false;
                    }

                    //サイト
                    if (txtSite.Text.Length <= 0)
                    {
                        // メッセージを出力
                        MessageControl.OutPutMessage(msg.GetMessage("25", 5, EnumMsgTypeID.ERR.ToString()));

                        txtSite.BackColor = System.Drawing.Color.Red;

                        txtSite.Focus();
                        return false;
                    }
                    //ユーザ
                    if (txtUser.Text.Length <= 0)
                    {
                        // メッセージを出力
                        MessageControl.OutPutMessage(msg.GetMessage("25", 6, EnumMsgTypeID.ERR.ToString()));

                        // A user name is required in network mode, but the password may be empty;
                        // it is rejected only when StrCommon.HaveEMChar returns true for it.
                        txtUser.BackColor = System.Drawing.Color.Red;

                        txtUser.Focus();
                        return false;
                    }

                    //PASSの特殊文字チェック
                    if (StrCommon.HaveEMChar(txtPass.Text))
                    {
                        // メッセージを出力
                        MessageControl.OutPutMessage(msg.GetMessage("25", 7, EnumMsgTypeID.ERR.ToString()));

                        txtPass.BackColor = System.Drawing.Color.Red;

                        txtPass.Focus();
                        return false;
                    }

                }

            }
            catch (Exception ex)
            {
                //メッセージ作成
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                // An exception during validation counts as a failure, so Save writes nothing.
                return false;
            }

            // Reached when backup is enabled and every check for the chosen protocol has passed.
            return true;

        }

        #endregion
    }
}
