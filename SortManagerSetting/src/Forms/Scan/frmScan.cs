/*
 * Runs a five-step scan setup wizard for one selected MFP at a time: MFP, Use Button, rename rule,
 * sort and notice. RefreshForm switches between the steps, whether the user presses Next or Back
 * or clicks a banner radio button. At construction the shared settings held by
 * InternalDataControlSingleton are deep-copied into form-local access objects. The child controls
 * raise events, and the handlers here apply those edits to the local copies, recompute which
 * buttons and radios are enabled, and set the dirty flags that FormClosing checks. Save writes
 * every local copy to the temporary folder and can restart the service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.AP;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Notice;
using SortManagerSetting.Control;
using SortManagerSetting.UserControls.List;
using SortManagerSetting.UserControls.Detail;
using SortManagerSetting.Utility;
using SortManagerSetting.Forms.Main;
using DRADEVIO.SortManagerApSetup.DataModels;
using SortManagerSetting.Definition;

using System.Linq;


namespace SortManagerSetting.Forms.Scan
{
    /// <summary>
    /// スキャン機能登録フォーム
    /// </summary>
    public partial class frmScan : Form
    {
        #region 変数
        // 表示中の画面種別
        private EnumDisplayTypeScan type;
        // 設定変更有無
        private bool m_isUpdateSettings;
        // MFP情報変更有無
        private bool m_isUpdateMFPInfo;
        /// <summary>
        /// These form-local access objects are what every handler edits and what Save writes out.
        /// CopyDataAccess fills them with deep copies of the singleton's settings, so edits stay
        /// away from the shared data until a save.
        /// </summary>
        private APDataAccess apAccess = new APDataAccess();
        private PanelControlDataAccess panelAccess = new PanelControlDataAccess();
        private SortDataAccess sortAccess = new SortDataAccess();
        private NoticeDataAccess noticeAccess = new NoticeDataAccess();
        // 検索設定
        private MFPSearchSetting mfpSearchSetting = new MFPSearchSetting();
        // リソースデータアクセス
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        // メッセージ管理
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        // Use Button名称変更履歴（Key:変更前, Value:変更後）
        private List<KeyValuePair<string,string>> useButtonNameChangeList = new List<KeyValuePair<string,string>>();
        #endregion

        #region 初期表示
        /// <summary>
        /// メイン画面表示
        /// </summary>
        public frmScan()
        {
            // Must run first, because every line below reaches into child controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Fixes the list, register and rename controls to their Basic variants before any data
            // is loaded into them. These match what InitializeComponent already assigns.
            userControlMFPList1.Type = EnumCheckFolderType.Basic;
            userControlMFPRegister1.Type = EnumCheckFolderType.Basic;
            userControlRenameRuleRegister1.Type = EnumRenameType.Basic;

            Icon = Properties.Resources.start;
            // Has to come before the reads below: apAccess and panelAccess only hold the shared
            // settings once CopyDataAccess has replaced their contents with deep copies.
            CopyDataAccess();

            // アプリケーションが未定義(空文字)の場合はマシン名を設定する
            string applicationName = apAccess.GetAPInfo(ConstDefinitions.APID).APName;
            // A null or empty stored name falls back to the machine's DNS host name. Only the text
            // box gets that value here; apAccess changes only when ApplicationNameUpdateEvent
            // fires.
            userControlMFPRegister1.txtApplicationName.Text = string.IsNullOrEmpty(applicationName) ? System.Net.Dns.GetHostName() : applicationName;

            // The MFP list and the MFP register control each get the MFP list from the local panel
            // copy. The register control also gets the search settings and the access object
            // itself, so its edits act on this form's copy and not on the shared one.
            this.userControlMFPList1.SetMFPInfoList(this.panelAccess.GetMFPList());
            this.userControlMFPRegister1.SetMFPInfoList(this.panelAccess.GetMFPList());
            this.userControlMFPRegister1.SetSearchSetting(this.panelAccess.PanelSetting.SearchSetting);
            this.userControlMFPRegister1.SetMFPSearchSetting(this.mfpSearchSetting);
            this.userControlMFPRegister1.SetPanelControlDataAccess(this.panelAccess);
        }

        #region frmScan_Load
        /// <summary>
        /// frmScan_Load
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void frmScan_Load(object sender, EventArgs e)
        {
            //rdbの透過背景対応
            this.rdbMPF.Parent = pictureBox1;
            // Every banner control is moved into pictureBox1 so that its transparent background
            // shows the banner image. The controls then share pictureBox1 as their parent, which
            // puts the five radio buttons in one group: checking one unchecks the rest and raises
            // their CheckedChanged handlers.
            this.rdbUseButton.Parent = pictureBox1;
            this.lblSortingExpertPC.Parent = pictureBox1;
            this.pictureBox2.Parent = pictureBox1;
            this.rdbRename.Parent = pictureBox1;
            this.rdbSort.Parent = pictureBox1;
            this.rdbNotice.Parent = pictureBox1;
            this.btnClose.Parent = pictureBox1;
            this.pictureBox3.Parent = pictureBox1;
            this.pictureBox4.Parent = pictureBox1;

            // Keeps the left list panel of the split container at least 150 pixels wide when the
            // user drags the splitter.
            this.splitContainer1.Panel1MinSize = 150;
            // The form always opens on the MFP step. Until an MFP is selected,
            // IsNextButtonEnabledOnMFP returns false, so Next starts out disabled.
            RefreshForm(EnumDisplayTypeScan.MFP);
            // Runs after RefreshForm. Neither method writes a label that the other also sets, so
            // their order does not overwrite any text.
            InitStrings();
        }
        #endregion

        #region UIStrings
        /// <summary>
        /// UIStrings
        /// 文字列初期化
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void InitStrings()
        {
            // 画面
            this.Text = rm.GetString("STR20_FRM_1");
            // ボタン
            this.btnClose.Text = rm.GetString("STR20_BTN_1") /* 閉じる */;
            this.btnNext.Text = rm.GetString("STR20_BTN_10") /* 次へ > */;
            this.btnBack.Text = rm.GetString("STR21_BTN_10") /* < 前へ */;
            this.btnSave.Text = rm.GetString("STR26_BTN_6") /* 上書き保存 */;
            // ラジオボタン
            this.rdbMPF.Text = rm.GetString("STR20_RDB_1") /* MFP登録 */;
            this.rdbUseButton.Text = rm.GetString("STR20_RDB_2") /* Use Button登録 */;
            this.rdbRename.Text = rm.GetString("STR20_RDB_3") /* ファイル名変更ルール */;
            this.rdbSort.Text = rm.GetString("STR20_RDB_4") /* スキャン受信分類 */;
            this.rdbNotice.Text = rm.GetString("STR20_RDB_5") /* Use Button通知 */;
            // ユーザーコントロール
            this.userControlMFPList1.InitStrings();
            // Each child control loads its own localized strings, so new text inside a control
            // belongs in that control's InitStrings.
            this.userControlUseButtonList1.InitStrings();
            this.userControlSortByMFP1.InitStrings();
            this.userControlNoticeByFolder1.InitStrings();
            this.userControlMFPRegister1.InitStrings();
            this.userControlUseButtonRegister1.InitStrings();
            this.userControlRenameRuleRegister1.InitStrings();
            this.userControlSortRegister1.InitStrings();
            this.userControlNoticeRegister1.InitStrings();
            // label
            this.lblSortingExpertPC.Text = rm.GetString("STR20_LBL_1") /* ソーティングエキスパートPC機にて事前に取得したMFP情報から選択して登録できます。 */;
            // These captions are set after the children's InitStrings calls, which makes the
            // form-specific text the last value written to these labels.
            this.userControlMFPRegister1.lblCaption.Text = rm.GetString("STR20_LBL_2") /* 新規登録MFP情報 */;
            this.userControlRenameRuleRegister1.lblCaption.Text = rm.GetString("STR22_LBL_2") /* ファイル名：[ パターン2 ] */;
        }
        #endregion
        #endregion

        /// <summary>
        /// Display種別に応じた画面に切り替えます。
        /// </summary>
        /// <param name="displayType">EnumDisplayTypeScan</param>
        /// <returns>void</returns>
        private void RefreshForm(EnumDisplayTypeScan displayType)
        {
            // The current step is stored before anything else. btnNext_Click and btnBack_Click
            // read it to decide which step comes next or before.
            this.type = displayType;
            // Radio availability is recomputed on every step switch, so the banner always reflects
            // the current data and not the state when the form opened.
            ChangeRadioButtonEnabled();

            // Each case makes one left-panel list and one right-panel register control visible,
            // and shows Next, Back and Save to suit the step. In Sort and Notice, a
            // ScanSortDisplay value other than 0 or 2 leaves the visibility of the Use Button list
            // and of the per-MFP or per-folder list as it was.
            switch (type)
            {
                case EnumDisplayTypeScan.MFP:
                    this.userControlMFPList1.Visible = true;
                    this.userControlUseButtonList1.Visible = false;
                    this.userControlSortByMFP1.Visible = false;
                    this.userControlNoticeByFolder1.Visible = false;
                    this.userControlMFPRegister1.Visible = true;
                    this.userControlUseButtonRegister1.Visible = false;
                    this.userControlRenameRuleRegister1.Visible = false;
                    this.userControlSortRegister1.Visible = false;
                    this.userControlNoticeRegister1.Visible = false;
                    this.btnNext.Visible = true;
                    this.btnBack.Visible = false;
                    this.btnSave.Visible = false;
                    // Checking the radio fires its CheckedChanged handler, which applies the
                    // highlight colour. Unchecking the previous radio resets that one's colour.
                    this.rdbMPF.Checked = true;
                    // On this step Next needs a selected MFP with a non-empty name and IP address
                    // and a ColorType other than -1.
                    this.btnNext.Enabled = IsNextButtonEnabledOnMFP();
                    break;

                case EnumDisplayTypeScan.UseButton:
                    this.userControlMFPList1.Visible = false;
                    this.userControlUseButtonList1.Visible = true;
                    // One Use Button list control serves the UseButton, Rename, Sort and Notice
                    // steps. RefreshControl tells it which step's columns and data to render.
                    this.userControlUseButtonList1.RefreshControl(EnumDisplayTypeScan.UseButton);
                    this.userControlSortByMFP1.Visible = false;
                    this.userControlNoticeByFolder1.Visible = false;
                    this.userControlMFPRegister1.Visible = false;
                    this.userControlUseButtonRegister1.Visible = true;
                    this.userControlRenameRuleRegister1.Visible = false;
                    this.userControlSortRegister1.Visible = false;
                    this.userControlNoticeRegister1.Visible = false;
                    this.btnNext.Visible = true;
                    this.btnBack.Visible = true;
                    this.btnSave.Visible = false;
                    this.rdbUseButton.Checked = true;
                    this.btnNext.Enabled = IsNextButtonEnabledOnUseButton();
                    break;

                case EnumDisplayTypeScan.Rename:
                    this.userControlMFPList1.Visible = false;
                    this.userControlUseButtonList1.Visible = true;
                    this.userControlUseButtonList1.RefreshControl(EnumDisplayTypeScan.Rename);
                    this.userControlSortByMFP1.Visible = false;
                    this.userControlNoticeByFolder1.Visible = false;
                    this.userControlMFPRegister1.Visible = false;
                    this.userControlUseButtonRegister1.Visible = false;
                    this.userControlRenameRuleRegister1.Visible = true;
                    this.userControlSortRegister1.Visible = false;
                    this.userControlNoticeRegister1.Visible = false;
                    this.btnNext.Visible = true;
                    this.btnBack.Visible = true;
                    this.btnSave.Visible = false;
                    this.rdbRename.Checked = true;
                    this.btnNext.Enabled = IsNextButtonEnabledOnRename();
                    break;

                case EnumDisplayTypeScan.Sort:
                    this.userControlMFPList1.Visible = false;

                    // The layout depends on ScanSortDisplay in the singleton's sort data, not in
                    // the local copy. A value of 0 assigns sorting per MFP through
                    // userControlSortByMFP1, and 2 assigns it per Use Button through the shared
                    // list.
                    if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
                    {
                        this.userControlUseButtonList1.Visible = false;
                        this.userControlSortByMFP1.Visible = true;
                        this.userControlSortRegister1.lblCaption.Text = rm.GetString("STR23_LBL_5") /* 選択MFPの分類情報 */;
                    }
                    else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
                    {
                        this.userControlUseButtonList1.Visible = true;
                        this.userControlUseButtonList1.RefreshControl(EnumDisplayTypeScan.Sort);
                        this.userControlSortByMFP1.Visible = false;
                        this.userControlSortRegister1.lblCaption.Text = rm.GetString("STR24_LBL_2") /* 選択Use Buttonの分類情報 */;
                    }
                    this.userControlNoticeByFolder1.Visible = false;
                    this.userControlMFPRegister1.Visible = false;
                    this.userControlUseButtonRegister1.Visible = false;
                    this.userControlRenameRuleRegister1.Visible = false;
                    this.userControlSortRegister1.Visible = true;
                    this.userControlNoticeRegister1.Visible = false;
                    this.btnNext.Visible = true;
                    this.btnBack.Visible = true;
                    this.btnSave.Visible = false;
                    this.rdbSort.Checked = true;
                    this.btnNext.Enabled = IsNextButtonEnabledOnSort();
                    break;

                case EnumDisplayTypeScan.Notice:
                    this.userControlMFPList1.Visible = false;

                    if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
                    {
                        this.userControlUseButtonList1.Visible = false;
                        this.userControlNoticeByFolder1.Visible = true;
                        this.userControlNoticeRegister1.lblCaption.Text = rm.GetString("STR25_LBL_4") /* Use Button通知設定の詳細 */;
                        // In per-MFP mode the notice list is edited in userControlNoticeByFolder1,
                        // whose ListRowsExistEvent stores it, so the register's Add and Undo
                        // buttons are hidden.
                        this.userControlNoticeRegister1.btnAdd.Visible = false;
                        this.userControlNoticeRegister1.btnUndo.Visible = false;
                    }
                    else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
                    {
                        this.userControlUseButtonList1.Visible = true;
                        this.userControlUseButtonList1.RefreshControl(EnumDisplayTypeScan.Notice);
                        this.userControlNoticeByFolder1.Visible = false;
                        this.userControlNoticeRegister1.lblCaption.Text = rm.GetString("STR26_LBL_2") /* 選択Use Buttonの通知設定 */;
                        this.userControlNoticeRegister1.btnAdd.Visible = true;
                        this.userControlNoticeRegister1.btnUndo.Visible = true;
                    }
                    this.userControlSortByMFP1.Visible = false;
                    this.userControlMFPRegister1.Visible = false;
                    this.userControlUseButtonRegister1.Visible = false;
                    this.userControlRenameRuleRegister1.Visible = false;
                    this.userControlSortRegister1.Visible = false;
                    this.userControlNoticeRegister1.Visible = true;
                    // Notice is the last step, so Next is hidden and Save takes its place.
                    this.btnNext.Visible = false;
                    this.btnBack.Visible = true;
                    this.btnSave.Visible = true;
                    this.btnSave.Enabled = false;
                    this.rdbNotice.Checked = true;
                    // Save on this step is gated by the same notice check that CanSave applies
                    // before a close-time save.
                    this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

                    break;
            }
        }

        #region rdbChngEnabled
        /// <summary>
        /// rdbChngEnabled
        /// ラジオボタンを制制御したら、呼出します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void ChangeRadioButtonEnabled()
        {
            // Each radio needs all earlier steps to be complete. Use Button needs a valid MFP;
            // Rename needs registered buttons; Sort also needs the rename check; Notice needs all
            // three. For example, buttons registered with renaming on but no rule set leaves
            // Rename enabled and both Sort and Notice disabled. rdbMPF is never disabled here.
            this.rdbUseButton.Enabled = IsNextButtonEnabledOnMFP();
            this.rdbRename.Enabled    = IsNextButtonEnabledOnUseButton();
            this.rdbSort.Enabled      = IsNextButtonEnabledOnUseButton() && IsNextButtonEnabledOnRename();
            this.rdbNotice.Enabled    = IsNextButtonEnabledOnUseButton() && IsNextButtonEnabledOnRename() && IsNextButtonEnabledOnSort();
        }
        #endregion

        #region 次へボタン表示の制御
        /// <summary>
        /// IsNextButtonEnabledOnMFP
        /// MFP画面にて次へボタンの表示を制御します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>true...次へボタン表示　false...次へボタン非表示</returns>
        private bool IsNextButtonEnabledOnMFP()
        {
            // Returns null when no row is selected, which disables Next.
            MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();

            if (selectedMFPInfo == null)
            {
                return false;
            }
            else
            {
                // All three conditions must hold. An MFP with a name and IP but ColorType -1 still
                // keeps Next disabled.
                return !String.IsNullOrEmpty(selectedMFPInfo.MFPName)
                    && !String.IsNullOrEmpty(selectedMFPInfo.IPAddress)
                    && (selectedMFPInfo.ColorType != -1);
            }
        }

        /// <summary>
        /// IsNextButtonEnabledOnUseButton
        /// Use Button画面にて次へボタンの表示を制御します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>true...次へボタン表示　false...次へボタン非表示</returns>
        private bool IsNextButtonEnabledOnUseButton()
        {
            // Only the first RegistrationInfo is checked. The && chain short-circuits, so each
            // later call runs only after the null and count checks before it have passed. The
            // result is true only when that first registration holds at least one button name.
            return (this.userControlUseButtonList1.GetMFPInfo() != null
                 && this.userControlUseButtonList1.GetMFPInfo().RegistrationList != null
                 && this.userControlUseButtonList1.GetMFPInfo().RegistrationList.Count > 0
                 && this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList != null
                 && this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList.Count != 0);
        }

        /// <summary>
        /// IsNextButtonEnabledOnRename
        /// ファイル名変更ルール画面にて次へボタンの表示を制御します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>true...次へボタン表示　false...次へボタン非表示</returns>
        private bool IsNextButtonEnabledOnRename()
        {
            // This is the same guard as the Use Button step: with no registered buttons, the
            // rename step can never pass.
            if (this.userControlUseButtonList1.GetMFPInfo() == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList.Count == 0
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList.Count == 0)
            {
                return false;
            }

            // When renaming is switched off, the step passes even though no button has a rule.
            if (this.userControlRenameRuleRegister1.chkEnabled.Checked == false)
            {
                return true;
            }

            // Use Buttonに紐づけするファイル名変更ルールが1件でも存在すれば次の分類情報の登録画面へ進める
            return this.userControlUseButtonList1.IsAnyRenameRuleSet();
        }

        /// <summary>
        /// IsNextButtonEnabledOnSort
        /// スキャン受信分類画面にて次へボタンの表示を制御します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>true...次へボタン表示　false...次へボタン非表示</returns>
        private bool IsNextButtonEnabledOnSort()
        {
            if (this.userControlUseButtonList1.GetMFPInfo() == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList.Count == 0
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList.Count == 0)
            {
                return false;
            }

            // Per-MFP mode needs a non-empty SortInfoID on the selected MFP's ScanSortInfo.
            // SelectScanSortInfo appends an empty entry when none exists, so just evaluating this
            // check can grow the local ScanSortList.
            if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
            {
                return !String.IsNullOrEmpty(SelectScanSortInfo(this.userControlMFPList1.GetSelectedMFPInfo().DeviceID).SortInfoID);
            }
            else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                // Per-Use-Button mode, unlike the rename step, asks the list whether every button
                // has sort info, not just one.
                return this.userControlUseButtonList1.IsEverySortInfoSet();
            }
            else
            {
                // Any other ScanSortDisplay value fails the sort step, so both the Notice radio
                // and a close-time save stay blocked.
                return false;
            }
        }

        /// <summary>
        /// IsSaveButtonEnabledOnNotice
        /// Use Button通知画面にて保存ボタンの表示を制御します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>true...保存ボタン表示　false...保存ボタン非表示</returns>
        private bool IsSaveButtonEnabledOnNotice()
        {
            if (this.userControlUseButtonList1.GetMFPInfo() == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList.Count == 0
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList == null
             || this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList.Count == 0)
            {
                return false;
            }

            // Use Button通知を行わない場合は次の処理に進める
            if (this.userControlNoticeRegister1.chkEnabled.Checked == false)
            {
                return true;
            }

            if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
            {
                // In per-MFP mode the step passes once the folder control's ScanSortInfo holds at
                // least one notice entry.
                return (userControlNoticeByFolder1.GetScanSortInfo().NoticeList.Count != 0);
            }
            else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                // Use Button通知設定
                return this.userControlUseButtonList1.IsAnyNoticeInfoSet();
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// CanSave
        /// 保存可能かを判定します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>null...保存可能　それ以外...保存できない理由のメッセージ</returns>
        private APMessage CanSave()
        {
            // Walks the steps in wizard order and returns the message for the first one that
            // fails, or null when saving may go ahead.
            MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();

            if (selectedMFPInfo == null)
            {
                // With no MFP selected there is nothing to check, so the save counts as allowed.
                return null;
            }

            // An unset colour type blocks the save before any other check runs.
            if (selectedMFPInfo.ColorType == -1)
            {
                return msg.GetMessage("102", 26);
            }

            // Each later check requires the earlier steps to pass. If no Use Buttons are
            // registered, IsNextButtonEnabledOnUseButton is false, every remaining check is
            // skipped, and null is returned, so an MFP without buttons can still be saved.
            if (IsNextButtonEnabledOnUseButton() && !IsNextButtonEnabledOnRename())
            {
                return msg.GetMessage("102", 28);
            }

            if (IsNextButtonEnabledOnUseButton() && IsNextButtonEnabledOnRename() && !IsNextButtonEnabledOnSort())
            {
                return msg.GetMessage("102", 29);
            }

            // Only reached with buttons, rename and sort all complete; the remaining blocker is an
            // incomplete notice step.
            if (IsNextButtonEnabledOnUseButton() && IsNextButtonEnabledOnRename() && IsNextButtonEnabledOnSort() && !IsSaveButtonEnabledOnNotice())
            {
                return msg.GetMessage("102", 30);
            }

            return null;
        }

        /// <summary>
        /// 次へボタンクリックイベント
        /// 次のエリアを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // MFP登録
            if (this.type == EnumDisplayTypeScan.MFP)
            {
                // Moves forward by one step. There is no branch for Notice, because btnNext is
                // hidden on that step.
                RefreshForm(EnumDisplayTypeScan.UseButton);
            }
            // Use Button登録
            else if (this.type == EnumDisplayTypeScan.UseButton)
            {
                RefreshForm(EnumDisplayTypeScan.Rename);
            }
            // ファイル名変更ルール
            else if (this.type == EnumDisplayTypeScan.Rename)
            {
                RefreshForm(EnumDisplayTypeScan.Sort);
            }
            // スキャン受信分類
            else if (this.type == EnumDisplayTypeScan.Sort)
            {
                RefreshForm(EnumDisplayTypeScan.Notice);
            }
        }

        /// <summary>
        /// 戻るボタンクリックイベント
        /// 前ののエリアに戻ります。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Moves back by one step. MFP has no branch, because btnBack is hidden there.
            if (this.type == EnumDisplayTypeScan.UseButton)
            {
                RefreshForm(EnumDisplayTypeScan.MFP);
            }
            else if (this.type == EnumDisplayTypeScan.Rename)
            {
                RefreshForm(EnumDisplayTypeScan.UseButton);
            }
            else if (this.type == EnumDisplayTypeScan.Sort)
            {
                RefreshForm(EnumDisplayTypeScan.Rename);
            }
            else if (this.type == EnumDisplayTypeScan.Notice)
            {
                RefreshForm(EnumDisplayTypeScan.Sort);
            }
        }

        #region リンクボタンのイベント
        /// <summary>
        /// リンクボタンMFPクリックイベント
        /// MFP登録エリアを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbMPF_Click(object sender, EventArgs e)
        {
            // Radio clicks jump straight to a step. A radio disabled by ChangeRadioButtonEnabled
            // cannot be clicked, so that method is the only gate on skipping ahead.
            RefreshForm(EnumDisplayTypeScan.MFP);
        }

        /// <summary>
        /// リンクボタンUseButtonクリックイベント
        /// Use Button登録エリアを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbUseButton_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeScan.UseButton);
        }

        /// <summary>
        /// リンクボタンRenameクリックイベント
        /// ファイル名変更設定エリアを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbRename_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeScan.Rename);
        }

        /// <summary>
        /// リンクボタンSortクリックイベント
        /// 分類設定エリアを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSort_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeScan.Sort);
        }

        /// <summary>
        /// リンクボタンNoticeクリックイベント
        /// 通知設定エリアを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNotice_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeScan.Notice);
        }
        #endregion

        /// <summary>
        /// btnClose_Click
        /// 画面を閉じます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// btnSave_Click
        /// 保存ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form must be shown with a frmMain as Owner: a null owner makes this call throw,
            // and another owner type makes the cast throw. Without an attested license the save is
            // abandoned silently.
            if (!((frmMain)Owner).IsLicenseAttested())
            {
                return;
            }

            // Asks for confirmation, and only a Yes answer saves.
            System.Windows.Forms.DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("25", 3));

            if (result == DialogResult.Yes)
            {
                // Save(true) restarts the service only when every write succeeds. The dirty flags
                // are cleared only on success, so after a failure a close still prompts.
                if (Save(true))
                {
                    m_isUpdateSettings = false;
                    m_isUpdateMFPInfo = false;
                    userControlMFPList1.SetUpdateSortSettings(false);
                }
                else
                {
                    MessageControl.OutPutMessage(msg.GetMessage("25", 4));
                }

            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// frmScan_FormClosing
        /// 終了ボタン押下時の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">FormClosingEventArgs</param>
        /// <returns>void</returns>
        private void frmScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing prompts only after edits. Each handler sets one of these flags, and they are
            // cleared by a successful save or, for m_isUpdateSettings, by selecting another MFP.
            if (m_isUpdateSettings
             || m_isUpdateMFPInfo)
            {
                // The save prompt is offered only when CanSave finds no blocking step and the
                // owner reports the license as available. Otherwise the else branch asks whether
                // to close without saving.
                if ((CanSave() == null) 
                    && (((frmMain)this.Owner).IsLicenseAvaliable())
                    )
                {
                    // This prompt has three outcomes: Yes saves and closes, No closes without
                    // saving, and Cancel keeps the form open.
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("20", 20));

                    if (result == DialogResult.Yes)
                    {
                        // A failed save shows an error and cancels the close, so the unsaved edits
                        // remain on screen.
                        if (Save(true) == false)
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("20", 19));
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // The edits cannot be saved from here. Answering No keeps the form open; any
                    // other answer lets it close and discards the local copies.
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("20", 21));

                    if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// リンクバーMFP設定ボタン制御時イベント
        /// 背景色を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbMPF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbMPF.Checked)
            {
                // A checked radio gets the highlight colour. Each of the five CheckedChanged
                // handlers does the same for its own button.
                this.rdbMPF.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                // Clearing BackColor and turning UseVisualStyleBackColor back on returns the
                // unchecked button to its default themed look.
                this.rdbMPF.BackColor = System.Drawing.Color.Empty;
                this.rdbMPF.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// リンクバーUseButton設定ボタン制御時イベント
        /// 背景色を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbUseButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbUseButton.Checked)
            {
                this.rdbUseButton.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbUseButton.BackColor = System.Drawing.Color.Empty;
                this.rdbUseButton.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// リンクバーRename設定ボタン制御時イベント
        /// 背景色を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbRename_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbRename.Checked)
            {
                this.rdbRename.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbRename.BackColor = System.Drawing.Color.Empty;
                this.rdbRename.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// リンクバーSort設定ボタン制御時イベント
        /// 背景色を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbSort.Checked)
            {
                this.rdbSort.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbSort.BackColor = System.Drawing.Color.Empty;
                this.rdbSort.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// リンクバーNotice設定ボタン制御時イベント
        /// 背景色を制御します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNotice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbNotice.Checked)
            {
                this.rdbNotice.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbNotice.BackColor = System.Drawing.Color.Empty;
                this.rdbNotice.UseVisualStyleBackColor = true;
            }
        }

        #region MFP一覧のイベント
        /// <summary>
        /// userControlMFPList1_MfpSelectEvent
        /// MFP一覧にて選択中のエリア変更した時のイベントを制御します。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MfpEventArgs</param>
        /// <returns>void</returns>
        private void userControlMFPList1_MfpSelectEvent(object sender, MfpEventArgs e)
        {
            // Reloads the local copies from the singleton before anything is handed to the
            // controls. Unsaved Use Button, rename, sort and notice edits for the previously
            // selected MFP are discarded, while the MFP list itself is kept.
            CopyDataAccessForMFPSelectionChanged();

            // Use Buttonのデータセット
            this.userControlUseButtonList1.SetUseButtonList(this.panelAccess.PanelSetting.UseButtonList);
            // The lists are pushed to the controls before SetMFPInfo, so each control already
            // holds the current buttons, rules, sorts and notices when the selected MFP arrives.
            this.userControlUseButtonRegister1.SetUseButtonList(this.panelAccess.PanelSetting.UseButtonList);

            // リネームのデータセット
            this.userControlUseButtonList1.SetRenameList(this.sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameList(this.sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameRelationList(this.sortAccess.ReNameSetting.RenameRelationList);

            // ソートのデータセット
            this.userControlUseButtonList1.SetSortList(this.sortAccess.SortSetting.SortList);
            this.userControlSortRegister1.SetSortList(this.sortAccess.SortSetting.SortList);

            if (e.Info != null)
            {
                // SelectScanSortInfo creates an entry for a device that has none yet, so selecting
                // a new MFP adds an empty ScanSortInfo. DeleteIncompleteScanSortInfo removes it at
                // save time if no sort is assigned.
                this.userControlSortByMFP1.SetSortData(this.sortAccess.SelectSortInfo(SelectScanSortInfo(e.Info.DeviceID).SortInfoID));
                this.userControlNoticeByFolder1.SetSortInfo(this.sortAccess.SelectSortInfo(SelectScanSortInfo(e.Info.DeviceID).SortInfoID));
            }

            // 通知のデータセット
            this.userControlUseButtonList1.SetNoticeList(this.noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeInfoList(this.noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeGroupList(this.noticeAccess.NoticeSetting.NoticeGroupList);
            this.userControlNoticeByFolder1.SetNoticeFolderSettingList(this.noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeByFolder1.SetNoticeGroupInfoList(this.noticeAccess.NoticeSetting.NoticeGroupList);

            if (e.Info != null)
            {
                this.userControlNoticeByFolder1.SetScanSortInfo(SelectScanSortInfo(e.Info.DeviceID));
            }

            // MFP情報のデータセット
            this.userControlUseButtonList1.SetMFPInfo(e.Info);
            this.userControlSortByMFP1.SetMFPData(e.Info);
            this.userControlNoticeByFolder1.SetMFPInfo(e.Info);
            this.userControlMFPRegister1.SetMFPInfo(e.Info);

            // Use Button登録の学習機能
            if (e.Info != null)
            {
                // The MFP's stored learning flag is restored into the checkbox. Save writes it
                // back from the same checkbox.
                this.userControlUseButtonRegister1.chkStudy.Checked = e.Info.IsStudyFunction;
            }

            // ファイル名ルールの状態をセット
            if (e.Info != null)
            {
                // The rename and notice switches are restored from the MFP's ScanSetting. Save
                // writes them back, and the rename and notice gating checks read them.
                userControlRenameRuleRegister1.chkEnabled.Checked = e.Info.ScanSetting.IsRenameEnable;
                userControlNoticeRegister1.chkEnabled.Checked = e.Info.ScanSetting.IsNoticeEnable;
            }

            // Next and the radios are recomputed from the freshly loaded data.
            this.btnNext.Enabled = IsNextButtonEnabledOnMFP();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();
            // The sort flag and m_isUpdateSettings are cleared after the checkbox assignments
            // above, so change handlers those assignments trigger do not leave the form marked as
            // edited. m_isUpdateMFPInfo is left alone, so earlier MFP list edits still count as
            // unsaved.
            userControlMFPList1.SetUpdateSortSettings(false);
            this.m_isUpdateSettings = false;
            // Gives each register control the other side's data: the MFP register gets the current
            // buttons, and the Use Button register gets the full MFP list.
            this.userControlMFPRegister1.UseButtonList = this.userControlUseButtonList1.GetUseButtonList();
            this.userControlUseButtonRegister1.MFPInfoList = this.userControlMFPList1.GetMFPInfoList();
        }
        #endregion

        #region MFP登録のイベント
        /// <summary>
        /// userControlMFPRegister1_SaveEvent
        /// MFP登録エリアで保存ボタンを押下したときの制御のイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>true：保存成功　false：保存失敗</returns>
        private bool userControlMFPRegister1_SaveEvent(object sender, EventArgs e)
        {
            // Saves and restarts the service. Only the MFP list's sort flag is cleared on success;
            // the form's own dirty flags are not touched here.
            bool result = Save(true);
            if (result)
            {
                userControlMFPList1.SetUpdateSortSettings(false);
            }
            return result;
        }

        /// <summary>
        /// userControlMFPRegister1_SaveEventWithoutRestart
        /// MFP登録エリアで適用ボタンを押下したときの制御のイベント
        /// サービスの再起動は行わない
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>true：保存成功　false：保存失敗</returns>
        private bool userControlMFPRegister1_SaveEventWithoutRestart(object sender, EventArgs e)
        {
            // Same as SaveEvent, but passes false, so the service is not restarted even when every
            // write succeeds.
            bool result = Save(false);
            if (result)
            {
                userControlMFPList1.SetUpdateSortSettings(false);
            }
            return result;
        }

        /// <summary>
        /// userControlMFPRegister1_CanSaveEvent
        /// 保存可否確認イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>null：保存可能　それ以外：保存できない理由のメッセージ</returns>
        private APMessage userControlMFPRegister1_CanSaveEvent(object sender, EventArgs e)
        {
            return CanSave();
        }

        /// <summary>
        /// userControlMFPRegister1_IsSortSet
        /// 分類情報が紐づけされているかを判定するイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">IsSortSetEventArgs</param>
        /// <returns>true：分類情報設定済み　false：分類情報未設定</returns>
        private bool userControlMFPRegister1_IsSortSet(object sender, IsSortSetEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// userControlMFPRegister1_MFPInfoListUpdateEvent
        /// MFP情報を更新するイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MFPinfoListEventArgs</param>
        /// <returns>void</returns>
        private void userControlMFPRegister1_MFPInfoListUpdateEvent(object sender, MFPinfoListEventArgs e)
        {
            // newIndex stays 0 when no updated device is found, which makes row 0 the row selected
            // below.
            int newIndex = 0;

            string selectedMFPID = null;
            MFPInfo selectedMFPInfo = null;

            // Finds the last position in InfoList whose DeviceID appears in UpdateList. For
            // InfoList [A, B, C] and UpdateList [C, A], i=0 matches A, then i=2 matches C, so
            // newIndex=2 and C is the selected MFP.
            for (int i = 0; i < e.InfoList.Count; i++)
            {
                foreach (string updateMFPID in e.UpdateList)
                {
                    if (e.InfoList[i].DeviceID == updateMFPID)
                    {
                        newIndex = i;
                        selectedMFPID = updateMFPID;
                        selectedMFPInfo = e.InfoList[i];
                    }
                }
            }

            // The device to compare is the deleted MFP when one was deleted, otherwise the MFP
            // selected before the update, or null if nothing was selected.
            string selectedDeviceID = null;

            // Taking the deleted MFP here means a deletion never equals an updated device, so a
            // deletion always goes through the normal selection path below.
            if (e.DeletedMFPInfo != null)
            {
                selectedDeviceID = e.DeletedMFPInfo.DeviceID;
            }
            else
            {
                MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();
                if (info != null)
                {
                    selectedDeviceID = info.DeviceID;
                }
            }

            // The selection handler is switched off while the list is replaced, and each branch
            // below switches it back on.
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(false);
            // The new list replaces the MFP list in the local panel copy, which is what Save
            // writes.
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);
            // With no MFPs left, the register control is cleared and no row is selected.
            if (e.InfoList.Count == 0)
            {
                this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                this.userControlMFPRegister1.SetMFPInfo(null);
            }
            else
            {
                // When the edited MFP is the one already selected, its row is reselected with the
                // handler still off. The controls receive the updated info directly, so unsaved
                // step edits for that MFP survive. Two null IDs also compare equal here, which
                // sends null info to the controls.
                if (selectedDeviceID == selectedMFPID)
                {
                    this.userControlMFPList1.lstMFP.Rows[newIndex].Selected = true;

                    this.userControlMFPRegister1.SetMFPInfo(selectedMFPInfo);
                    this.userControlUseButtonList1.SetMFPInfo(selectedMFPInfo);
                    this.userControlSortByMFP1.SetMFPData(selectedMFPInfo);
                    this.userControlNoticeByFolder1.SetMFPInfo(selectedMFPInfo);
                    this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                }
                else
                {
                    // The handler is switched back on first, so the selection below runs the full
                    // MfpSelectEvent reload.
                    this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);


                    // Selecting an already-selected row raises no change, so the event is raised
                    // explicitly to force the reload.
                    if (this.userControlMFPList1.lstMFP.Rows[newIndex].Selected)
                    {
                        this.userControlMFPList1.RaiseSelectedEvent();
                    }
                    else
                    {
                        this.userControlMFPList1.lstMFP.Rows[newIndex].Selected = true;
                    }

                    // ファイル名ルール、Use Button通知の状態をセット
                    if (selectedMFPInfo != null)
                    {
                        // Applied after the selection reload, so the switches show the updated
                        // MFP's values instead of the ones the reload restored.
                        userControlRenameRuleRegister1.chkEnabled.Checked = selectedMFPInfo.ScanSetting.IsRenameEnable;
                        userControlNoticeRegister1.chkEnabled.Checked = selectedMFPInfo.ScanSetting.IsNoticeEnable;
                    }
                }

                // Runs in both branches so the Next button and radios match the new selection.
                this.btnNext.Enabled = IsNextButtonEnabledOnMFP();

                // ラジオボタンを制御
                ChangeRadioButtonEnabled();
            }

            // Drops sort, box and FAX entries for devices no longer in the list, then marks the
            // MFP list as changed so FormClosing prompts.
            DeleteFreeSortInfo();
            m_isUpdateMFPInfo = true;
        }

        /// <summary>
        /// userControlMFPRegister1_MFPInfoListCopyEvent
        /// MFP情報をコピーするイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MFPinfoListCopyEventArgs</param>
        /// <returns>void</returns>
        private void userControlMFPRegister1_MFPInfoListCopyEvent(object sender, MFPinfoListCopyEventArgs e)
        {
            //　コピー対象のMFPに設定をコピー
            // ※コピー先が、「MFPID、IPアドレス、BOXNo」等のKeyとなる情報は、コピーしない仕様
            e.UpdateMFPInfo.MFPSpecKey = e.OriginalMFPInfo.MFPSpecKey;
            // Only spec and FAX-receiver data are taken from the source MFP. Identity fields such
            // as device ID, IP address and box number stay those of the target.
            e.UpdateMFPInfo.FAXReceiverList = e.OriginalMFPInfo.FAXReceiverList;
            // ※登録/参照でどの設定が対象になるか分からないので、全部コピーする。
            foreach (ScanSortInfo scanSortInfo in this.sortAccess.ScanSortSetting.ScanSortList)
            {
                // The scan sort source is the MFP currently selected in the list, not
                // e.OriginalMFPInfo. Only the first matching entry is copied.
                if (scanSortInfo.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID)
                {
                    ScanSortInfo newInfo = new ScanSortInfo();
                    newInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                    newInfo.SortInfoID = scanSortInfo.SortInfoID;

                    // Use Button通知
                    newInfo.NoticeList = scanSortInfo.NoticeList;

                    // The new ScanSortInfo gets the source's SortInfoID and shares its NoticeList
                    // object; the list is not copied.
                    this.sortAccess.ScanSortSetting.ScanSortList.Add(newInfo);
                    break;
                }
            }

            // FAXの分類設定もコピーする
            foreach (FAXTransferSortInfo faxInfo in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                // The per-device FAX receive-transfer entry is copied the same way, taking only
                // the first match for the selected MFP.
                if (faxInfo.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID)
                {
                    FAXTransferSortInfo newInfo = new FAXTransferSortInfo();
                    newInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                    newInfo.FAXSenderID = faxInfo.FAXSenderID;

                    // ファイル名変更ルール
                    newInfo.ReNameIDFile = faxInfo.ReNameIDFile;
                    newInfo.IsReNameFolder = faxInfo.IsReNameFolder;
                    newInfo.ReNameIDFolder = faxInfo.ReNameIDFolder;
                    newInfo.ReNameIDFolderList = faxInfo.ReNameIDFolderList;

                    // 分類情報
                    newInfo.SortInfoID = faxInfo.SortInfoID;

                    // Use Button通知
                    newInfo.NoticeInfoID = faxInfo.NoticeInfoID;

                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(newInfo);
                    break;
                }
            }
            //BOXの分類設定もコピー
            foreach (BOXInfo boxInfo in e.OriginalMFPInfo.BOXList)
            {
                // For each box on the source MFP, its FAX transfer, box and FAX relay entries are
                // deep-copied and assigned to the target device. The Select methods create empty
                // entries for the source device when none exist, so the source's lists can grow as
                // well.
                FAXTransferSortInfo addInfo = (FAXTransferSortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(SelectFAXTransferSortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.FAXSenderID));
                addInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(addInfo);

                BoxSortInfo info = (BoxSortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(SelectBoxSortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.BOXNo));
                info.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.BoxSortSetting.BoxSortList.Add(info);

                FAXTSISortInfo info1 = (FAXTSISortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(SelectFAXTSISortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.FAXSenderID));
                info1.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(info1);
            }

            // MFP情報を更新
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            // 保存
            if (Save(true))
            {
                // A copy is saved immediately with a service restart, and on success all dirty
                // state is cleared.
                this.m_isUpdateSettings = false;
                m_isUpdateMFPInfo = false;
                userControlMFPList1.SetUpdateSortSettings(false);
            }

            // 選択行を保持
            int newIndex;
            // The selected row index is captured before the list is rebuilt, falling back to row
            // 0, because SetMFPInfoList loses the selection.
            if (this.userControlMFPList1.lstMFP.SelectedRows.Count > 0)
            {
                newIndex = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;
            }
            else
            {
                newIndex = 0;
            }

            // The list is reloaded from the event's MFP list, then the row at the captured index
            // is selected again.
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);

            // 選択行を復元
            this.userControlMFPList1.lstMFP.Rows[newIndex].Selected = true;
        }

        /// <summary>
        /// userControlMFPRegister1_MFPInfoUndoEvent
        /// MFP情報をUNDOするイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MFPinfoUndoEventArgs</param>
        /// <returns>void</returns>
        private void userControlMFPRegister1_MFPInfoUndoEvent(object sender, MFPinfoUndoEventArgs e)
        {

        }

        /// <summary>
        /// userControlMFPRegister1_ApplicationNameUpdateEvent
        /// アプリケーション情報を更新するイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ApplicationNameEventArgs</param>
        /// <returns>void</returns>
        private void userControlMFPRegister1_ApplicationNameUpdateEvent(object sender, ApplicationNameEventArgs e)
        {
            // Creates an empty APInfo when none exists, so the name always goes into the first
            // entry.
            if (apAccess.APSetting.APList.Count == 0)
            {
                apAccess.APSetting.APList.Add(new APInfo());
            }
            // Only the first APInfo's name is written. The flag makes FormClosing offer a save.
            apAccess.APSetting.APList[0].APName = e.Name;
            this.m_isUpdateSettings = true;
        }

        /// <summary>
        /// userControlMFPRegister1_RefreshMFPList
        /// MFP情報を再描画する際、選択状態をクリアします
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void userControlMFPRegister1_RefreshMFPList()
        {
            // 選択している行番号の取得
            int newIndex;
            // Keeps the selected row index, or 0 when none is selected, so it can be restored
            // after RefreshMFPList clears the selection.
            if (this.userControlMFPList1.lstMFP.SelectedRows.Count > 0)
            {
                newIndex = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;
            }
            else
            {
                newIndex = 0;
            }

            // MFPリストの再描画によって選択行の選択状態が切れるので再度選択状態にする
            this.userControlMFPList1.RefreshMFPList();

            // 選択行を復元
            this.userControlMFPList1.lstMFP.Rows[newIndex].Selected = true;
        }
        #endregion

        #region Use Button登録のイベント
        /// <summary>
        /// userControlUseButtonRegister1_UseButtonAddEvent
        /// Use Buttonを追加したらのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">UseButtonAddEventArgs</param>
        /// <returns>void</returns>
        private void userControlUseButtonRegister1_UseButtonAddEvent(object sender, UseButtonAddEventArgs e)
        {
            // Collects the names of buttons that are neither registered yet nor blocked by the
            // MFP's colour type. isUnavailable records whether at least one was refused, so only
            // one message is shown.
            List<string> addButtonList = new List<string>();

            MFPInfo mfpInfo = userControlUseButtonList1.GetMFPInfo();
            bool isUnavailable = false;

            foreach (UseButton useButton in e.UseButtonList)
            {
                bool exist = false;

                if (userControlUseButtonList1.GetMFPInfo().RegistrationList.Count > 0)
                {
                    foreach (string buttonName in userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList)
                    {
                        // Registered names are mapped through useButtonNameChangeList in order, so
                        // chained pairs follow through: with (X→Y) and (Y→Z), X is compared as Z.
                        string currentName = buttonName;
                        foreach (KeyValuePair<string, string> pair in this.useButtonNameChangeList)
                        {
                            if (currentName == pair.Key)
                            {
                                currentName = pair.Value;
                            }
                        }
                        // A button already registered under its current name is skipped without
                        // any message.
                        if (useButton.ScanBtnName == currentName)
                        {
                            exist = true;
                            break;
                        }
                    }
                }

                if (exist == false)
                {
                    if (IsUseButtonAvailable(mfpInfo, useButton))
                    {
                        addButtonList.Add(useButton.ScanBtnName);
                    }
                    else
                    {
                        isUnavailable = true;
                    }
                }
            }

            // One message covers all refused buttons; the remaining new buttons are still added.
            if (isUnavailable)
            {
                // 複合機のモデルで設定できないUse Buttonを設定しようとしたときのメッセージ
                MessageControl.OutPutMessage(msg.GetMessage("104", 5) /* このシステムでは未定義のUse Buttonを使用できません。 */);
            }

            if (addButtonList.Count > 0)
            {
                // An MFP with no registration gets one first, because all button names live in
                // RegistrationList[0].
                if (userControlUseButtonList1.GetMFPInfo().RegistrationList.Count == 0)
                {
                    RegistrationInfo info = new RegistrationInfo();
                    userControlUseButtonList1.GetMFPInfo().RegistrationList.Add(info);
                }

                userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList.AddRange(addButtonList);

                // The selected grid rows are recorded before the refresh and passed to it, so the
                // user's selection survives.
                List<int> indexList = new List<int>();

                foreach (DataGridViewRow row in this.userControlUseButtonList1.lstUseButton.SelectedRows)
                {
                    indexList.Add(row.Index);
                }

                this.userControlUseButtonList1.RefreshUseButtonList(indexList);
            }

            this.btnNext.Enabled = IsNextButtonEnabledOnUseButton();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();

            // Adding buttons marks both the form and the MFP list as edited.
            m_isUpdateSettings = true;
            
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlUseButtonRegister1_UseButtonUndoEvent
        /// Use Buttonを１件削除したらのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlUseButtonRegister1_UseButtonUndoEvent(object sender, EventArgs e)
        {
            // For an MFP with RegistrationState 1, removing its last remaining button is refused.
            if (this.userControlMFPList1.GetSelectedMFPInfo().RegistrationState == 1
             && this.userControlMFPList1.GetSelectedMFPInfo().RegistrationList[0].UseButtonList.Count == 1)
            {
                // コピー元のMFPのUse Button設定が1件の場合に操作したときのメッセージ
                MessageControl.OutPutMessage(msg.GetMessage("104", 4) /* コピー元MFPのUse Button設定が１件のため削除できません。 */);
                return;
            }

            if (this.userControlUseButtonList1.lstUseButton.SelectedRows.Count > 0)
            {
                int index = this.userControlUseButtonList1.lstUseButton.SelectedRows[0].Index;

                // The first selected grid row's index is used as the position in
                // RegistrationList[0].UseButtonList, which relies on the grid listing buttons in
                // that order. Nothing is removed when no row is selected.
                this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList.RemoveAt(index);

                // Passes null instead of an index list, so, unlike the add path, no selection
                // indexes are handed back to the refreshed list.
                this.userControlUseButtonList1.RefreshUseButtonList(null);

                this.btnNext.Enabled = IsNextButtonEnabledOnUseButton();

                // ラジオボタンを制御
                ChangeRadioButtonEnabled();

                m_isUpdateSettings = true;
                userControlMFPList1.SetUpdateSortSettings(true);
            }
        }

        /// <summary>
        /// userControlUseButtonRegister1_UseButtonUndoAllEvent
        /// Use Button成をクリアしたらのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlUseButtonRegister1_UseButtonUndoAllEvent(object sender, EventArgs e)
        {
            // For RegistrationState 1, clearing all buttons is refused whatever the count.
            if (this.userControlMFPList1.GetSelectedMFPInfo().RegistrationState == 1)
            {
                // コピー元のMFPのUse Button設定が1件の場合に操作したときのメッセージ
                MessageControl.OutPutMessage(msg.GetMessage("104", 4) /* コピー元MFPのUse Button設定が１件のため削除できません。 */);
                return;
            }

            if (this.userControlUseButtonList1.GetMFPInfo().RegistrationList.Count > 0)
            {
                // The whole list is replaced with a new empty one, which fails
                // IsNextButtonEnabledOnUseButton and disables every later radio.
                this.userControlUseButtonList1.GetMFPInfo().RegistrationList[0].UseButtonList = new List<String>();

                this.userControlUseButtonList1.RefreshUseButtonList(null);

                this.btnNext.Enabled = IsNextButtonEnabledOnUseButton();

                // ラジオボタンを制御
                ChangeRadioButtonEnabled();

                m_isUpdateSettings = true;
            }
        }

        /// <summary>
        /// userControlUseButtonRegister1_ChangeUseButtonEvent
        /// Use Buttonを編集したらのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlUseButtonRegister1_ChangeUseButtonEvent(object sender, UpdateUseButtonEventArgs e)
        {
            // The edited button list is pushed to the list control first, so the refresh below
            // shows the new values.
            this.userControlUseButtonList1.SetUseButtonList(e.UseButtonList);

            if (String.IsNullOrEmpty(e.OriginalButtonName) == false
             && e.UseButton != null)
            {
                if (e.OriginalButtonName != e.UseButton.ScanBtnName)
                {
                    // A changed name is rewritten in every local MFP's registrations. Otherwise
                    // those MFPs would still refer to the old name.
                    UpdateUseButtonName(e.OriginalButtonName, e.UseButton.ScanBtnName);
                }

                // チェックボックスリストの描画を更新しないとおかしな表示になる
                if (this.userControlUseButtonList1.GetMFPInfo().RegistrationList.Count > 0)
                {
                    // Passes the pending name pairs to the list control before redrawing.
                    this.userControlUseButtonList1.SetUseButtonNameChangeList(this.useButtonNameChangeList);

                    List<int> indexList = new List<int>();
                    foreach (DataGridViewRow row in this.userControlUseButtonList1.lstUseButton.SelectedRows)
                    {
                        indexList.Add(row.Index);
                    }
                    this.userControlUseButtonList1.RefreshUseButtonList(indexList);
                }
            }

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlUseButtonRegister1_CanDeleteUseButton
        /// Use Buttonを削除したらのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>true...削除可能　false...削除不能</returns>
        private bool userControlUseButtonRegister1_CanDeleteUseButton(object sender, UseButtonDeleteEventArgs e)
        {
            // Deletion is refused while any MFP in the local panel copy lists the button name in
            // its first registration.
            foreach (MFPInfo mfpInfo in this.panelAccess.SelectMFPList())
            {
                if (mfpInfo.RegistrationList.Count > 0)
                {
                    foreach (string buttonName in mfpInfo.RegistrationList[0].UseButtonList)
                    {
                        if (buttonName == e.UseButton.ScanBtnName)
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when no MFP refers to the button.
            return true;
        }

        /// <summary>
        /// userControlUseButtonRegister1_StudyCheckChangedEvent
        /// チェック状態が変更されたらのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlUseButtonRegister1_StudyCheckChangedEvent(object sender, EventArgs e)
        {
            // Toggling learning changes no data here; it only marks the form and the MFP list as
            // edited so the change gets saved.
            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion

        #region ファイル名変更ルールのイベント
        /// <summary>
        /// userControlRenameRuleRegister1_RenameRuleAddEvent
        /// ファイル名変更ルールを追加したらのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RenameRuleAddEventArgs</param>
        /// <returns>void</returns>
        private void userControlRenameRuleRegister1_RenameRuleAddEvent(object sender, RenameRuleAddEventArgs e)
        {
            // The rule's ID and folder relation are written into every selected Use Button object.
            // UpdateUseButtonInfo then pushes those same objects back to the list.
            List<UseButton> useButtonList = userControlUseButtonList1.GetSelectedUseButtons();
            foreach (UseButton info in useButtonList)
            {
                info.ReNameIDFile = e.RenameRule.ID;
                info.IsReNameFolder = e.Relation.IsReNameFolder;
                info.ReNameIDFolder = e.Relation.ReNameIDFolder;
                info.RenameIDFolderList = e.Relation.RenameIDFolderList;
				info.ReNameIDFolderList2 = e.Relation.RenameIDFolderList2;
                info.MaxMakeFoler = e.Relation.MaxMakeFolder;
            }

            // After the update, IsNextButtonEnabledOnRename can pass, since the list now reports
            // at least one button with a rule.
            this.userControlUseButtonList1.UpdateUseButtonInfo(useButtonList);

            this.btnNext.Enabled = IsNextButtonEnabledOnRename();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlRenameRuleRegister1_RenameRuleUndoEvent
        /// ファイル名変更ルールをクリアしたらのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void userControlRenameRuleRegister1_RenameRuleUndoEvent(object sender, EventArgs e)
        {
            List<UseButton> useButtonList = userControlUseButtonList1.GetSelectedUseButtons();
            foreach (UseButton useButton in useButtonList)
            {
                // Clearing resets every selected button to the no-rule state: empty IDs and lists,
                // folder renaming on, and a folder limit of 5.
                useButton.ReNameIDFile = "";
                useButton.IsReNameFolder = true;
                useButton.ReNameIDFolder = "";
                useButton.RenameIDFolderList = new List<String>();
				useButton.ReNameIDFolderList2 = new List<String>();
                useButton.MaxMakeFoler = 5;
            }

            this.userControlUseButtonList1.UpdateUseButtonInfo(useButtonList);
            
            this.btnNext.Enabled = IsNextButtonEnabledOnRename();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlRenameRuleRegister1_UpdateRenameRuleEvent
        /// ファイル名変更ルールを編集したらのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">UpdateRenameRuleEventArgs</param>
        /// <returns>void</returns>
        private void userControlRenameRuleRegister1_UpdateRenameRuleEvent(object sender, UpdateRenameRuleEventArgs e)
        {
            // The edited rule list goes to the list control first, so rule names shown for buttons
            // use the new values.
            this.userControlUseButtonList1.SetRenameList(e.RenameRuleList);

            // Use Button情報に紐づいているファイル名変更ルールの名前も更新する
            if (e.OriginalRenameRule != null)
            {
                List<UseButton> updateList = new List<UseButton>();

                foreach (UseButton useButton in userControlUseButtonList1.GetUseButtonList())
                {
                    // Buttons linked to the edited rule's ID get its new folder relation; the rule
                    // ID on the button stays the same.
                    if (useButton.ReNameIDFile == e.OriginalRenameRule.ID)
                    {
                        useButton.IsReNameFolder = e.RenameRelation.IsReNameFolder;
                        useButton.ReNameIDFolder = e.RenameRelation.ReNameIDFolder;
                        useButton.RenameIDFolderList = e.RenameRelation.RenameIDFolderList;
						useButton.ReNameIDFolderList2 = e.RenameRelation.RenameIDFolderList2;
                        useButton.MaxMakeFoler = e.RenameRelation.MaxMakeFolder;
                        updateList.Add(useButton);
                    }
                }

                this.userControlUseButtonList1.UpdateUseButtonInfo(updateList);
            }

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlRenameRuleRegister1_CanDeleteRenameRule
        /// ファイル名変更ルールを削除したらのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RenameRuleDeleteEventArgs</param>
        /// <returns>true...削除可能　false...削除不能</returns>
        private bool userControlRenameRuleRegister1_CanDeleteRenameRule(object sender, RenameRuleDeleteEventArgs e)
        {
            // Deletion is refused while any Use Button from the local panel copy still carries the
            // rule's ID. A null button list allows the deletion.
            List<UseButton> selectedUseButtons = this.panelAccess.SelectUseButton();
            if (selectedUseButtons != null)
            {
                foreach (UseButton useButton in selectedUseButtons)
                {
                    if (useButton.ReNameIDFile == e.RenameRule.ID)
                    {
                        return false;
                    }
                }
            }
            // Reached only when no button refers to the rule.
            return true;
        }

        /// <summary>
        /// userControlRenameRuleRegister1_ChangedCheckValied
        /// 「ファイル名変更ルールで登録」の有効状態を RenameRuleRegister に設定したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="check"></param>
        /// <returns></returns>
        private void userControlRenameRuleRegister1_ChangedCheckValied(object sender, bool check)
        {
            // Turning renaming on or off changes whether the rename step passes, so Next and the
            // radios are recomputed.
            this.btnNext.Enabled = IsNextButtonEnabledOnRename();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion

        #region 分類情報のイベント
        /// <summary>
        /// userControlSortRegister1_SortInfoAddEvent
        /// 分類情報を追加したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlSortRegister1_SortInfoAddEvent(object sender, SortInfoAddEventArgs e)
        {
            // In per-MFP mode the sort is attached to the selected MFP's ScanSortInfo, creating
            // that entry if needed. Both per-MFP views are also refreshed.
            if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
            {
                this.userControlSortByMFP1.SetSortData(e.SortInfo);
                this.userControlNoticeByFolder1.SetSortInfo(e.SortInfo);
                SelectScanSortInfo(this.userControlMFPList1.GetSelectedMFPInfo().DeviceID).SortInfoID = e.SortInfo.ID;
            }
            else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                // In per-Use-Button mode the sort ID is set on each selected button, and the list
                // is updated with those objects.
                List<UseButton> useButtonList = userControlUseButtonList1.GetSelectedUseButtons();
                foreach (UseButton info in useButtonList)
                {
                    info.SortInfoID = e.SortInfo.ID;
                }

                this.userControlUseButtonList1.UpdateUseButtonInfo(useButtonList);
            }

            this.btnNext.Enabled = IsNextButtonEnabledOnSort();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlSortRegister1_SortInfoUndoEvent
        /// 分類情報をクリアしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlSortRegister1_SortInfoUndoEvent(object sender, EventArgs e)
        {
            // Clearing mirrors the add path. An emptied SortInfoID in per-MFP mode makes
            // DeleteIncompleteScanSortInfo drop that MFP's ScanSortInfo at the next save.
            if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
            {
                this.userControlSortByMFP1.SetSortData(null);
                this.userControlNoticeByFolder1.SetSortInfo(null);
                SelectScanSortInfo(this.userControlMFPList1.GetSelectedMFPInfo().DeviceID).SortInfoID = "";
            }
            else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                List<UseButton> useButtonList = userControlUseButtonList1.GetSelectedUseButtons();
                foreach (UseButton info in useButtonList)
                {
                    // Each selected button's SortInfoID is emptied, which fails IsEverySortInfoSet
                    // until it is set again.
                    info.SortInfoID = "";
                }

                this.userControlUseButtonList1.UpdateUseButtonInfo(useButtonList);
            }

            this.btnNext.Enabled = IsNextButtonEnabledOnSort();

            // ラジオボタンを制御
            ChangeRadioButtonEnabled();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlSortRegister1_UpdateSortInfoEvent
        /// 分類情報を編集したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlSortRegister1_UpdateSortInfoEvent(object sender, UpdateSortInfoEventArgs e)
        {
            // In per-MFP mode the views are refreshed only when the edited sort is the one
            // assigned to the selected MFP. Edits to other sorts leave them unchanged.
            if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
            {
                // 分類情報を更新しようとしている ID が編集中の MFP で登録している ID と等しい場合のみ表示を更新する
                if (e.SortInfo != null
                 && e.SortInfo.ID == SelectScanSortInfo(this.userControlMFPList1.GetSelectedMFPInfo().DeviceID).SortInfoID)
                {
                    this.userControlSortByMFP1.SetSortData(e.SortInfo);
                    this.userControlNoticeByFolder1.SetSortInfo(e.SortInfo);
                }
            }
            else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                // In per-Use-Button mode the list receives the whole updated sort list.
                this.userControlUseButtonList1.SetSortList(e.SortInfoList);

                // The grid is redrawn, keeping the selected rows, only when an existing sort was
                // edited.
                if (e.OriginalSortInfo != null)
                {
                    List<int> indexList = new List<int>();
                    foreach (DataGridViewRow row in this.userControlUseButtonList1.lstUseButton.SelectedRows)
                    {
                        indexList.Add(row.Index);
                    }

                    this.userControlUseButtonList1.RefreshUseButtonList(indexList);
                }
            }

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlSortRegister1_CanDeleteSortInfo
        /// 分類情報を削除したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool userControlSortRegister1_CanDeleteSortInfo(object sender, SortInfoDeleteEventArgs e)
        {
            // Use Button
            List<UseButton> selectedUseButtons = this.panelAccess.SelectUseButton();
            // A sort can be deleted only when nothing in the local copies refers to it. Use
            // Buttons, scan, other-file, box, FAX relay and FAX transfer entries are checked in
            // turn, and the first reference found returns false. Null lists are skipped.
            if (selectedUseButtons != null)
            {
                foreach (UseButton useButton in selectedUseButtons)
                {
                    if (useButton.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // MFP
            if (this.sortAccess.ScanSortSetting.ScanSortList != null)
            {
                // Scan sort entries are included even when unsaved, so an MFP that has just been
                // given this sort blocks its deletion.
                foreach (ScanSortInfo scan in this.sortAccess.ScanSortSetting.ScanSortList)
                {
                    if (scan.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // ファイル移転
            if (this.sortAccess.OtherSortSetting.OtherFileList != null)
            {
                foreach (OtherFileinfo info in this.sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // いきなりBOX中継送信
            if (this.sortAccess.BoxSortSetting.BoxSortList != null)
            {
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // いきなりFAX中継送信
            if (this.sortAccess.FAXTSISortSetting.FAXTSISortList != null)
            {
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // FAX受信転送
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            
            // Reached only when none of the six sources refers to the sort.
            return true;
        }
        #endregion

        #region 通知設定のイベント
        /// <summary>
        /// userControlNoticeRegister1_NoticeInfoAddEvent
        /// 通知情報を追加したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlNoticeRegister1_NoticeInfoAddEvent(object sender, NoticeInfoAddEventArgs e)
        {
            // The notice ID is written into each selected button, and Save is re-enabled once the
            // notice step passes.
            List<UseButton> useButtonList = userControlUseButtonList1.GetSelectedUseButtons();

            foreach (UseButton info in useButtonList)
            {
                info.NoticeInfoID = e.NoticeInfo.NoticeInfoID;
            }

            this.userControlUseButtonList1.UpdateUseButtonInfo(useButtonList);

            // 保存ボタンを制御
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlNoticeRegister1_NoticeInfoUndoEvent
        /// 通知情報をクリアしたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlNoticeRegister1_NoticeInfoUndoEvent(object sender, EventArgs e)
        {
            List<UseButton> useButtonList = userControlUseButtonList1.GetSelectedUseButtons();

            foreach (UseButton info in useButtonList)
            {
                // "NOTICE_NON" is the value that marks a button as having no notice, unlike the
                // empty string the sort undo uses.
                info.NoticeInfoID = "NOTICE_NON";
            }

            this.userControlUseButtonList1.UpdateUseButtonInfo(useButtonList);

            // 保存ボタンを制御
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlNoticeRegister1_UpdateNoticeInfoEvent
        /// 通知情報を編集したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlNoticeRegister1_UpdateNoticeInfoEvent(object sender, UpdateNoticeInfoEventArgs e)
        {
            // In per-MFP mode the folder view gets the new notice and group lists.
            if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 0)
            {
                this.userControlNoticeByFolder1.SetNoticeFolderSettingList(e.NoticeInfoList);
                this.userControlNoticeByFolder1.SetNoticeGroupInfoList(e.NoticeGroupList);
            }
            else if (InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay == 2)
            {
                // In per-Use-Button mode the list gets the new notice list, and the grid is
                // redrawn with the selection kept only when an existing notice was edited.
                this.userControlUseButtonList1.SetNoticeList(e.NoticeInfoList);

                if (e.OriginalNoticeInfo != null)
                {
                    List<int> indexList = new List<int>();
                    foreach (DataGridViewRow row in this.userControlUseButtonList1.lstUseButton.SelectedRows)
                    {
                        indexList.Add(row.Index);
                    }

                    this.userControlUseButtonList1.RefreshUseButtonList(indexList);
                }
            }

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlNoticeRegister1_CanDeleteNoticeInfo
        /// 通知情報を削除したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool userControlNoticeRegister1_CanDeleteNoticeInfo(object sender, NoticeInfoDeleteEventArgs e)
        {
            // Use Button
            List<UseButton> selectedUseButtons = this.panelAccess.SelectUseButton();
            // Uses the same six-source reference scan as the sort check, but matches on
            // NoticeInfoID.
            if (selectedUseButtons != null)
            {
                foreach (UseButton useButton in selectedUseButtons)
                {
                    if (useButton.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // MFP
            if (this.sortAccess.ScanSortSetting.ScanSortList != null)
            {
                // Scan entries keep several notices each, so every entry's NoticeList is searched.
                foreach (ScanSortInfo scan in this.sortAccess.ScanSortSetting.ScanSortList)
                {
                    foreach (NoticeInfo info in scan.NoticeList)
                    {
                        if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                        {
                            return false;
                        }
                    }
                }
            }

            // ファイル移転
            if (this.sortAccess.OtherSortSetting.OtherFileList != null)
            {
                foreach (OtherFileinfo info in this.sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // いきなりBOX中継送信
            if (this.sortAccess.BoxSortSetting.BoxSortList != null)
            {
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // いきなりFAX中継送信
            if (this.sortAccess.FAXTSISortSetting.FAXTSISortList != null)
            {
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // FAX受信転送
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// userControlNoticeRegister1_ChangedCheckValied
        /// 「通知状態の保存に登録する」の有効状態を NoticeRegister に設定したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="check"></param>
        /// <returns></returns>
        private void userControlNoticeRegister1_ChangedCheckValied(object sender, bool check)
        {
            // 保存ボタンを制御
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// userControlNoticeByFolder1_ListRowsExistEvent
        /// Use Button ファイル送信用フォルダ一覧の許容数のうち最低 1 件は設定済みかどうかを得る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void userControlNoticeByFolder1_ListRowsExistEvent()
        {
            // Copies the folder control's notice list into the selected MFP's ScanSortInfo,
            // creating that entry if needed, because that list is what the notice step check and
            // Save read.
            SelectScanSortInfo(this.userControlMFPList1.GetSelectedMFPInfo().DeviceID).NoticeList = this.userControlNoticeByFolder1.GetScanSortInfo().NoticeList;

            // 保存ボタンを制御
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion

        #region Nothing

        /// <summary>
        /// btnApplicationRegister_Click
        /// アプリケーション登録ボタン押下時イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void btnApplicationRegister_Click(object sender, EventArgs e)
        {
            // Forwards the banner button's click to the MFP register control, which runs its own
            // application-registration logic.
            userControlMFPRegister1.execBtnApplicationRegisterClickEvent(sender, e);
        }

        #endregion

        /// <summary>
        /// CopyDataAccess
        /// 共通データのコピーを行います。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void CopyDataAccess()
        {
            // Each settings block is deep-copied from the singleton, so the form's edits stay
            // local until Save. Without this step, edits would change the shared settings even
            // when the user closed without saving.
            this.panelAccess.PanelSetting = (PanelSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting);
            this.apAccess.APSetting = (APSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().APDataAccess.APSetting);
            this.sortAccess.ReNameSetting = (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            this.sortAccess.ScanSortSetting = (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            this.sortAccess.OtherSortSetting = (OtherSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            this.sortAccess.BoxSortSetting = (BoxSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            this.sortAccess.FAXTransferSortSetting = (FAXTransferSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);
            this.sortAccess.SortSetting = (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            this.noticeAccess.NoticeSetting = (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);
            // The search setting is copied too. Save hands this copy to the singleton only when
            // writing it succeeds.
            this.mfpSearchSetting = (MFPSearchSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().MFPSearchSetting);
        }

        /// <summary>
        /// 表示しているMFPが切り替わった時のみのデータコピー
        /// 接続NWやPCから表示したMFP一覧が移っているので再度DCSから設定を持ってくる必要はない
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void CopyDataAccessForMFPSelectionChanged()
        {
            // Maps each DeviceID in the shared panel setting to its registrations. Dictionary.Add
            // throws if that list has two MFPs with the same DeviceID.
            Dictionary<string, List<RegistrationInfo>> registrationDic = new Dictionary<string, List<RegistrationInfo>>();
            foreach (var mfpInfo in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting.MFPList)
            {
                registrationDic.Add(mfpInfo.DeviceID, mfpInfo.RegistrationList);
            }

            // キャッシュ側の編集中のMFP情報のRegistrationListをキャッシュ側のRegistrationListで完全に上書きする
            foreach (var mfpInfo in this.panelAccess.PanelSetting.MFPList)
            {
                // Each local MFP keeps its edited name and address fields but gets a deep copy of
                // the shared registrations, so unsaved Use Button registrations are dropped.
                if (registrationDic.ContainsKey(mfpInfo.DeviceID))
                {
                    mfpInfo.RegistrationList = (List<RegistrationInfo>)InternalDataControlSingleton.GetInstance().DeepCopy(registrationDic[mfpInfo.DeviceID]);
                }
                else
                {
                    // An MFP present only in the local list, added in this form and not yet saved,
                    // starts with no registrations.
                    mfpInfo.RegistrationList = new List<RegistrationInfo>();
                }
            }

            // The shared button list and every sort, rename and notice block are copied again. The
            // MFP list and AP setting are kept, so their unsaved edits survive a selection change.
            this.panelAccess.PanelSetting.UseButtonList = (List<UseButton>)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting.UseButtonList);
            this.sortAccess.ReNameSetting = (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            this.sortAccess.ScanSortSetting = (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            this.sortAccess.OtherSortSetting = (OtherSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            this.sortAccess.BoxSortSetting = (BoxSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            this.sortAccess.FAXTransferSortSetting = (FAXTransferSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);
            this.sortAccess.SortSetting = (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            this.noticeAccess.NoticeSetting = (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);
            // Pruning after the reload removes entries for devices that the local MFP list no
            // longer contains.
            DeleteFreeSortInfo();
        }

        #region 不用になった情報を削除する
        /// <summary>
        /// DeleteFreeSortInfo
        /// 不用になった情報を削除します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void DeleteFreeSortInfo()
        {
            // 存在チェック用にMFP一覧を別途作成しておく
            List<string> mfpIDList = new List<string>();
            // A plain list of device IDs is built for the membership checks. Each check is a
            // linear List.Contains, so the cost grows with the number of entries times the number
            // of MFPs.
            foreach (var mfpInfo in this.panelAccess.PanelSetting.MFPList)
            {
                mfpIDList.Add(mfpInfo.DeviceID);
            }

            // スキャン受信分類
            for (int i = 0; i < this.sortAccess.ScanSortSetting.ScanSortList.Count; i++)
            {
                // The four per-device lists are pruned the same way: scan, box, FAX relay and FAX
                // transfer.
                if (mfpIDList.Contains(this.sortAccess.ScanSortSetting.ScanSortList[i].DeviceID) == false)
                {
                    this.sortAccess.ScanSortSetting.ScanSortList.RemoveAt(i);
                    // Stepping back after RemoveAt checks the element that shifted into the freed
                    // slot. For [A, X, B] with X unknown, X is removed, i returns to 0 and then 1,
                    // so B is still checked.
                    i--;
                }
            }

            // いきなりBOX中継送信
            for (int i = 0; i < this.sortAccess.BoxSortSetting.BoxSortList.Count; i++)
            {
                if (mfpIDList.Contains(this.sortAccess.BoxSortSetting.BoxSortList[i].DeviceID) == false)
                {
                    this.sortAccess.BoxSortSetting.BoxSortList.RemoveAt(i);
                    i--;
                }
            }

            // いきなりFAX中継送信
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                if (mfpIDList.Contains(this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID) == false)
                {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }

            // FAX受信転送
            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                if (mfpIDList.Contains(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID) == false)
                {
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// DeleteIncompleteScanSortInfo
        /// 不完全なスキャン受信の分類情報を削除します。
        /// </summary>
        /// <param name="void"></param>
        /// <returns>void</returns>
        private void DeleteIncompleteScanSortInfo()
        {
            // スキャン受信分類
            for (int i = 0; i < this.sortAccess.ScanSortSetting.ScanSortList.Count; i++)
            {
                // Every scan entry with a null or empty SortInfoID is removed, including ones
                // SelectScanSortInfo created during lookups. Any NoticeList stored on such an
                // entry is dropped with it.
                if (String.IsNullOrEmpty(this.sortAccess.ScanSortSetting.ScanSortList[i].SortInfoID))
                {
                    this.sortAccess.ScanSortSetting.ScanSortList.RemoveAt(i);
                    i--;
                }
            }
        }
        #endregion

        /// <summary>
        /// Save
        /// 保存ボタン押下時のDCSへ対象データを設定し、保存処理を行う
        /// </summary>
        /// <param name="isRestart">サービスの再起動を行うか</param>
        /// <returns>true：保存成功　false：保存失敗</returns>
        private bool Save(bool isRestart)
        {
            #region Use Button名称の更新
            // Applies the pending Use Button renames to every MFP's first registration. In each
            // list only the first entry equal to the old name is replaced.
            foreach (KeyValuePair<string, string> pair in this.useButtonNameChangeList)
            {
                foreach (var mfpInfo in this.panelAccess.SelectMFPList())
                {
                    if (mfpInfo.RegistrationList.Count > 0)
                    {
                        for (int i = 0; i < mfpInfo.RegistrationList[0].UseButtonList.Count; i++)
                        {
                            if (mfpInfo.RegistrationList[0].UseButtonList[i] == pair.Key)
                            {
                                mfpInfo.RegistrationList[0].UseButtonList[i] = pair.Value;
                                break;
                            }
                        }
                    }
                }
            }
            #endregion

            // The step checkboxes are written back to the selected MFP before anything is written
            // to disk, so their states are included in the save.
            if (this.userControlMFPList1.GetSelectedMFPInfo() != null)
            {
                this.userControlMFPList1.GetSelectedMFPInfo().IsStudyFunction = this.userControlUseButtonRegister1.chkStudy.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().ScanSetting.IsRenameEnable = this.userControlRenameRuleRegister1.chkEnabled.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().ScanSetting.IsNoticeEnable = this.userControlNoticeRegister1.chkEnabled.Checked;
            }

            // Both prunes run before writing, so entries for removed MFPs and scan entries without
            // a sort are not saved.
            DeleteFreeSortInfo();
            DeleteIncompleteScanSortInfo();

            // The temporary folder has to exist before the ForTemporaryFolder writes below.
            InternalDataControlSingleton.GetInstance().CreateTemporaryFolder();

            // Each write runs as its own statement, so the later ones still run when an earlier
            // one fails. A failure can therefore leave some settings written and others not.
            bool isSuccess0 = this.panelAccess.PanelDataSaveForTemporaryFolder();
            bool isSuccess1 = this.apAccess.APDataSaveForTemporaryFolder();
            bool isSuccess2 = this.sortAccess.RenameDataSaveForTemporaryFolder();
            bool isSuccess3 = this.sortAccess.SortDataSaveForTemporaryFolder();

            bool isSuccess12 = this.sortAccess.SortSettingDataSaveForTemporaryFolder();
            bool isSuccess14 = this.sortAccess.BoxSortSettingDataSaveForTemporaryFolder();
            bool isSuccess15 = this.sortAccess.FAXTSISortSettingDataSaveForTemporaryFolder();
            bool isSuccess16 = this.sortAccess.FAXTransferSortSettingDataSaveForTemporaryFolder();
            bool isSuccess17 = this.noticeAccess.NoticeSettingDataSaveForTemporaryFolder();

            // The search setting is saved through the singleton rather than the temporary folder.
            bool isSuccess18 = InternalDataControlSingleton.GetInstance().SearchSettingSave(this.mfpSearchSetting);
            if (isSuccess18)
            {
                // The singleton takes this form's search setting only when the save succeeded.
                InternalDataControlSingleton.GetInstance().MFPSearchSetting = this.mfpSearchSetting;
            }

            // The service is restarted only when isRestart is true and all ten writes succeeded.
            if (isSuccess0 && isSuccess1 && isSuccess2 && isSuccess3 &&
                           isSuccess12 && isSuccess14 && isSuccess15 && isSuccess16
                                       && isSuccess17 && isSuccess18 && isRestart)
            {
                ServiceUtil.ServiceRestartEvent(this);
            }

            // The result is the same ten-way conjunction whatever isRestart is, so Save(false)
            // reports failure the same way.
            return (isSuccess0 && isSuccess1 && isSuccess2 && isSuccess3 &&
                                  isSuccess12 && isSuccess14 && isSuccess15 && isSuccess16
                                              && isSuccess17 && isSuccess18);
        }

        #region スキャン受信分類情報を扱う処理
        /// <summary>
        /// SelectScanSortInfo
        /// 指定機種に対応するスキャン受信分類情報を検索し、存在しない場合は作成します。
        /// </summary>
        /// <param name="deviceID">検索対象の機種ID</param>
        /// <returns>検索したスキャン受信情報</returns>
        private ScanSortInfo SelectScanSortInfo(string deviceID)
        {
            // Returns the first entry for the device. On a miss it appends a new entry with only
            // DeviceID set, so each lookup can grow ScanSortList.
            foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
            {
                if (info.DeviceID == deviceID)
                {
                    return info;
                }
            }

            // The new entry lives in the local list from now on and is written by Save unless
            // DeleteIncompleteScanSortInfo removes it first.
            ScanSortInfo newInfo = new ScanSortInfo();
            newInfo.DeviceID = deviceID;
            this.sortAccess.ScanSortSetting.ScanSortList.Add(newInfo);
            return newInfo;
        }

        /// <summary>
        /// SelectFAXTransferSortInfo
        /// 指定機種とFAX ID番号に対応するFAX受信転送分類情報を検索し、存在しない場合は作成します。
        /// </summary>
        /// <param name="deviceID">検索対象の機種ID</param>
        /// <returns>検索したFAX受信転送分類情報</returns>
        private FAXTransferSortInfo SelectFAXTransferSortInfo(string deviceID, string faxSenderID)
        {
            // Matches on both device and FAX sender ID. A miss appends an entry with just those
            // two keys, which the box copy then deep-copies.
            foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                if ((info.DeviceID == deviceID) && 
                    (info.FAXSenderID == faxSenderID))
                {
                    return info;
                }
            }

            FAXTransferSortInfo newInfo = new FAXTransferSortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.FAXSenderID = faxSenderID;
            this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(newInfo);
            return newInfo;
        }

        /// <summary>
        /// SelectBoxSortInfo
        /// 指定機種とBOX番号に対応するBOX分類情報を検索し、存在しない場合は作成します。
        /// </summary>
        /// <param name="deviceID">検索対象の機種ID</param>
        /// <returns>検索したBOX分類情報</returns>
        private BoxSortInfo SelectBoxSortInfo(string deviceID, int boxNo)
        {
            // Keyed by device and box number; missing entries are created and appended in the same
            // way.
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
            {
                if ((info.DeviceID == deviceID) &&
                    (info.BoxNo == boxNo))
                {
                    return info;
                }
            }

            BoxSortInfo newInfo = new BoxSortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.BoxNo = boxNo;
            this.sortAccess.BoxSortSetting.BoxSortList.Add(newInfo);
            return newInfo;
        }

        /// <summary>
        /// SelectFAXTSISortInfo
        /// 指定機種とFAX ID番号に対応するFAX中継送信分類情報を検索し、存在しない場合は作成します。
        /// </summary>
        /// <param name="deviceID">検索対象の機種ID</param>
        /// <returns>検索したFAX中継送信分類情報</returns>
        private FAXTSISortInfo SelectFAXTSISortInfo(string deviceID, string faxSenderID)
        {
            // Keyed by device and FAX sender ID, the same as the FAX transfer lookup, but
            // searching the FAX relay list.
            foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
            {
                if ((info.DeviceID == deviceID) &&
                    (info.FAXSenderID == faxSenderID))
                {
                    return info;
                }
            }

            FAXTSISortInfo newInfo = new FAXTSISortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.FAXSenderID = faxSenderID;
            this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(newInfo);
            return newInfo;
        }
        #endregion

        #region Use Buttonの変更情報を扱う処理
        /// <summary>
        /// Use Buttonの参照値を更新します。
        /// </summary>
        /// <param name="originalName"></param>
        /// <param name="newButtonName"></param>
        private void UpdateUseButtonName(string originalName, string newButtonName)
        {
            // Walks every registration of every local MFP and replaces every entry equal to the
            // old name, unlike Save's rename loop, which stops at the first match.
            foreach (var mfpInfo in this.panelAccess.PanelSetting.MFPList)
            {
                foreach (RegistrationInfo registrationInfo in mfpInfo.RegistrationList)
                {
                    List<string> tmpList = new List<string>();

                    foreach (string buttonName in registrationInfo.UseButtonList)
                    {
                        if (buttonName == originalName)
                        {
                            tmpList.Add(newButtonName);
                        }
                        else
                        {
                            tmpList.Add(buttonName);
                        }
                    }

                    // Each registration is given a newly built list instead of having the old one
                    // edited.
                    registrationInfo.UseButtonList = tmpList;
                }
            }
        }
        #endregion

        #region 選択可否判定
        /// <summary>
        /// Use Button種別選択可否判定
        /// </summary>
        /// <param name="mfpInfo">MFP情報</param>
        /// <param name="useButton">UseButton情報</param>
        /// <returns>true...選択可能  false...選択不能</returns>
        private bool IsUseButtonAvailable(MFPInfo mfpInfo, UseButton useButton)
        {
            // モノクロ機の場合は「ファイル登録」「ルーティング送信」は選択不可
            if (mfpInfo.ColorType == 0)
            {
                // Only ColorType 0 restricts buttons, refusing FileType 2 and 3. mfpInfo must not
                // be null, because ColorType is read without a check.
                if (useButton.FileType == 2 // ファイル登録
                 || useButton.FileType == 3)// ルーティング送信
                {
                    return false;
                }
            }

            // Every other colour type accepts every button type.
            return true;
        }
        #endregion
    }
}
