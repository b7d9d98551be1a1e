/*
 * Edits one "other file" sorting entry in a dialog: the folder to watch, real-time or interval
 * checking, the sort destination and its notice target, file and folder rename rules, and
 * network-share credentials. The constructors fill the combo boxes from SortDataAccess and keep
 * parallel lists, so a combo's SelectedIndex also indexes the matching list, and then copy an
 * existing OtherFileinfo into the controls. On the register button, CheckOtherFileSetting
 * validates the input and resolves the folder to a UNC path when it lies on a network drive.
 * btnSave_Click then writes the control values back into the held OtherFileinfo and closes with
 * DialogResult.OK, and the caller reads the entry through GetOtherFileInfo. Mapped drives are
 * resolved by running "net use" through the command interpreter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Message;
using SortManagerSetting.Control;
using DRADEVIO.SortDataModels.ReName;
using System.IO;
using System.Diagnostics;

namespace SortManagerSetting.Sort
{
    /// <summary>
    /// 画面定義
    /// </summary>
    public partial class frmSortOther : Form
    {
        #region 定数定義

        /// <summary>
        /// 通知先不通知ID
        /// </summary>
        private const string m_constStrID = "NOTICE_NON";

        #endregion //定数定義

        #region 変数定義

        /// <summary>
        /// リソース化共通クラス
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// OtherFileinfo
        /// </summary>
        private OtherFileinfo m_OtherFileInfo;

        /// <summary>
        /// 画面共通DataAccessLayer
        /// </summary>
        private SortDataAccess m_SortDataAcc;

        /// <summary>
        /// 通知データアクセサ
        /// </summary>
        private NoticeDataAccess m_NoticeDataAcc;

        /// <summary>
        /// List(SortInfoID)
        /// </summary>
        private List<SortInfo> m_lstSortID;

        /// <summary>
        /// List(NoticeInfoID)
        /// </summary>
        private List<NoticeFolderSetting> m_lstNoticeID;

        /// <summary>
        /// List(ReNameID)(ファイル名)
        /// </summary>
        private List<ReNameList> m_lstFileReNameID;

        /// <summary>
        /// List(ReNameID)(フォルダ名)
        /// </summary>
        private List<ReNameList> m_lstFolderReNameID;

        /// <summary>
        /// Message検索用
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// SMBフォルダパス
        /// </summary>
        private string SMBFolderPath = "";

        #endregion //変数定義

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSortOther()
        {
            // This overload only builds the controls: it creates no lists or OtherFileinfo and
            // loads no data, so every combo box stays empty.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSortOther(SortDataAccess SortDataAccess)
        {
            // Starts from a new OtherFileinfo and runs only InitDataSetting, so the form shows
            // defaults rather than the values of an existing entry.
            bool bRtnCD = true;

            m_OtherFileInfo = new OtherFileinfo();
            m_SortDataAcc = SortDataAccess;
            // The lists must exist before InitDataSetting runs, because it adds to them while it
            // fills the combo boxes.
            m_lstSortID = new List<SortInfo>();
            m_lstNoticeID = new List<NoticeFolderSetting>();
            m_lstFileReNameID = new List<ReNameList>();
            m_lstFolderReNameID = new List<ReNameList>();

            InitializeComponent();

            // Must follow InitializeComponent: InitDataSetting sets the controls, and its
            // SelectedIndex assignment fires the designer-wired cmbSortName_SelectedIndexChanged.
            bRtnCD = InitDataSetting();

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SortDataAccess"></param>
        /// <param name="objFileInfo"></param>
        public frmSortOther(SortDataAccess SortDataAccess, OtherFileinfo objFileInfo)
        {
            bool bRtnCD = false;

            // InitSetting reads the entry held here, and btnSave_Click writes the edited values
            // back into it.
            m_OtherFileInfo = objFileInfo;
            m_SortDataAcc = SortDataAccess;
            m_lstSortID = new List<SortInfo>();
            m_lstNoticeID = new List<NoticeFolderSetting>();
            m_lstFileReNameID = new List<ReNameList>();
            m_lstFolderReNameID = new List<ReNameList>();

            InitializeComponent();

            bRtnCD = InitDataSetting();
            // Order matters. InitDataSetting fills the combos and lists, and InitSetting then
            // looks up the stored IDs in those lists to choose indexes. Run the other way round,
            // every lookup would search an empty list.
            bRtnCD = InitSetting();

            //プロセスモードが"Service"の場合
            if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)Common.EnumSortManagerEnvironment.ServiceMode)
            {
                // In service mode the dialog still opens and shows the entry, but the register
                // button is disabled, so no change can be saved.
                btnSave.Enabled = false;
            }
        }
        #endregion //コンストラクタ

        #region メソッド

        /// <summary>
        /// 画面初期化用データ
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool InitDataSetting()
        {
            // Fills the sort, file-rename and folder-rename combos and sets the default control
            // states. If any step throws, it logs the error and returns false.
            bool bRtnCD = true;

            try
            {

                // Assigned first because selecting index 0 in cmbSortName below fires the
                // selection handler, and that handler calls m_NoticeDataAcc.
                m_NoticeDataAcc = InternalDataControlSingleton.GetInstance().NoticeDataAccess;

                //リアルタイムチェック
                chkInterval.Checked = false;
                // A new entry gets a 5-minute interval; for an existing entry, InitSetting
                // overwrites it.
                txtCheckInterval.Text = "5";
                // The enabled states are set directly because Checked is assigned false, which is
                // already its value, so the CheckedChanged handlers may not fire to set them.
                txtCheckInterval.Enabled = true;

                chkFileReName.Checked = false;
                cmbFileReName.Enabled = false;

                chkFolderReName.Checked = false;
                cmbFolderReName.Enabled = false;

                // 仕分け情報取得
                List<SortInfo> lstSortInfo = m_SortDataAcc.SelectSortInfoList();

                // Each combo item is added together with its SortInfo, so item i matches
                // m_lstSortID[i]. btnSave_Click and the selection handler rely on this pairing.
                foreach (SortInfo stcSortInfo in lstSortInfo)
                {
                    //仕分け先CB
                    cmbSortName.Items.Add(stcSortInfo.SortName);
                    //仕分け情報LIST作成
                    m_lstSortID.Add(stcSortInfo);
                }

                //仕分け先CB
                if (cmbSortName.Items.Count > 0)
                {
                    // Fires cmbSortName_SelectedIndexChanged, which shows the first destination's
                    // notice name. With no destinations nothing is selected, and
                    // CheckOtherFileSetting later blocks the save.
                    cmbSortName.SelectedIndex = 0;
                }

                // リネームルール取得
                List<ReNameList> lstReNameList = m_SortDataAcc.SelectRenameList();

                foreach (ReNameList stcReNameList in lstReNameList)
                {
                    // Only rules of the OtherFileInfo rename type are offered. Each goes to the
                    // file or folder combo by its target, and rules with any other target are
                    // skipped.
                    if (stcReNameList.ReNameType == (int)Common.EnumReNameType.OtherFileInfo)
                    {

                        switch (stcReNameList.ReNameTarget)
                        {
                            case (int)Common.EnumReNameTarget.File:
                                {
                                    //ファイル名CB
                                    cmbFileReName.Items.Add(stcReNameList.ReName);
                                    //ファイル名LIST作成
                                    m_lstFileReNameID.Add(stcReNameList);

                                    break;
                                }
                            case (int)Common.EnumReNameTarget.Forder:
                                {
                                    //フォルダ名CB
                                    cmbFolderReName.Items.Add(stcReNameList.ReName);
                                    //フォルダ名LIST作成
                                    m_lstFolderReNameID.Add(stcReNameList);
                                    break;
                                }
                        }
                    }
                }

                //ファイル名CB
                if (cmbFileReName.Items.Count > 0)
                {
                    // The first rule is preselected so that SelectedIndex is valid when
                    // btnSave_Click indexes the list, even while the rename checkbox is off.
                    cmbFileReName.SelectedIndex = 0;
                }
                //フォルダ名CB
                if (cmbFolderReName.Items.Count > 0)
                {
                    cmbFolderReName.SelectedIndex = 0;
                }


            }
            catch (Exception ex)
            {
                // The error is written to the application log through the singleton; no message is
                // shown to the user here.
                bRtnCD = false;
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error,
                    ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }


            return bRtnCD;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool InitSetting()
        {
            // Copies the stored entry into the controls. Assigning the Checked values here fires
            // the CheckedChanged handlers, which enable or disable the interval box and the rename
            // combos to match.
            bool bRtnCD = true;

            try
            {
                //監視フォルダ
                txtCheckFolder.Text = m_OtherFileInfo.CheckFolder;
                //リアルタイム監視
                chkInterval.Checked = m_OtherFileInfo.IsRealTime;
                //監視間隔時間（分）
                txtCheckInterval.Text = m_OtherFileInfo.CheckInterval.ToString();

                //仕分け先
                for (int intIndex = 0; intIndex < m_lstSortID.Count; intIndex++)
                {
                    // Linear search by ID. For example, if the stored SortInfoID equals
                    // m_lstSortID[2].ID, SelectedIndex becomes 2 and the notice label updates. If
                    // no ID matches, the combo keeps index 0 from InitDataSetting, and saving
                    // would then store the first destination.
                    if (m_lstSortID[intIndex].ID == m_OtherFileInfo.SortInfoID)
                    {
                        //仕分け先CBに設定
                        cmbSortName.SelectedIndex = intIndex;
                        break;
                    }
                }

                //ファイル名リネーム設定
                chkFileReName.Checked = m_OtherFileInfo.IsReNameIDFile;

                //ファイル名リネーム設定LIST作成
                for (int intIndex = 0; intIndex < m_lstFileReNameID.Count; intIndex++)
                {
                    // Same lookup as for the destination. If the stored rule ID is not among the
                    // file rules, the first rule chosen by InitDataSetting stays selected.
                    if (m_lstFileReNameID[intIndex].Id == m_OtherFileInfo.ReNameIDFile)
                    {
                        //ファイル名リネーム設定CBに設定
                        cmbFileReName.SelectedIndex = intIndex;
                        break;
                    }
                }

                //フォルダ名リネーム設定
                chkFolderReName.Checked = m_OtherFileInfo.IsReNameFolder;

                //フォルダ名リネーム設定LIST作成
                for (int intIndex = 0; intIndex < m_lstFolderReNameID.Count; intIndex++)
                {
                    // Folder rules are matched the same way, against the separate folder list.
                    if (m_lstFolderReNameID[intIndex].Id == m_OtherFileInfo.ReNameIDFolder)
                    {
                        //フォルダ名リネーム設定CBに設定
                        cmbFolderReName.SelectedIndex = intIndex;
                        break;
                    }
                }

                //SMB設定
                txtSMBUser.Text = m_OtherFileInfo.SMBInfo.UserName;
                // Puts the stored credentials back into their boxes; the password box masks its
                // text.
                txtSMBPass.Text = m_OtherFileInfo.SMBInfo.Password;
                
            }
            catch (Exception ex)
            {
                bRtnCD = false;
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error,
                    ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return bRtnCD;
        }

        /// <summary>
        /// GetOtherFileInfo
        /// </summary>
        /// <returns>OtherFileinfo</returns>
        public OtherFileinfo GetOtherFileInfo()
        {
            // Holds the edited values only if btnSave_Click got past validation. Otherwise it
            // still carries what was loaded, or the values of the new entry created by the
            // one-argument constructor.
            return this.m_OtherFileInfo;
        }
        #endregion //メソッド

        #region イベント

        /// <summary>
        /// フォームLOAD処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e.</param>
        private void frmSortFax_Load(object sender, EventArgs e)
        {
            // リソースから各コントロールへ
            // フォーム
            this.Text = rm.GetString("STR22_FRM_1");
            // グループボックス
            this.grbCheckFolder.Text = rm.GetString("STR22_GRB_1");
            // Runs on Load, after the constructors, and replaces the designer's fixed texts with
            // resource strings. lblDisplayNotice is not set here because the destination selection
            // handler fills it.
            this.grbFaxSortSetting.Text = rm.GetString("STR22_GRB_2");
            this.grbReNameSetting.Text = rm.GetString("STR22_GRB_3");
            // ラベル
            this.lblCheckFolder.Text = rm.GetString("STR22_LBL_1");
            this.lblInterval.Text = rm.GetString("STR22_LBL_2");
            this.lblSortName.Text = rm.GetString("STR22_LBL_3");
            this.lblNotice.Text = rm.GetString("STR22_LBL_4");
            this.lblFile.Text = rm.GetString("STR22_LBL_5");
            this.lblFolder.Text = rm.GetString("STR22_LBL_6");
            // チェックボックス
            this.chkInterval.Text = rm.GetString("STR22_CHK_1");
            this.chkFileReName.Text = rm.GetString("STR22_CHK_2");
            this.chkFolderReName.Text = rm.GetString("STR22_CHK_3");
            // ボタン
            this.btnCheckFolder.Text = rm.GetString("STR22_BTN_1");
            this.btnSave.Text = rm.GetString("STR22_BTN_2");
            this.btnCancel.Text = rm.GetString("STR22_BTN_3");
            //SMB
            this.grbSMBSetting.Text = rm.GetString("STR22_GRB_4");
            this.lblSMBUser.Text = rm.GetString("STR22_LBL_7");
            this.lblSMBPass.Text = rm.GetString("STR22_LBL_8");
            this.lblSMBNotify.Text = rm.GetString("STR22_LBL_9");
            this.btnTestConnect.Text = rm.GetString("STR22_BTN_4");
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes. CheckOtherFileSetting also trims a
            // trailing backslash in txtCheckFolder and sets SMBFolderPath, and both feed the
            // assignments below.
            if (CheckOtherFileSetting() == true)
            {
                try
                {
                    // OtherFileInfo再格納
                    m_OtherFileInfo.CheckFolder = txtCheckFolder.Text;
                    m_OtherFileInfo.IsRealTime = chkInterval.Checked;
                    // Parsed even when real-time monitoring is on and the interval was not
                    // validated. If the text does not parse, the catch logs the error and the
                    // dialog stays open without a result.
                    m_OtherFileInfo.CheckInterval = int.Parse(txtCheckInterval.Text);

                    if (m_lstSortID.Count > 0)
                    {
                        // SelectedIndex maps straight into m_lstSortID because of the paired fill
                        // in InitDataSetting. The destination's NoticeID is copied along with it,
                        // so the entry's notice target follows the chosen destination.
                        m_OtherFileInfo.SortInfoID = m_lstSortID[cmbSortName.SelectedIndex].ID;

                        m_OtherFileInfo.NoticeInfoID = m_lstSortID[cmbSortName.SelectedIndex].NoticeID;
                    }

                    m_OtherFileInfo.IsReNameIDFile = chkFileReName.Checked;

                    if (m_lstFileReNameID.Count > 0)
                    {
                        // The rule ID is stored whether or not the checkbox is ticked; only the
                        // flag set above records whether file renaming is on.
                        m_OtherFileInfo.ReNameIDFile = m_lstFileReNameID[cmbFileReName.SelectedIndex].Id;
                    }

                    m_OtherFileInfo.IsReNameFolder = chkFolderReName.Checked;

                    if (m_lstFolderReNameID.Count > 0)
                    {
                        m_OtherFileInfo.ReNameIDFolder = m_lstFolderReNameID[cmbFolderReName.SelectedIndex].Id;
                    }
                    m_OtherFileInfo.SMBInfo.UserName = txtSMBUser.Text.ToString();
                    m_OtherFileInfo.SMBInfo.Password = txtSMBPass.Text.ToString();

                    // HostName gets the UNC path worked out during validation, or an empty string
                    // when the folder is local.
                    m_OtherFileInfo.SMBInfo.HostName = SMBFolderPath;


                    // DialogResult is set before Close so that whoever showed the dialog can tell
                    // a save from a cancel; btnCancel_Click closes without setting it.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error,
                        ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
            }

        }

        /// <summary>
        /// その他の登録設定チェック
        /// </summary>
        /// <returns>true:致命的な問題なし false : 入力内容に問題あり</returns>
        private bool CheckOtherFileSetting()
        {
            //back color white
            txtCheckFolder.BackColor = Color.Empty;
            // Every highlight is cleared first, so only the field that fails this run turns red.
            // The checks run in order and stop at the first failure, which shows a message,
            // colours its control red, moves focus and returns false.
            txtCheckInterval.BackColor = Color.Empty;
            cmbSortName.BackColor = Color.Empty;
            cmbFileReName.BackColor = Color.Empty;
            cmbFolderReName.BackColor = Color.Empty;
            txtSMBUser.BackColor = Color.Empty;
            txtSMBPass.BackColor = Color.Empty;

            try
            {

                //監視フォルダ
                if (txtCheckFolder.Text.Length <= 0)
                {
                    // An empty folder stops the checks here. That also means the Substring(Length
                    // - 1) calls further down never see an empty string.
                    MessageControl.OutPutMessage(msg.GetMessage("22", 1,
                        Common.EnumMsgTypeID.ERR.ToString()));
                    txtCheckFolder.BackColor = Color.Red;
                    btnCheckFolder.Focus();
                    return false;
                }

                //監視フォルダ名がDBに登録されているか確認    
                if (m_OtherFileInfo.CheckFolder != txtCheckFolder.Text)
                {
                    // The database check runs only when the folder text differs from the value
                    // loaded, so re-saving an entry with its unchanged folder skips it.
                    if (m_SortDataAcc.CheckCheckFolderName(txtCheckFolder.Text) == false)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("22", 2,
                            Common.EnumMsgTypeID.ERR.ToString()));
                        txtCheckFolder.BackColor = Color.Red;
                        btnCheckFolder.Focus();
                        return false;
                    }
                }

                //監視フォルダ　SMB パスワード 禁止ワードチェック
                if (Common.StrCommon.HaveEMChar(txtSMBPass.Text))
                {
                    // The password is rejected when Common.StrCommon.HaveEMChar returns true. This
                    // runs for local and network folders alike.
                    MessageControl.OutPutMessage(msg.GetMessage("13", 10,
                    Common.EnumMsgTypeID.ERR.ToString()));
                    txtSMBPass.BackColor = Color.Red;
                    txtSMBPass.Focus();
                    return false;
                }

                //リアルタイム監視が無しの場合
                if (chkInterval.Checked == false)
                {
                    //監視間隔時間（分）
                    if (txtCheckInterval.Text.Length <= 0)
                    {
                        // The interval is validated only when real-time monitoring is off.
                        // KeyPress limits typing to digits and MaxLength is 3, so typed values
                        // parse to 0..999. Pasted text that does not parse throws into the catch
                        // below, and the method returns false.
                        MessageControl.OutPutMessage(msg.GetMessage("22", 3,
                            Common.EnumMsgTypeID.ERR.ToString()));
                        txtCheckInterval.BackColor = Color.Red;
                        txtCheckInterval.Focus();
                        return false;
                    }

                    // Zero is refused: "0" and "000" both parse to 0, so the accepted range is
                    // 1..999 minutes.
                    if (int.Parse(txtCheckInterval.Text) <= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("22", 7,
                            Common.EnumMsgTypeID.ERR.ToString()));
                        txtCheckInterval.BackColor = Color.Red;
                        txtCheckInterval.Focus();
                        return false;

                    }
                }

                //仕分け先
                if (cmbSortName.Items.Count <= 0)
                {
                    // With no destinations there is no SortInfo the entry could point to.
                    MessageControl.OutPutMessage(msg.GetMessage("22", 4,
                        Common.EnumMsgTypeID.ERR.ToString()));
                    cmbSortName.BackColor = Color.Red;
                    cmbSortName.Focus();
                    return false;
                }

                //ファイル名リネーム設定有りの場合
                if (chkFileReName.Checked == true)
                {
                    //ファイル名リネーム設定
                    if (cmbFileReName.Items.Count <= 0)
                    {
                        // The rule list is required only when the matching box is ticked; with the
                        // box off, an empty list does not block the save.
                        MessageControl.OutPutMessage(msg.GetMessage("22", 5,
                            Common.EnumMsgTypeID.ERR.ToString()));
                        cmbFileReName.BackColor = Color.Red;
                        cmbFileReName.Focus();
                        return false;
                    }
                }


                //フォルダ名リネーム設定有りの場合
                if (chkFolderReName.Checked == true)
                {
                    //フォルダ名リネーム設定
                    if (cmbFolderReName.Items.Count <= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("22", 6,
                            Common.EnumMsgTypeID.ERR.ToString()));
                        cmbFolderReName.BackColor = Color.Red;
                        cmbFolderReName.Focus();
                        return false;
                    }
                }

                // Drops one trailing backslash except on a drive root. For example, "D:\data\"
                // becomes "D:\data", while "D:\", at three characters, is kept. The trimmed text
                // is written back to the box and is what gets saved.
                if (txtCheckFolder.Text.Substring(txtCheckFolder.Text.Length - 1) == "\\" && txtCheckFolder.Text.Length > 3)
                {
                    txtCheckFolder.Text = txtCheckFolder.Text.Remove(txtCheckFolder.Text.Length - 1);
                }

        // Kept in a field because btnSave_Click copies it into SMBInfo.HostName. It holds a UNC
        // path for a network folder and an empty string for a local one.
        SMBFolderPath = SelectedFolderIsSMBFolder(txtCheckFolder.Text);

        // A UNC folder needs a user name. Its existence is not checked here; btnTestConnect_Click
        // probes reachability separately.
        if (SMBFolderPath.Contains("\\\\"))
        {
            if (string.IsNullOrEmpty(txtSMBUser.Text))
            {
                MessageControl.OutPutMessage(msg.GetMessage("22", 8,
                    Common.EnumMsgTypeID.ERR.ToString()));
                txtSMBUser.BackColor = Color.Red;
                txtSMBUser.Focus();
                return false;
            }

        }

        else
        {
            //監視フォルダの存在チェック
            string strCheckFolder = txtCheckFolder.Text;
            // A local path gets a trailing backslash before the existence check, for example
            // "D:\data" becomes "D:\data\". A root such as "D:\" already ends with one.
            if (strCheckFolder.Substring(strCheckFolder.Length - 1) != "\\")
            {
                strCheckFolder = strCheckFolder + "\\";
            }

            if (!Directory.Exists(strCheckFolder))
            {
                MessageControl.OutPutMessage(msg.GetMessage("22", 9,
                    Common.EnumMsgTypeID.ERR.ToString()));
                txtCheckFolder.BackColor = Color.Red;
                btnCheckFolder.Focus();
                return false;
            }

        }

            }
            catch (Exception ex)
            {
        
                // Any exception, such as a failed parse of pasted interval text, is logged and
                // counts as a failed check.
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error,
                    ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult and without touching m_OtherFileInfo, so the
            // loaded values stay as they were.
            Close();
        }

        /// <summary>
        /// 『監視フォルダ』-『参照』ボタンクリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnCheckFolder_Click(object sender, EventArgs e)
        {
            // The chosen folder must pass chkDrive. If it lies on a mapped network drive, its UNC
            // form goes into the box instead of the drive-letter path. A refused drive leaves the
            // box unchanged.
            FolderBrowserDialog foldbdlg = new FolderBrowserDialog();
            foldbdlg.Description = rm.GetString("STR22_DES_1");

            if (foldbdlg.ShowDialog() == DialogResult.OK)
            {
                string SelectedFolderPath = foldbdlg.SelectedPath;
                if (chkDrive(SelectedFolderPath))
                {
                    string SelectedSMBFolderPath = SelectedFolderIsSMBFolder(SelectedFolderPath);
                    if (string.IsNullOrEmpty(SelectedSMBFolderPath))
                    {
                        txtCheckFolder.Text = SelectedFolderPath;
                    }
                    else
                    {
                        txtCheckFolder.Text = SelectedSMBFolderPath;
                    }
                }
            }
            // Reached on every path, since nothing above returns early.
            foldbdlg.Dispose();
        }

        /// <summary>
        /// Driveチェック
        /// </summary>
        /// <param name="path">選択したフォルダパス</param>
        /// <returns>true：問題ない false：問題あり</returns>
        private bool chkDrive(string path)
        {
            // For "E:\photos" the root is "E:\", which is compared with each drive's Name. For a
            // UNC path no drive name contains the root, so the path passes with no message.
            string strPathRroot = Path.GetPathRoot(path);

            foreach (DriveInfo F in DriveInfo.GetDrives())
            {
                if (F.Name.Contains(strPathRroot))
                {
                    // Unknown, removable, optical and RAM drives are refused with a message; any
                    // other drive type passes.
                    if (F.DriveType == DriveType.Unknown ||
                        F.DriveType == DriveType.Removable ||
                        F.DriveType == DriveType.CDRom ||
                        F.DriveType == DriveType.Ram)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("22", 10,
                            Common.EnumMsgTypeID.ERR.ToString()));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 『リアルに監視する』-『チェック』ボックスセレクト変更後処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void chkInterval_CheckedChanged(object sender, EventArgs e)
        {
            //リアルタイム監視が無しの場合
            if (chkInterval.Checked == false)
            {
                // The interval only applies to timed checking, so the box is disabled while
                // real-time monitoring is on.
                txtCheckInterval.Enabled = true;
            }
            else
            {
                txtCheckInterval.Enabled = false;
            }
        }

        /// <summary>
        /// 『ファイルのリネームを行う』-『チェック』ボックスセレクト変更後処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void chkFileReName_CheckedChanged(object sender, EventArgs e)
        {
            //ファイル名リネーム設定有りの場合
            if (chkFileReName.Checked == true)
            {
                // The rule combo is usable only while file renaming is ticked; its selection is
                // still saved when the box is off.
                cmbFileReName.Enabled = true;
            }
            else
            {
                cmbFileReName.Enabled = false;
            }

        }

        /// <summary>
        /// 『フォルダを作成する』-『チェック』ボックスセレクト変更後処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void chkFolderReName_CheckedChanged(object sender, EventArgs e)
        {
            //フォルダ名リネーム設定有りの場合
            if (chkFolderReName.Checked == true)
            {
                // Same toggle as for file renaming, applied to the folder rule combo.
                cmbFolderReName.Enabled = true;
            }
            else
            {
                cmbFolderReName.Enabled = false;
            }
        }

        /// <summary>
        /// 『監視間隔時間（分）』-KeyPress
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtCheckInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only the digits 0 to 9 and backspace (char 8). Setting Handled to true
            // discards any other key. Pasted text does not pass through here.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //0-9の入力以外は禁止
                if (e.KeyChar != (char)8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// cmbSortName_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void cmbSortName_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Reloads the notice folders on every change and shows the name of the one whose
            // NoticeInfoID equals the selected destination's NoticeID.
            bool bFind = false;
            string strNoticeInfoID = m_lstSortID[cmbSortName.SelectedIndex].NoticeID;

            List<NoticeFolderSetting> lst = m_NoticeDataAcc.GetNoticeFolderList();

            foreach (NoticeFolderSetting stcNFS in lst)
            {
                if (strNoticeInfoID == stcNFS.NoticeInfoID)
                {
                    lblDisplayNotice.Text = stcNFS.NoticeInfoName;
                    bFind = true;
                    break;
                }
            }

            // m_constStrID marks a destination with no notice target, and the resource text is
            // shown for it. Any other ID with no match leaves the label's previous text in place.
            if (bFind == false && strNoticeInfoID == m_constStrID)
            {
                lblDisplayNotice.Text = rm.GetString("STR22_NTC_1");
            }
        }

        /// <summary>
        /// Get the SMB path of the selected folder
        /// </summary>
        /// <param name="SelectedPath"> Path of the folder</param>
        /// <returns>SMB Folder Path , return empty if folder's not maped as drive or shared Folder</returns>
        private string SelectedFolderIsSMBFolder(string SelectedPath)
        {
            // Returns the UNC path for a path on a network drive, or the path itself if it is
            // already UNC. Otherwise it returns an empty string.
            bool bMaped = false;
            string SMBPathTarget;

            // A path of two characters or fewer is never treated as a network path.
            if (SelectedPath.Length > 2)
            {
                // A path that already contains a double backslash is taken as UNC and returned
                // unchanged.
                if (SelectedPath.Contains("\\\\"))
                {
                    return SelectedPath;
                }

                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    // A drive matches when its name appears in the path; for example, "Z:\docs"
                    // contains "Z:\". If the first match is a local drive, no lookup is made and
                    // the method ends with an empty string.
                    if (SelectedPath.Contains(d.Name))
                    {
                        bMaped = true;
                        if (d.DriveType == DriveType.Network)
                        {
                            SMBPathTarget = GetSMBFolderPath(d.Name, SelectedPath);
                            return SMBPathTarget;
                        }
                    }
                }

                if (!bMaped)
                {
                    // No listed drive matched, so the first three characters are tried as a drive
                    // name anyway. GetSMBFolderPath returns an empty string unless they start with
                    // a letter and a colon.
                    string strSMB = GetSMBFolderPath(SelectedPath.Substring(0,3), SelectedPath);
                    if (!string.IsNullOrEmpty(strSMB))
                    {
                        return strSMB;
                    }
                }
            }

            return "";

        }

        /// <summary>
        /// Get Shared Folder Path By CMD
        /// </summary>
        /// <param name="driveName">Mapped driveName</param>
        /// <param name="SelectedPath">User selected folder path</param>
        /// <returns>Shared folder path</returns>
        private string GetSMBFolderPath(string driveName, string SelectedPath)
        {
            // Asks "net use" for the drive's remote name and appends the part of SelectedPath that
            // follows the drive root.
            string strSMBFolderPath = "";

            //ドライブ名（英字＋コロン）以外はコマンドに渡さない
            if (driveName.Length < 2 || !char.IsLetter(driveName[0]) || driveName[1] != ':')
            {
                // Only a letter followed by a colon is ever passed on to the command line;
                // anything else returns an empty string at once.
                return strSMBFolderPath;
            }

            Process cmdNetProcess = new Process();

            cmdNetProcess.EnableRaisingEvents = false;
            cmdNetProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            cmdNetProcess.StartInfo.CreateNoWindow = true;
            cmdNetProcess.StartInfo.UseShellExecute = false;
            // ComSpec names the command interpreter, and /c makes it run one command and exit.
            // Only the first two characters, such as "Z:", are passed to net use.
            cmdNetProcess.StartInfo.FileName = System.Environment.GetEnvironmentVariable("ComSpec");
            cmdNetProcess.StartInfo.Arguments = string.Format(@"/c net use {0}", driveName.Substring(0, 2));
            cmdNetProcess.StartInfo.RedirectStandardError = true;
            cmdNetProcess.StartInfo.RedirectStandardOutput = true;
            cmdNetProcess.StartInfo.LoadUserProfile = true;
            cmdNetProcess.Start();

            // The first output line is discarded. The code expects the second line to hold the
            // remote name and keeps it from its first backslash onward.
            cmdNetProcess.StandardOutput.ReadLine();
            string strReadLine = cmdNetProcess.StandardOutput.ReadLine();
            if (!string.IsNullOrEmpty(strReadLine))
            {
                strSMBFolderPath = strReadLine.Replace("\r\r\n", "\n");
                strSMBFolderPath = strSMBFolderPath.Substring(strSMBFolderPath.IndexOf("\\"));


                if (SelectedPath.Length > driveName.Length)
                {
                    // Worked example: driveName "Z:\" (length 3) and SelectedPath "Z:\docs\in"
                    // give Substring(2) = "\docs\in". With a remote name of "\\server\share" the
                    // result is "\\server\share\docs\in". For "Z:\" itself nothing is appended.
                    strSMBFolderPath = strSMBFolderPath + SelectedPath.Substring(driveName.Length - 1);
                }

            }

            return strSMBFolderPath;

        }

        /// <summary>
        /// TestConnect Button Click
        /// Use SelectedFolderIsSMBFolder function to get SMBPath
        /// call NetworkConnectTest function to test connect
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            string SMBTargetName = "";

            // Resolves the folder the same way validation does, so the test uses the same target
            // that a save would store.
            SMBTargetName = SelectedFolderIsSMBFolder(txtCheckFolder.Text);

            // Disabled while the test runs, and enabled again once the result message has been
            // shown.
            btnTestConnect.Enabled = false;

            txtCheckFolder.Focus();

            if (!string.IsNullOrEmpty(SMBTargetName))
            {
                string ConnectOutMessage;
                // For a network folder, the typed credentials are tested against the UNC path. On
                // failure, the detail text from the test is appended to the error message.
                if (InternalDataControlSingleton.GetInstance().NetworkConnectTest(SMBTargetName, txtSMBUser.Text,
                    txtSMBPass.Text, out ConnectOutMessage))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 1, Common.EnumMsgTypeID.INF.ToString()));
                }
                else
                {
                    APMessage ErrorMessage = msg.GetMessage("13", 2, Common.EnumMsgTypeID.ERR.ToString());
                    ErrorMessage.Message = ErrorMessage.Message + ConnectOutMessage;
                    MessageControl.OutPutMessage(ErrorMessage);
                }
            }
            else
            {
                //監視先フォルダが正しいかどうかチェック
                try
                {
                    // For a local folder, listing its subdirectories serves as the reachability
                    // probe. Any exception is reported with the same failure message used for a
                    // network folder.
                    Directory.GetDirectories(txtCheckFolder.Text);
                    MessageControl.OutPutMessage(msg.GetMessage("13", 1, Common.EnumMsgTypeID.INF.ToString()));
                }
                catch
                {
                    MessageControl.OutPutMessage(msg.GetMessage("13", 2, Common.EnumMsgTypeID.ERR.ToString()));
                }
            }


            btnTestConnect.Enabled = true;
        }
        #endregion //イベント


    }
}
