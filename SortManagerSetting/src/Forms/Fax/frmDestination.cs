/*
 * Edits the FAX transfer settings of one MFPInfo passed by the caller, writing the screen back
 * into that same instance. Received faxes go either to a PC folder (local, network share or FTP)
 * that is watched in real time or at an interval, or to a forced memory box: the BOXList entry
 * whose BOXNo is 0. The constructor runs Init, which sets defaults and finds the box-0 entry, then
 * DataLoad, which overwrites those defaults from any stored FAXTransferSetting. On register,
 * IsRgstData checks the active mode, including a duplicate-folder check against other MFPs and
 * other transfer settings, and btnRgst_Click then writes everything back and closes with OK.
 * m_BOX0Info holds a working box (a deep copy of the box-0 entry, or one built here) that reaches
 * BOXList only at registration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.Panel;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.Definition;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Forms.Common.Box;
using SortManagerSetting.Utility;
using SortManagerSetting.Control;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting.Forms.Fax
{
    public partial class frmDestination : Form
    {
        #region 列挙型
        /// <summary>
        /// ボックス用途
        /// </summary>
        private enum BOXUsed
        {
            /// <summary>強制メモリー</summary>
            Box = 0,
            /// <summary>Fax連携TSI用</summary>
            Fax_TSI = 1,
            /// <summary>Fax連携転送用</summary>
            Fax_Trans = 2,
        }
        /// <summary>
        /// FAX連携転送方法列挙型
        /// </summary>
        private enum FAXTransferType
        {
            /// <summary>
            /// Stored as an int in FAXTransferSetting.FAXTransferType; DataLoad shows any stored
            /// value other than 0 as MemoryBOX.
            /// </summary>
            PCFolder = 0,
            MemoryBOX = 1
        }

        #endregion

        #region メンバ変数
        /// <summary>
        /// The caller's MFP, changed in place by btnRgst_Click and returned by GetInfo; Init,
        /// DataLoad and the click handlers all dereference it.
        /// </summary>
        private MFPInfo m_MFPinfo = null;
        /// <summary>
        /// Filled in Init through RegCommon.GetRootFolder; used as the prefix of the default folder
        /// and, in IsRgstData, as the folder an FTP path must lie under.
        /// </summary>
        private string m_FTPRoot;
        /// <summary>
        /// Passed with a message number to msg.GetMessage for each message this form shows.
        /// </summary>
        const string SCREEN_ID = "66";
        /// <summary>
        /// Appended to m_FTPRoot for the default folder; e.g. a root of C:\Root gives
        /// C:\Root\RcvFaxFiles.
        /// </summary>
        const string DEF_FOLDER = @"\RcvFaxFiles";
        /// <summary>
        /// Every MFP scanned by the duplicate-folder check in IsRgstData; only entries in PC-folder
        /// mode are compared.
        /// </summary>
        private List<MFPInfo> m_MFPInfoList;
        /// <summary>
        /// Folder settings of other transfer and link features, read once in the constructor; when
        /// null, that half of the duplicate check is skipped.
        /// </summary>
        private List<OtherFileinfo> m_OtherFileInfoList;
        /// <summary>
        /// Static, so the resource manager is fetched from the singleton once for the type and
        /// shared by every instance of the form.
        /// </summary>
        private static System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// Working box for the memory-box mode; edits to it reach m_MFPinfo.BOXList only in
        /// btnRgst_Click.
        /// </summary>
        private BOXInfo m_BOX0Info = null;
        /// <summary>
        /// Index in m_MFPinfo.BOXList of the entry with BOXNo 0, or -1 if there is none; Init keeps
        /// the last match if several exist.
        /// </summary>
        private int m_BOX0Idx = -1;
        #endregion

        #region 初期処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmDestination()
        {
            // Leaves m_MFPinfo null and runs neither Init nor DataLoad, so the register and detail
            // handlers need the other constructor.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="info">転送設定情報</param>
        public frmDestination(MFPInfo info, List<MFPInfo> infoList)
        {
            InitializeComponent();
            Icon = SortManagerSetting.Properties.Resources.start;
            m_MFPinfo = info;
            m_MFPInfoList = infoList;

            // Loaded before Init and DataLoad, but only read later by IsRgstData.
            m_OtherFileInfoList = Control.InternalDataControlSingleton.GetInstance().SortDataAccess.SelectOtherFileListinfo();
            userControlTargetFolder1.SetDisplayType(Definition.EnumTargetFolderDisplayType.Destination);

            // Order matters: Init sets m_BOX0Idx and m_FTPRoot, which DataLoad and IsRgstData
            // read, and its defaults stay only where DataLoad finds no stored setting.
            Init();
            DataLoad();

        }

        /// <summary>
        /// ラジオボタンチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            //フォルダ絞込みの背景色変更
            userControlTargetFolder1.txtFolderPath.BackColor = System.Drawing.Color.Empty;
            // Clears the red error backgrounds that IsRgstData may have set, so a field in the
            // group about to be disabled does not keep them.
            userControlTargetFolder1.txtUserName.BackColor = System.Drawing.Color.Empty;
            userControlTargetFolder1.txtPassword.BackColor = System.Drawing.Color.Empty;
            txtInterval.BackColor = System.Drawing.Color.Empty;
            txtMemoryInterval.BackColor = System.Drawing.Color.Empty;
            txtMemoryPass.BackColor = System.Drawing.Color.Empty;

            // Both mode radios share this handler and it runs for the one being unchecked too; the
            // outcome depends only on rdbPCFolder, so exactly one of the two groups is editable.
            if (rdbPCFolder.Checked == true)
            {
                grbTransFolder.Enabled = true;
                grbMemorySetting.Enabled = false;
            }
            else
            {
                grbTransFolder.Enabled = false;
                grbMemorySetting.Enabled = true;
            }
        }

        /// <summary>
        /// [登録]ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRgst_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes; on failure the form stays open with
            // the error shown.
            if (IsRgstData())
            {
                if (m_MFPinfo.FAXTransferSetting == null)
                {
                    m_MFPinfo.FAXTransferSetting = new FAXTransferSetting();
                }
                // Runs in both transfer modes, so a memory-box registration still records whatever
                // folder settings the hidden group holds.
                if (rdbLocalFolder.Checked)
                {
                    // Local keeps the path in CheckFolder and blanks the share fields; DataLoad
                    // reads a non-empty CheckFolder as the path.
                    m_MFPinfo.FAXTransferSetting.ProtocolType = (int)EnumProtocolType.Local;
                    m_MFPinfo.FAXTransferSetting.CheckFolder = userControlTargetFolder1.txtFolderPath.Text.Trim();

                    m_MFPinfo.FAXTransferSetting.SMBInfo.FilePath = "";
                    m_MFPinfo.FAXTransferSetting.SMBInfo.HostName = "";
                    m_MFPinfo.FAXTransferSetting.SMBInfo.UserName = "";
                    m_MFPinfo.FAXTransferSetting.SMBInfo.Password = "";
                }
                else if (rdbNetworkFolder.Checked)
                {
                    // CheckFolder is emptied so DataLoad rebuilds the path from HostName and
                    // FilePath through StringUtil.GetFolderPath.
                    m_MFPinfo.FAXTransferSetting.ProtocolType = (int)EnumProtocolType.Net;
                    m_MFPinfo.FAXTransferSetting.CheckFolder = "";

                    m_MFPinfo.FAXTransferSetting.SMBInfo.FilePath = StringUtil.GetFilePath(userControlTargetFolder1.txtFolderPath.Text.Trim());
                    m_MFPinfo.FAXTransferSetting.SMBInfo.HostName = StringUtil.GetHostName(userControlTargetFolder1.txtFolderPath.Text.Trim());
                    m_MFPinfo.FAXTransferSetting.SMBInfo.UserName = userControlTargetFolder1.txtUserName.Text.Trim();
                    m_MFPinfo.FAXTransferSetting.SMBInfo.Password = userControlTargetFolder1.txtPassword.Text.Trim();

                }
                else if (rdbFTP.Checked)
                {
                    // FTP is stored in the same shape as Local, with the path in CheckFolder.
                    m_MFPinfo.FAXTransferSetting.ProtocolType = (int)EnumProtocolType.FTP;
                    m_MFPinfo.FAXTransferSetting.CheckFolder = userControlTargetFolder1.txtFolderPath.Text.Trim();

                    m_MFPinfo.FAXTransferSetting.SMBInfo.FilePath = "";
                    m_MFPinfo.FAXTransferSetting.SMBInfo.HostName = "";
                    m_MFPinfo.FAXTransferSetting.SMBInfo.UserName = "";
                    m_MFPinfo.FAXTransferSetting.SMBInfo.Password = "";
                }
                // Stored in both modes, not only when the PC folder is chosen.
                m_MFPinfo.FAXTransferSetting.IsRealTime = chkbIsRealTime.Checked;

                //強制メモリー転送
                if (rdbPCFolder.Checked)
                {
                    m_MFPinfo.FAXTransferSetting.FAXTransferType = (int)FAXTransferType.PCFolder;
                    //監視間隔
                    if (txtInterval.Text.Trim() != "")
                    {
                        // An empty field leaves the previously stored CheckInterval unchanged; the
                        // value is written even while real-time watching disables the field.
                        m_MFPinfo.FAXTransferSetting.CheckInterval = int.Parse(txtInterval.Text);
                    }
                    //BOX情報削除
                    if (m_BOX0Idx > -1)
                    {
                        // Only a box-0 entry used for FAX transfer is removed; a BOXNo 0 entry
                        // with another use stays in the list.
                        if (m_MFPinfo.BOXList[m_BOX0Idx].BOXUsed == (int)BOXUsed.Fax_Trans)
                        {
                            m_MFPinfo.BOXList.RemoveAt(m_BOX0Idx);
                        }
                    }
                }
                else
                {
                    m_MFPinfo.FAXTransferSetting.FAXTransferType = (int)FAXTransferType.MemoryBOX;
                    //監視間隔
                    if (txtMemoryInterval.Text.Trim() != "")
                    {
                        // The memory-box interval lives on the MFP itself, not in
                        // FAXTransferSetting; an empty field keeps the old value.
                        m_MFPinfo.BOXCheckInterval = int.Parse(txtMemoryInterval.Text);
                    }
                    //BOX情報更新
                    if (m_BOX0Idx > -1)
                    {
                        // When the box-0 entry has another use, nothing is written and no box is
                        // added, so that entry is left as it is.
                        if (m_MFPinfo.BOXList[m_BOX0Idx].BOXUsed == (int)BOXUsed.Fax_Trans)
                        {
                            //画面.パスワード⇒DTO.パスワードを転写
                            m_BOX0Info.BOXPassword = txtMemoryPass.Text.Trim();
                            getRbtnToBOXFileFormat();
                            // Replaces the list entry with the working copy, carrying over any
                            // details set through frmBoxDetail.
                            m_MFPinfo.BOXList[m_BOX0Idx] = m_BOX0Info;
                        }
                    }
                    else
                    {
                        // This is non-null only when the detail dialog built the box earlier in
                        // this session. That instance is added, with the password and format the
                        // fields hold now.
                        if (m_BOX0Info == null)
                        {
                            //DTO初期化
                            m_BOX0Info = new BOXInfo();
                            // Same defaults as the box built in btnDetailSet_Click: number 0, FAX
                            // transfer use, box function on, standard type.
                            m_BOX0Info.BOXNo = 0;
                            m_BOX0Info.BOXUsed = (int)BOXUsed.Fax_Trans;
                            m_BOX0Info.IsBoxFunction = true;
                            m_BOX0Info.BOXType = (int)BOXType.STANDARD;
                        }
                        m_BOX0Info.BOXPassword = txtMemoryPass.Text.Trim();
                        getRbtnToBOXFileFormat();
#region BOX情報
                        //BOX一覧に存在しない場合は追加する
                        m_MFPinfo.BOXList.Add(m_BOX0Info);
#endregion
                    }
                }
                // OK tells the caller that m_MFPinfo, also reachable through GetInfo, now holds
                // the new settings.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// [キャンセル]ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Init already set Cancel; it is set again so closing through this button reports
            // Cancel.
            DialogResult = DialogResult.Cancel;
            Close();

        }

        /// <summary>
        /// [リアルタイムに監視する]チェックボックスチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkbIsRealTime_CheckedChanged(object sender, EventArgs e)
        {
            // The interval is only editable when real-time watching is off; its error colour is
            // cleared so a disabled field does not stay red.
            txtInterval.BackColor = System.Drawing.Color.Empty;
            if (chkbIsRealTime.Checked == true)
            {
                txtInterval.Enabled = false;
            }
            else
            {
                txtInterval.Enabled = true;
            }
        }

        /// <summary>
        /// 詳細設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetailSet_Click(object sender, EventArgs e)
        {

            // Both lists are read anew on each click and only passed on to frmBoxDetail.
            List<FAXTransferSortInfo> faxTransferSortInfoList = Control.InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting.FAXTransferSortList; ;
            List<DRADEVIO.SortDataModels.FaxSender.FAXSenderInfo> faxSenderInfoList = Control.InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.GetFAXSenderInfoList();

            // An existing working box (from Init or an earlier click) is reused, so details set in
            // a previous dialog are kept.
            if (m_BOX0Info == null)
            {
                if (m_BOX0Idx == -1)
                {
                    // No box-0 entry exists yet, so a new FAX transfer box is built; it joins
                    // BOXList only if registration succeeds.
                    m_BOX0Info = new BOXInfo();
                    m_BOX0Info.BOXNo = 0;
                    m_BOX0Info.BOXUsed = (int)BOXUsed.Fax_Trans;
                    m_BOX0Info.IsBoxFunction = true;
                    m_BOX0Info.BOXType = (int)BOXType.STANDARD;
                }
                else
                {
                    // A copy of the list entry, so the password and file format written just below
                    // reach m_MFPinfo.BOXList only when btnRgst writes the box back.
                    m_BOX0Info = (BOXInfo)Control.InternalDataControlSingleton.GetInstance().DeepCopy(m_MFPinfo.BOXList[m_BOX0Idx]);
                }
            }

            // The dialog starts from the password and format the screen shows now, not from the
            // stored ones.
            m_BOX0Info.BOXPassword = txtMemoryPass.Text.Trim();
            getRbtnToBOXFileFormat();
            frmBoxDetail frmbox = new frmBoxDetail(m_BOX0Info, m_MFPinfo.BOXList, EnumCheckFolderType.FAX, m_MFPinfo, m_MFPInfoList, faxTransferSortInfoList, faxSenderInfoList);
            if (frmbox.ShowDialog() == DialogResult.OK)
            {
                // On OK, the dialog's box becomes the working box and its password and format are
                // shown; on Cancel, the values written just above stay in m_BOX0Info.
                m_BOX0Info = frmbox.GetBOXInfo();
                txtMemoryPass.Text = m_BOX0Info.BOXPassword.Trim();
                changeBOXFileFormatRbtn(m_BOX0Info.BOXFileFormat);
            }
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            frmbox.Dispose();
            
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void Init()
        {
            //出力結果初期化.
            DialogResult = DialogResult.Cancel;

            // Labels come from the resource manager under keys starting STR66, replacing the
            // designer texts.
            userControlTargetFolder1.InitStrings();

            //Form名設定
            this.Text = rm.GetString("STR66_FRM_1");
            lblInterval.Text = rm.GetString("STR66_LBL_5");
            lblMemoryInterval.Text = rm.GetString("STR66_LBL_6");
            lblMemoryPass.Text = rm.GetString("STR66_LBL_7");
            grbMemorySetting.Text = rm.GetString("STR66_GRB_4");
            grbOtherSetting.Text = rm.GetString("STR66_GRB_3");
            grbTransFolder.Text = rm.GetString("STR66_GRB_1");
            rdbMemoryBOX.Text = rm.GetString("STR66_RDB_2");
            rdbPCFolder.Text = rm.GetString("STR66_RDB_1");
            chkbIsRealTime.Text = rm.GetString("STR66_CHK_1");
            btnRgst.Text = rm.GetString("STR66_BTN_3");
            btnCancel.Text = rm.GetString("STR66_BTN_4");
            btnDetailSet.Text = rm.GetString("STR66_BTN_5");
            rdbLocalFolder.Text = rm.GetString("STR66_RDB_3");
            rdbNetworkFolder.Text = rm.GetString("STR66_RDB_4");
            rdbFTP.Text = rm.GetString("STR66_RDB_5");

            // Defaults used when no setting is stored: PC folder, real-time watching, interval 1
            // and memory interval 5. Checking rdbPCFolder runs rdb_CheckedChanged, which enables
            // the folder group and disables the memory group.
            rdbPCFolder.Checked = true;
            chkbIsRealTime.Checked = true;
            // The designer already checks chkbIsRealTime, so setting it again raises no
            // CheckedChanged and the interval field is disabled here directly.
            txtInterval.Enabled = false;
            txtInterval.Text = "1";
            txtMemoryInterval.Text = "5";

            // The designer turns AutoCheck off on the format radios; it is turned on here so a
            // click selects one and clears the other.
            rbtnPdf.AutoCheck = true;
            rbtnPdf.TabStop = true;
            rbtnTiff.AutoCheck = true;
            rbtnTiff.TabStop = true;

            RegCommon regCommon = new RegCommon();
            m_FTPRoot = regCommon.GetRootFolder();
            // Default folder under the FTP root; DataLoad replaces it when a setting is stored.
            userControlTargetFolder1.txtFolderPath.Text = m_FTPRoot + DEF_FOLDER;

            //BOX情報検索用に添え字を保持
            for (int i = 0; i < m_MFPinfo.BOXList.Count; i++)
            {
                // The loop does not stop at a match, so with several BOXNo 0 entries the last one
                // sets m_BOX0Idx and m_BOX0Info.
                if (m_MFPinfo.BOXList[i].BOXNo == 0)
                {
                    m_BOX0Idx = i;
                    // A copy: the entry itself changes only when btnRgst writes the box back.
                    m_BOX0Info = (BOXInfo)Control.InternalDataControlSingleton.GetInstance().DeepCopy(m_MFPinfo.BOXList[i]);
                }
            }
            // Checking this radio runs rdbLocalFolder_CheckedChanged, which disables the user
            // name, password and connection test fields.
            rdbLocalFolder.Checked = true;
        }

        /// <summary>
        /// インターフェース情報の呼び出し
        /// </summary>
        private void DataLoad()
        {
            // With no stored setting, Init's defaults remain and the box password and format are
            // not loaded.
            if (m_MFPinfo.FAXTransferSetting != null)
            {
                if (m_MFPinfo.FAXTransferSetting.FAXTransferType == (int)FAXTransferType.PCFolder)
                {
                    rdbPCFolder.Checked = true;
                }
                else
                {
                    rdbMemoryBOX.Checked = true;
                }
                txtInterval.Text = m_MFPinfo.FAXTransferSetting.CheckInterval.ToString();
                txtMemoryInterval.Text = m_MFPinfo.BOXCheckInterval.ToString();
                // An empty CheckFolder marks a network setting, so the path is rebuilt from the
                // stored host and file path.
                if (string.IsNullOrEmpty(m_MFPinfo.FAXTransferSetting.CheckFolder))
                {
                    userControlTargetFolder1.txtFolderPath.Text = StringUtil.GetFolderPath(m_MFPinfo.FAXTransferSetting.SMBInfo.HostName, m_MFPinfo.FAXTransferSetting.SMBInfo.FilePath);
                }
                else
                {
                    userControlTargetFolder1.txtFolderPath.Text = m_MFPinfo.FAXTransferSetting.CheckFolder;
                }
                // Setting this to false raises chkbIsRealTime_CheckedChanged, which enables the
                // interval field.
                chkbIsRealTime.Checked = m_MFPinfo.FAXTransferSetting.IsRealTime;
                userControlTargetFolder1.txtUserName.Text = m_MFPinfo.FAXTransferSetting.SMBInfo.UserName;
                userControlTargetFolder1.txtPassword.Text = m_MFPinfo.FAXTransferSetting.SMBInfo.Password;

                //強制メモリーBOX情報
                if (m_BOX0Idx > -1)
                {
                    // Password and format are loaded only from a box-0 entry used for FAX
                    // transfer; otherwise the fields keep their defaults, with TIFF checked.
                    if (m_MFPinfo.BOXList[m_BOX0Idx].BOXUsed == (int)BOXUsed.Fax_Trans)
                    {
                        txtMemoryPass.Text = m_MFPinfo.BOXList[m_BOX0Idx].BOXPassword;
                        //拡張子
                        changeBOXFileFormatRbtn(m_MFPinfo.BOXList[m_BOX0Idx].BOXFileFormat);
                    }
                }

                // A stored protocol matching none of the three keeps the LocalFolder choice made
                // in Init.
                if (m_MFPinfo.FAXTransferSetting.ProtocolType == (int)EnumProtocolType.Local)
                {
                    rdbLocalFolder.Checked = true;
                }
                else if (m_MFPinfo.FAXTransferSetting.ProtocolType == (int)EnumProtocolType.Net)
                {
                    rdbNetworkFolder.Checked = true;
                }
                else if (m_MFPinfo.FAXTransferSetting.ProtocolType == (int)EnumProtocolType.FTP)
                {
                    rdbFTP.Checked = true;
                }
            }
        }

        /// <summary>
        /// 全画面データチェック
        /// </summary>
        /// <returns></returns>
        private bool IsRgstData()
        {
            // Empty required intervals only set this flag, so they share the single message 5 at
            // the end; other failures return at once with their own message.
            bool hasErrorFlag = false;
            //フォルダ絞込みの背景色変更
            userControlTargetFolder1.txtFolderPath.BackColor = System.Drawing.Color.Empty;
            userControlTargetFolder1.txtUserName.BackColor = System.Drawing.Color.Empty;
            userControlTargetFolder1.txtPassword.BackColor = System.Drawing.Color.Empty;
            txtInterval.BackColor = System.Drawing.Color.Empty;
            txtMemoryInterval.BackColor = System.Drawing.Color.Empty;
            txtMemoryPass.BackColor = System.Drawing.Color.Empty;

            // Only the fields of the active mode are checked; the hidden group is not validated.
            if (rdbPCFolder.Checked)
            {
                
                // When the folder control reports a path error, validation stops here with no
                // further message.
                if (userControlTargetFolder1.IsFolderPathError())
                {
                    return false;
                }
                // Paths are uppercased before comparing, so they match without regard to letter
                // case.
                string pathTmp = StringUtil.GetFixedPathStringFormat(userControlTargetFolder1.txtFolderPath.Text.ToUpper());

                // Null when nothing is stored; otherwise the stored CheckFolder, or for a network
                // setting the rebuilt share path, uppercased like pathTmp.
                string oldPathTmp = m_MFPinfo.FAXTransferSetting == null ? null : !string.IsNullOrEmpty(m_MFPinfo.FAXTransferSetting.CheckFolder) ? StringUtil.GetFixedPathStringFormat(m_MFPinfo.FAXTransferSetting.CheckFolder.ToUpper()) : StringUtil.GetFolderPath(m_MFPinfo.FAXTransferSetting.SMBInfo.HostName, m_MFPinfo.FAXTransferSetting.SMBInfo.FilePath)?.ToUpper();
                bool oldFaxTransferTypeCheck = m_MFPinfo.FAXTransferSetting != null && m_MFPinfo.FAXTransferSetting.FAXTransferType != (int)FAXTransferType.PCFolder;
                //以下の(A),(B)のいずれかを満たす場合このif文に突入
                // (A) 絞り込むフォルダの内容が現在のフォルダ絞込み設定から変更されている
                // (B) 転送先が強制メモリー搬送からPCFolderに変更された
                // 上記の場合は、重複チェックを行う。
                if (oldPathTmp != pathTmp || (oldFaxTransferTypeCheck == true))
                {
                    //お客様への定型作業等悪意のない変更がある場合を加味して①②は動的に扱う
                    //①他のMFP情報中の「絞り込むフォルダ」内容 
                    foreach(MFPInfo mfpInfo in m_MFPInfoList)
                    {
                        // Only MFPs in PC-folder mode count; both their local folder and their
                        // rebuilt share path are compared with the entered path.
                        if (mfpInfo.FAXTransferSetting != null && mfpInfo.FAXTransferSetting.FAXTransferType == (int)FAXTransferType.PCFolder)
                        {
                            string ftpPathTmp = StringUtil.GetFolderPath(mfpInfo.FAXTransferSetting.SMBInfo.HostName, mfpInfo.FAXTransferSetting.SMBInfo.FilePath);
                            if ((mfpInfo.FAXTransferSetting.CheckFolder != null && (StringUtil.GetFixedPathStringFormat(mfpInfo.FAXTransferSetting.CheckFolder.ToUpper()) == pathTmp))
                                || ((ftpPathTmp != null) && (ftpPathTmp.ToUpper() == pathTmp)))
                            {
                                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 10));
                                userControlTargetFolder1.txtFolderPath.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                                userControlTargetFolder1.txtFolderPath.Focus();
                                return false;
                            }
                        }
                    }
                    //②各転送・連携設定等の「転送先フォルダー」設定.
                    if (m_OtherFileInfoList != null)
                    {
                        foreach (OtherFileinfo otherInfo in m_OtherFileInfoList)
                        {
                            // Other features are compared the same way, but a match shows message
                            // 7 instead of 10.
                            string ftpPathTmp = StringUtil.GetFolderPath(otherInfo.SMBInfo.HostName, otherInfo.SMBInfo.FilePath);
                            if ((otherInfo.CheckFolder != null && (StringUtil.GetFixedPathStringFormat(otherInfo.CheckFolder.ToUpper()) == pathTmp))
                                || ((ftpPathTmp != null) && (ftpPathTmp.ToUpper() == pathTmp)))
                            {
                                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 7));
                                userControlTargetFolder1.txtFolderPath.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                                userControlTargetFolder1.txtFolderPath.Focus();
                                return false;
                            }
                        }
                    }

                }

                //本フォルダ登録チェック
                if (rdbLocalFolder.Checked == true)
                {

                    // A local folder must be an absolute path, per StringUtil.IsAbsolutePath.
                    if (!StringUtil.IsAbsolutePath(userControlTargetFolder1.txtFolderPath.Text))
                    {
                        MessageUtil.outErrMsg(userControlTargetFolder1.txtFolderPath, SCREEN_ID, 2);
                        return false;
                    }
                }

                else if (rdbNetworkFolder.Checked)
                {
                    //ネットワーク
                    if (!StringUtil.IsNetworkFolderPath(userControlTargetFolder1.txtFolderPath.Text.Trim()))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 8));
                        userControlTargetFolder1.txtFolderPath.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        userControlTargetFolder1.txtFolderPath.Focus();
                        return false;
                    }

                }
                else if (rdbFTP.Checked)
                {
                    //FTP
                    if (!userControlTargetFolder1.txtFolderPath.Text.Contains(m_FTPRoot) ||
                        userControlTargetFolder1.txtFolderPath.Text == m_FTPRoot)
                    {
                        DRADEVIO.SortDataModels.Message.APMessage message = msg.GetMessage(SCREEN_ID, 6);
                        // The root folder is put into the message text through string.Format.
                        message.Message = string.Format(message.Message, m_FTPRoot);

                        MessageControl.OutPutMessage(message);

                        userControlTargetFolder1.txtFolderPath.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        userControlTargetFolder1.txtFolderPath.Focus();
                        return false;
                    }

                }


                // The interval is only checked when real-time watching is off.
                if (chkbIsRealTime.Checked == false)
                {
                    //監視間隔
                    if (txtInterval.Text.Trim() == string.Empty)
                    {
                        //監視間隔未入力エラー
                        txtInterval.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        txtInterval.Focus();
                        hasErrorFlag = true;
                    }
                    else if (int.Parse(txtInterval.Text) < 1)
                    {
                        //監視間隔エラー
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));
                        txtInterval.Focus();
                        return false;
                    }
                }
            }
            else if(rdbMemoryBOX.Checked)
            {
                // In memory-box mode the interval is checked regardless of the real-time box.
                if (txtMemoryInterval.Text.Trim() == string.Empty)
                {
                    //強制監視間隔未入力エラー
                    txtMemoryInterval.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtMemoryInterval.Focus();
                    hasErrorFlag = true;
                }
                else if (int.Parse(txtMemoryInterval.Text) < 1)
                {
                    //強制監視間隔エラー
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 4));
                    txtMemoryInterval.Focus();
                    return false;
                }
                // Message 13 is shown when neither file format is selected.
                if(!rbtnPdf.Checked && !rbtnTiff.Checked)
                {
                    //ファイル形式チェック
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 13));
                    return false;
                }

            }

            // Reached only when no check returned early; any empty required interval fails here
            // with message 5.
            if (hasErrorFlag)
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 5));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 呼び出し先用設定情報取得用interface
        /// </summary>
        /// <returns></returns>
        public MFPInfo GetInfo()
        {
            // Returns the instance passed to the constructor, which btnRgst_Click changes in
            // place.
            return m_MFPinfo;
        }

        #endregion

        #region プロトコル選択時切り替え
        /// <summary>
        /// ローカルフォルダチェック状態変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbLocalFolder_CheckedChanged(object sender, EventArgs e)
        {
            //ユーザー名
            userControlTargetFolder1.txtUserName.Enabled = false;

            //パスワード
            userControlTargetFolder1.txtPassword.Enabled = false;

            //ネットワーク接続テストボタン
            userControlTargetFolder1.btnConnectionTest.Enabled = false;
        }

        /// <summary>
        /// ネットワークフォルダチェック状態変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNetworkFolder_CheckedChanged(object sender, EventArgs e)
        {
            //ユーザー名
            userControlTargetFolder1.txtUserName.Enabled = true;

            //パスワード
            userControlTargetFolder1.txtPassword.Enabled = true;

            //ネットワーク接続テストボタン
            userControlTargetFolder1.btnConnectionTest.Enabled = true;
        }

        /// <summary>
        /// FTPフォルダチェック状態変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbFTP_CheckedChanged(object sender, EventArgs e)
        {
            //アカウント
            userControlTargetFolder1.txtUserName.Enabled = false;

            //パスワード
            userControlTargetFolder1.txtPassword.Enabled = false;

            //ネットワーク接続テストボタン
            userControlTargetFolder1.btnConnectionTest.Enabled = false;
        }
        #endregion

        #region BOX情報ファイル形式取得・格納
        /// <summary>
        /// ファイル拡張子(ラジオボタン)⇒BOXDTOのフィールド(int)に書き込む
        /// </summary>
        /// <param name="rbtnPdf">PDF</param>
        /// <param name="rbtnXps">XPS</param>
        /// <param name="rbtnTiff">TIFF</param>
        private void setRbtnToBOXFileFormat(RadioButton rbtnPdf, RadioButton rbtnXps, RadioButton rbtnTiff)
        {
            //PDFラジオボタンチェック時、BOX情報格納
            if (rbtnPdf.Checked)
            {
                m_BOX0Info.BOXFileFormat = (int)FILE_FORMAT.PDF;
            }
            //XPSチェックボックスチェック時、BOX情報格納
            if (rbtnXps.Checked)
            {
                m_BOX0Info.BOXFileFormat = (int)FILE_FORMAT.XPS;
            }
            //TIFFチェックボックスチェック時、BOX情報格納
            if (rbtnTiff.Checked)
            {
                m_BOX0Info.BOXFileFormat = (int)FILE_FORMAT.TIFF;
            }
        }

        /// <summary>
        /// ファイル拡張子(ラジオボタン)⇒BOXDTOのフィールド(int)に書き込む
        /// </summary>
        private void getRbtnToBOXFileFormat()
        {
            //PDFラジオボタンチェック時、BOX情報格納
            if (rbtnPdf.Checked)
            {
                // Writes into m_BOX0Info, so callers make it non-null first; with neither radio
                // checked the previous format stays.
                m_BOX0Info.BOXFileFormat = (int)FILE_FORMAT.PDF;
            }
            //TIFFチェックボックスチェック時、BOX情報格納
            if (rbtnTiff.Checked)
            {
                m_BOX0Info.BOXFileFormat = (int)FILE_FORMAT.TIFF;
            }
        }

        /// <summary>
        ///  BOXDTOフィールドファイル拡張子(int)の値(画面⇒DBに書き込んだ際の表現方法)に従って
        ///  ファイル形式のラジオボタンの状態を変更する。
        /// </summary>
        /// <param name="boxFileFormat">ファイル拡張子(int)</param>
        private void changeBOXFileFormatRbtn(int boxFileFormat)
        {
            // Values other than TIFF and PDF leave both radios as they are.
            switch (boxFileFormat)
            {
                case (int)FILE_FORMAT.TIFF:
                    rbtnPdf.Checked = false;
                    rbtnTiff.Checked = true;
            break;
                case (int)FILE_FORMAT.PDF:
                    rbtnPdf.Checked = true;
                    rbtnTiff.Checked = false;
                    break;
                default:
                    break;

            }
        }
        #endregion


    }
}
