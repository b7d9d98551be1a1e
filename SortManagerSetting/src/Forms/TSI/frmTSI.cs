/*
 * Runs a stepwise WinForms dialog that sets up FAX-TSI sorting for the MFP selected in its list.
 * The steps are device, boxes, then rename rules, sort destinations and notices for each TSI
 * entry. The constructor deep-copies the shared settings from InternalDataControlSingleton, and
 * every edit touches only these copies until Save writes them to a temporary folder and can raise
 * the service restart event. RefreshForm swaps the visible list and register controls and records
 * the step in type; Next, Back and the step radio buttons all go through it. Steps unlock through
 * chained IsNextButtonEnabledOn checks, and two dirty flags drive the prompt on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortManagerApSetup.DataModels;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.UserControls.Detail;
using SortManagerSetting.UserControls.List;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.TSI
{
    /// <summary>
    /// FAX-TSI 画面
    /// </summary>
    public class frmTSI : Form
    {
        //言語設定
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        //メッセージ
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        //set PanelControlDataAcess
        private PanelControlDataAccess panelAccess = new PanelControlDataAccess();
        //set SortDataAccess
        private SortDataAccess sortAccess = new SortDataAccess();
        //set NoticeDataAccess
        private NoticeDataAccess noticeAccess = new NoticeDataAccess();
        //set FaxSenderDataAccess
        private FaxSenderDataAccess faxSenderAccess = new FaxSenderDataAccess();
        //set MFPSearchSetting
        private MFPSearchSetting mfpSearchSetting = new MFPSearchSetting();
        //表示区分
        private EnumDisplayTypeTSI type;
        //設定変更フラグ
        private bool m_isUpdateSettings;
        //MFP情報変更フラグ
        private bool m_isUpdateMFPInfo;

        /// <summary>
        /// Designer container for non-visual components; Dispose releases it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The step radio buttons rdbMPF, rdbBox, rdbRename, rdbSort and rdbNotice act as a tab
        /// strip: ChangeRadioButtonEnabled sets their Enabled state and RefreshForm sets which one
        /// is Checked.
        /// </summary>
        private RadioButton rdbMPF;
        private Button btnSave;
        private RadioButton rdbNotice;
        private UserControlBoxRegister userControlBoxRegister1;
        private Button btnClose;
        private RadioButton rdbSort;
        private RadioButton rdbRename;
        private Label lblSortingExpertPC;
        private RadioButton rdbBox;
        /// <summary>
        /// btnNext and btnSave sit at the same spot in the right panel, and RefreshForm shows
        /// exactly one of them; btnSave appears only on the Notice step.
        /// </summary>
        private Button btnNext;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private UserControlMFPList userControlMFPList1;
        private PictureBox pictureBox2;
        private Button btnBack;
        /// <summary>
        /// The left panel holds the MFP list and the box list, and the right panel holds the
        /// register controls. Each group is stacked at the same origin, and RefreshForm toggles
        /// Visible to pick one per side.
        /// </summary>
        private SplitContainer splitContainer1;
        private UserControlBoxList userControlBoxList1;
        private UserControlMFPRegister userControlMFPRegister1;
        private UserControlNoticeRegister userControlNoticeRegister1;
        private UserControlSortRegister userControlSortRegister1;
        private UserControlRenameRuleRegister userControlRenameRuleRegister1;
        private PictureBox pictureBox1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmTSI()
        {
            // InitializeComponent must run first: the designer gives these controls Scan or
            // FAXTransfer types, and the assignments below replace them with the FAX-TSI variants.
            this.InitializeComponent();
            this.userControlMFPList1.Type = EnumCheckFolderType.FAXTSI;
            this.userControlMFPRegister1.Type = EnumCheckFolderType.FAXTSI;
            this.userControlBoxList1.Type = EnumCheckFolderType.FAXTSI;
            this.userControlBoxRegister1.SetType(EnumCheckFolderType.FAXTSI);
            this.userControlRenameRuleRegister1.Type = EnumRenameType.FAXTSI;
            //アイコン設定
            this.Icon = Properties.Resources.start;

            //設定ファイルの内容をコピー
            this.CopyDataAccess();

            //コントロールに各情報を設定
            this.userControlMFPList1.SetMFPInfoList(this.panelAccess.GetMFPList());
            // These bindings come after CopyDataAccess, so every control is fed from panelAccess
            // after its PanelSetting has been swapped for the deep copy, not from the shared
            // object.
            this.userControlMFPRegister1.SetMFPInfoList(this.panelAccess.GetMFPList());
            this.userControlBoxRegister1.SetMFPInfoList(this.panelAccess.PanelSetting.MFPList); // ここだけpanelAccess直下のMFPList
            this.userControlMFPRegister1.SetSearchSetting(this.panelAccess.PanelSetting.SearchSetting);

            //MFP検索設定
            this.userControlMFPRegister1.SetMFPSearchSetting(this.mfpSearchSetting);
            //TSIボックス登録
            this.userControlBoxRegister1.SetFAXTransferSortInfoList(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList);
            //FAX送信先登録
            this.userControlBoxRegister1.SetFAXSenderInfoList(this.faxSenderAccess.GetFAXSenderInfoList());
            //ボックスリスト
            this.userControlBoxList1.SetFAXSenderInfoList(this.faxSenderAccess.GetFAXSenderInfoList());
            // The box list edits FAXTSISortInfo entries in place. Binding it to the copied
            // FAXTSISortList keeps rename, sort and notice assignments local until Save reads them
            // back through GetTSISortInfoList.
            this.userControlBoxList1.SetTSISortInfoList(this.sortAccess.FAXTSISortSetting.FAXTSISortList);
        }

        /// <summary>
        /// 文言設定
        /// </summary>
        private void InitStrings()
        {
            //タイトル
            this.Text = rm.GetString("STR57_FRM_1");

            //SortingExpertPC
            this.lblSortingExpertPC.Text = rm.GetString("STR57_LBL_1");
            //MFPボタン
            this.userControlBoxRegister1.lblCaption.Text = rm.GetString("STR58_LBL_3");
            //Renameボタン
            this.userControlRenameRuleRegister1.lblCaption.Text = rm.GetString("STR59_LBL_2");
            //Sortボタン
            this.userControlSortRegister1.lblCaption.Text = rm.GetString("STR60_LBL_2");
            //Noticeボタン
            this.userControlNoticeRegister1.lblCaption.Text = rm.GetString("STR61_LBL_2");

            //ボタン
            this.btnClose.Text = rm.GetString("STR57_BTN_1");
            // Captions come from the localized ResourceManager. A missing key makes GetString
            // return null, which leaves the caption blank rather than throwing.
            this.btnNext.Text = rm.GetString("STR57_BTN_7");
            this.btnBack.Text = rm.GetString("STR58_BTN_7"); //暫定です
            this.btnSave.Text = rm.GetString("STR61_BTN_6");

            //MFP選択(ラジオボタン)
            this.rdbMPF.Text = rm.GetString("STR57_RDB_1");
            //SortBox選択(ラジオボタン)
            this.rdbBox.Text = rm.GetString("STR57_RDB_2");
            //Rename選択(ラジオボタン)
            this.rdbRename.Text = rm.GetString("STR57_RDB_3");
            //Sort選択(ラジオボタン)
            this.rdbSort.Text = rm.GetString("STR57_RDB_4");
            //Notice選択(ラジオボタン)
            this.rdbNotice.Text = rm.GetString("STR57_RDB_5");

            // 子コントロール
            this.userControlMFPList1.InitStrings();
            // Each child control localizes its own captions. Load calls this after RefreshForm, so
            // the first screen is laid out before any text is applied.
            this.userControlBoxList1.InitStrings();
            this.userControlMFPRegister1.InitStrings();
            this.userControlBoxRegister1.InitStrings();
            this.userControlRenameRuleRegister1.InitStrings();
            this.userControlSortRegister1.InitStrings();
            this.userControlNoticeRegister1.InitStrings();

            //20150629 20104 fax notice
            this.userControlNoticeRegister1.chkSendErrorNotice.Visible = true;
        }

        /// <summary>
        /// データアクセスのコピー（ディープコピー）
        /// </summary>
        private void CopyDataAccess()
        {
            //パネル情報
            this.panelAccess.PanelSetting = (PanelSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting);
            //リネーム仕分け情報
            this.sortAccess.ReNameSetting = (ReNameSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            //スキャン to メール仕分け情報
            this.sortAccess.ScanSortSetting = (ScanSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            //スキャンその他仕分け情報
            this.sortAccess.OtherSortSetting = (OtherSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            //ボックス仕分け情報
            this.sortAccess.BoxSortSetting = (BoxSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            //FAX-TSI仕分け情報
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            //FAX転送仕分け情報
            this.sortAccess.FAXTransferSortSetting = (FAXTransferSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);
            //仕分け種類情報
            this.sortAccess.SortSetting = (SortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            // Unlike CopyDataAccessForMFPSelectionChanged, this full copy also takes the panel
            // setting, the FAX transfer sorts, the FAX senders and the MFP search setting, and
            // only the constructor calls it.
            this.noticeAccess.NoticeSetting = (NoticeSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);
            // The FAX sender copy feeds the box register and the box list in the constructor and
            // is not copied again when another MFP is selected.
            this.faxSenderAccess.FAXSenderSetting = (FAXSenderSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting);
            //MFP検索設定
            this.mfpSearchSetting = (MFPSearchSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().MFPSearchSetting);
        }

        /// <summary>
        /// データアクセスのコピー（ディープコピー）：MFP選択変更の場合、BOX情報は以下を使えるようにしておく
        /// </summary>
        private void CopyDataAccessForMFPSelectionChanged()
        {
            // 2015-07-10 ダミーBOX：TSIでもダミーのBOXは必要。もともと存在したら、存在を維持する
            // コピー元のものを判定
            Dictionary<string, List<BOXInfo>> deviceID_BoxList = new Dictionary<string, List<BOXInfo>>();
            // Builds a map from DeviceID to box list out of the shared, saved panel settings.
            // Dictionary.Add throws ArgumentException if two saved MFPs share a DeviceID, so
            // device IDs must be unique.
            foreach (MFPInfo info in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting.MFPList)
            {
                deviceID_BoxList.Add(info.DeviceID, info.BOXList);
            }
            // コピー先の設定
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                // The form keeps its own MFP list, including unsaved device edits, but each
                // device's box list is reset from the saved state. Example: saved devices A and B,
                // form devices A and C; A gets a deep copy of A's saved boxes and C gets an empty
                // list.
                if (deviceID_BoxList.ContainsKey(info.DeviceID)) {
                    // A deep copy, so later box edits on this form, such as the dummy box added in
                    // RefreshForm, leave the singleton's lists alone.
                    info.BOXList = (List<BOXInfo>) Control.InternalDataControlSingleton.GetInstance().DeepCopy(deviceID_BoxList[info.DeviceID]);
                }
                else {
                    // A device that exists only in the unsaved list gets a fresh empty box list
                    // instead of keeping the one it was edited with.
                    info.BOXList = new List<BOXInfo>();
                }
            }

            //リネーム仕分け情報
            this.sortAccess.ReNameSetting = (ReNameSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            //スキャン to メール仕分け情報
            this.sortAccess.ScanSortSetting = (ScanSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            //スキャンその他仕分け情報
            this.sortAccess.OtherSortSetting = (OtherSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            //ボックス仕分け情報
            this.sortAccess.BoxSortSetting = (BoxSortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            //FAX-TSI仕分け情報
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            //仕分け種類情報
            this.sortAccess.SortSetting = (SortSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            // The settings copied again here replace the form's sort, rename and notice copies and
            // drop their unsaved edits. FAX transfer sorts, FAX senders and the MFP search setting
            // are left as they are.
            this.noticeAccess.NoticeSetting = (NoticeSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(
                Control.InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);


            // Runs after the copy because the fresh sort lists come from saved data and may still
            // hold entries for devices already removed from the form's MFP list.
            this.DeleteFreeSortInfo();
        }

        /// <summary>
        /// 画面を更新
        /// </summary>
        /// <param name="displayType">表示区分</param>
        private void RefreshForm(EnumDisplayTypeTSI displayType)
        {
            //ラジオボタンの有効/無効を切り替える
            this.ChangeRadioButtonEnabled();

            // Each branch shows one list control on the left and one register control on the
            // right, then sets which buttons are visible and checks the step's radio button.
            // Checking that button raises CheckedChanged, which recolours the step buttons.
            if (displayType == EnumDisplayTypeTSI.MFP)
            {
                this.userControlMFPList1.Visible = true;
                this.userControlBoxList1.Visible = false;
                this.userControlMFPRegister1.Visible = true;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;

                this.btnNext.Visible = true;
                this.btnBack.Visible = false;
                this.btnSave.Visible = false;

                //MFP選択のラジオボタン設定
                this.rdbMPF.Checked = true;

                // type still names the step being left, because it is updated only at the end.
                // Coming back from a later step, the password typed in the box list is written to
                // the selected MFP so it survives the switch.
                if (this.type != EnumDisplayTypeTSI.MFP)
                {
                    this.userControlMFPList1.GetSelectedMFPInfo().BOXAdminPass = this.userControlBoxList1.txtPassword.Text;
                }

                //次へボタンのEnabled管理
                this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            }
            else if (displayType == EnumDisplayTypeTSI.Box)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                // RefreshControl receives the step being shown, so the one shared box list can
                // present itself for Box, Rename, Sort or Notice.
                this.userControlBoxList1.RefreshControl(null, EnumDisplayTypeTSI.Box);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = true;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;

                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;

                //Box選択のラジオボタン設定
                this.rdbBox.Checked = true;

                // The box list is bound to the selected MFP again only when arriving from the MFP
                // step; returning from Rename keeps the MFP it already holds.
                MFPInfo mfpInfo = this.userControlMFPList1.GetSelectedMFPInfo();
                if (type == EnumDisplayTypeTSI.MFP)
                {
                    this.userControlBoxList1.SetMFPInfo(mfpInfo);                    
                }

                // Dummy BOX未登録対応
                bool isTSIDummyRegistered = false;
                // Looks for a box numbered 0, the TSI dummy box. Example: if only boxes 3 and 5
                // exist, none is found and the dummy is added below.
                foreach (BOXInfo info in mfpInfo.BOXList)
                {
                    if (0 == info.BOXNo) {
                        isTSIDummyRegistered = true;
                        break;
                    }
                }
                if (!isTSIDummyRegistered) {
                    //ダミーボックス登録施策
                    BOXInfo newBoxInfo = new BOXInfo();

                    // The dummy gets BOXUsed 1, and IsNextButtonEnabledOnBox counts any box with
                    // BOXUsed 1 as in use, so adding it lets the later steps unlock.
                    newBoxInfo.BOXNo = 0;
                    newBoxInfo.BOXType = 0;
                    newBoxInfo.BOXFileFormat = 1;
                    newBoxInfo.BOXUsed = 1;
                    //Boxリストに追加しておく（しないとラジオボタンの有効/無効の制御がうまくいかず、TSIの登録が正常にできない。）
                    mfpInfo.BOXList.Add(newBoxInfo);

                    // The list and the radio states are refreshed at once because
                    // ChangeRadioButtonEnabled ran at the top of RefreshForm, before the dummy
                    // existed.
                    this.userControlBoxList1.RefreshBoxList();
                    this.ChangeRadioButtonEnabled();
                }
                //次へボタンのEnabled管理
                this.btnNext.Enabled = this.IsNextButtonEnabledOnBox();
            }
            else if (displayType == EnumDisplayTypeTSI.Rename)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                this.userControlBoxList1.RefreshControl(null, EnumDisplayTypeTSI.Rename);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = true;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;

                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;

                //Rename選択のラジオボタン設定
                this.rdbRename.Checked = true;

                // The shared box list is refreshed each time a later step is entered, after
                // RefreshControl has set its mode for that step.
                this.userControlBoxList1.RefreshBoxList();

                //次へボタンのEnabled管理
                this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            }
            else if (displayType == EnumDisplayTypeTSI.Sort)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                this.userControlBoxList1.RefreshControl(null, EnumDisplayTypeTSI.Sort);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = true;
                this.userControlNoticeRegister1.Visible = false;

                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;

                //Sort選択のラジオボタン設定
                this.rdbSort.Checked = true;

                this.userControlBoxList1.RefreshBoxList();

                //次へボタンのEnabled管理
                this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            }
            else if (displayType == EnumDisplayTypeTSI.Notice)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                this.userControlBoxList1.RefreshControl(null, EnumDisplayTypeTSI.Notice);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = true;

                // Notice is the last step: Next is hidden and Save takes its place, enabled only
                // when IsSaveButtonEnabledOnNotice passes.
                this.btnNext.Visible = false;
                this.btnBack.Visible = true;
                this.btnSave.Visible = true;
                this.btnSave.Enabled = false;

                //Notice選択のラジオボタン設定
                this.rdbNotice.Checked = true;

                this.userControlBoxList1.RefreshBoxList();

                // 20150629 20104 FaxNoticeで変更
                //保存ボタンのEnabled管理
                this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            }

            // Set last so the branches above can compare against the step being left.
            // btnNext_Click and btnBack_Click read it to choose the neighbouring step.
            this.type = displayType;
        }

        /// <summary>
        /// ラジオボタンの有効/無効を切り替える
        /// </summary>
        private void ChangeRadioButtonEnabled() 
        {
            // Each step needs the MFP check plus the check of the step before it, and those checks
            // chain backward: Sort's rename check already includes Box, and Notice's sort check
            // includes Rename and Box. Example: valid MFP, one used box, rename checkbox on but no
            // rule set; Box and Rename are enabled, Sort and Notice are not.
            this.rdbBox.Enabled = this.IsNextButtonEnabledOnMFP();
            this.rdbRename.Enabled = this.IsNextButtonEnabledOnMFP() && this.IsNextButtonEnabledOnBox();
            this.rdbSort.Enabled = this.IsNextButtonEnabledOnMFP() && this.IsNextButtonEnabledOnRename();
            this.rdbNotice.Enabled = this.IsNextButtonEnabledOnMFP() && this.IsNextButtonEnabledOnSort();
        }

        /// <summary>
        /// MFP情報の次へボタンのEnabled管理
        /// </summary>
        /// <returns>True:Enabled False:Disabled</returns>
        private bool IsNextButtonEnabledOnMFP()
        {
            // Reads the MFP selected in the MFP list, not the one bound to the box list.
            MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();

            if (null == info)
            {
                return false;
            }

            //MFPの選択を行っていれば>>次へ押下可能
            if (MFPInfoUtil.IsFaxTransfer( info )) {
                // An MFP set up for FAX transfer cannot go further on this TSI screen, however
                // complete its other fields are.
                return false;
            }
            // Needs a name, an IP address and an MFPSpecKey other than -1, the value CanSave
            // reports as spec not fetched. Example: name and IP set but key -1 gives false.
            return (null != info) && !String.IsNullOrEmpty(info.MFPName) && !String.IsNullOrEmpty(info.IPAddress) && (-1 != info.MFPSpecKey);
        }

        /// <summary>
        /// BOX情報の次へボタンのEnabled管理
        /// </summary>
        /// <returns>True:Enabled False:Disabled</returns>
        private bool IsNextButtonEnabledOnBox()
        {
            // Uses the MFP bound to the box list, which RefreshForm and the selection handlers
            // keep in step with the MFP list.
            if ((null == this.userControlBoxList1.GetMFPInfo()) || (null == this.userControlBoxList1.GetMFPInfo().BOXList))
            {
                return false;
            }

            bool isUsingBox = false;

            // Only BOXUsed 1 counts. Example: boxes with BOXUsed 0 and 2 give false; adding one
            // with 1 gives true. The TSI dummy box is created with 1.
            foreach (BOXInfo boxInfo in this.userControlBoxList1.GetMFPInfo().BOXList)
            {
                //利用Box
                if (1 == boxInfo.BOXUsed)
                {
                    isUsingBox = true;
                    break;
                }
            }

            if (!isUsingBox)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rename情報の次へボタンのEnabled管理
        /// </summary>
        /// <returns>True:Enabled False:Disabled</returns>
        private bool IsNextButtonEnabledOnRename()
        {
            if (!this.IsNextButtonEnabledOnBox())
            {
                return false;
            }
            else
            {
                // Builds on the Box check. With the rename checkbox cleared the step passes
                // without rules; with it checked, the box list must report at least one assigned
                // rename rule.
                if (!this.userControlRenameRuleRegister1.chkEnabled.Checked)
                {
                    return true;
                }
                else
                {
                    return this.userControlBoxList1.IsAnyRenameRuleSet();
                }
            }
        }

        /// <summary>
        /// Sort情報の次へボタンのEnabled管理
        /// </summary>
        /// <returns>True:Enabled False:Disabled</returns>
        private bool IsNextButtonEnabledOnSort()
        {
            // Sort passes only when Rename passes and the box list reports a sort destination on
            // every entry. Unlike rename and notice, there is no checkbox to opt out.
            if (!this.IsNextButtonEnabledOnRename())
            {
                return false;
            }
            else
            {
                return this.userControlBoxList1.IsEverySortInfoSet();
            }
        }

        /// <summary>
        /// 通知情報の保存ボタンのEnabled管理
        /// </summary>
        /// <returns>True:Enabled False:Disabled</returns>
        private bool IsSaveButtonEnabledOnNotice()
        {
            if (!this.IsNextButtonEnabledOnSort())
            {
                return false;
            }
            else
            {
                // Same pattern as rename: with the notice checkbox cleared the step passes without
                // notices, otherwise at least one entry must carry one.
                if (!this.userControlNoticeRegister1.chkEnabled.Checked)
                {
                    return true;
                }
                else
                {
                    return this.userControlBoxList1.IsAnyNoticeInfoSet();
                }
            }
        }

        /// <summary>
        /// 保存可否判定
        /// </summary>
        private APMessage CanSave()
        {
            // Returns null when saving may go ahead, otherwise the message to show; FormClosing
            // and the MFP register treat null as ready. With no MFP selected it also returns null.
            MFPInfo mfpInfo = this.userControlMFPList1.GetSelectedMFPInfo();

            if (null == mfpInfo)
            {
                return null;
            }

            //列選択されていないときはスペックキーが-1になっているので必ず選択（スペックキー取得）させる
            if (-1 == mfpInfo.MFPSpecKey)
            {
                //0102 スペック取得エラーですか? 情報取得中にエラーが発生しました。
                return msg.GetMessage("102", 27);
            }

            // Each check reports a missing later step only when the earlier ones pass. Example:
            // with no used box, IsNextButtonEnabledOnBox is false, none of the three checks fire,
            // and the result is null.
            if (this.IsNextButtonEnabledOnBox() && (!this.IsNextButtonEnabledOnRename()))
            {
                //0102 バーコード設定が行われていません。
                return msg.GetMessage("102", 28);
            }

            if (this.IsNextButtonEnabledOnBox() && this.IsNextButtonEnabledOnRename() && (!this.IsNextButtonEnabledOnSort()))
            {
                //0102 仕分け設定が行われていません。
                return msg.GetMessage("102", 29);
            }

            //「Notice設定」画面に保存完了を防ぐためのメッセージを変更する
            if (this.IsNextButtonEnabledOnBox() && this.IsNextButtonEnabledOnRename() && this.IsNextButtonEnabledOnSort() && (!this.IsSaveButtonEnabledOnNotice()))
            {
                //0102 シート通知設定が行われていません。
                return msg.GetMessage("102", 30);
            }

            return null;
        }

        /// <summary>
        /// 自由ボックス、ボックスの削除で紐づく仕分け情報を削除する
        /// </summary>
        private void DeleteFreeSortInfo()
        {
            // Collects the device IDs of the form's MFP list. Entries in the scan, box, TSI and
            // FAX transfer sort lists whose device is no longer present are removed.
            List<string> deviceIDList = new List<string>();
            //設定されているデバイスIDを取得
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                deviceIDList.Add(info.DeviceID);
            }

            //存在しない情報を削除
            for (int i = 0; i < this.sortAccess.ScanSortSetting.ScanSortList.Count; i++)
            {
                // RemoveAt shifts later items down, so i steps back to re-check the same index.
                // Example: devices {A, B} and list [A, X, Y, B]; X at index 1 goes, Y moves to 1,
                // is checked next and goes too, leaving [A, B].
                if (!deviceIDList.Contains(this.sortAccess.ScanSortSetting.ScanSortList[i].DeviceID))
                {
                    this.sortAccess.ScanSortSetting.ScanSortList.RemoveAt(i);
                    i--;
                }
            }

            //存在しない情報を削除
            for (int i = 0; i < this.sortAccess.BoxSortSetting.BoxSortList.Count; i++)
            {
                // Same pruning for box sort entries.
                if (!deviceIDList.Contains(this.sortAccess.BoxSortSetting.BoxSortList[i].DeviceID))
                {
                    this.sortAccess.BoxSortSetting.BoxSortList.RemoveAt(i);
                    i--;
                }
            }

            //存在しない情報を削除
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                if (!deviceIDList.Contains(this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID))
                {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }

            //存在しない情報を削除
            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                if (!deviceIDList.Contains(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID))
                {
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// 不完全なTSI情報を削除
        /// </summary>
        private void DeleteIncompleteTSIandFAXSortInfo()
        {
            // Stricter than DeleteFreeSortInfo: TSI entries stay only for MFPs that
            // MFPInfoUtil.IsFaxTSI accepts, and FAX transfer entries only for MFPs that
            // IsFaxTransfer accepts. An MFP that passes both keeps both kinds.
            List<string> tsiDeviceIDList = new List<string>();
            List<string> faxtransferDeviceIDList = new List<string>();
            //TSI設定されているデバイスIDを取得
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                if (MFPInfoUtil.IsFaxTSI(info))
                {
                    tsiDeviceIDList.Add(info.DeviceID);
                }
                if(MFPInfoUtil.IsFaxTransfer(info))
                {
                    faxtransferDeviceIDList.Add(info.DeviceID);
                }
            }

            //存在しない情報を削除
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                // Example: device A is TSI and device B is transfer; a TSI entry for B is dropped
                // even though B is still in the list.
                if (!tsiDeviceIDList.Contains(this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID))
                {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }

            //存在しない情報を削除
            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                if (!faxtransferDeviceIDList.Contains(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID))
                {
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// 保存する
        /// </summary>
        /// <param name="isRestart">再起動するか</param>
        /// <returns>True:成功 False:失敗</returns>
        private bool Save(bool isRestart)
        {
            //パネル情報にボックスパスワードを保存してしまう
            if (null != this.userControlMFPList1.GetSelectedMFPInfo())
            {
                // The step checkboxes live on the user controls, so their states are copied into
                // the selected MFP's FAXTSISetting before the panel settings are written.
                this.userControlMFPList1.GetSelectedMFPInfo().FAXTSISetting.IsRenameEnable = this.userControlRenameRuleRegister1.chkEnabled.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().FAXTSISetting.IsNoticeEnable = this.userControlNoticeRegister1.chkEnabled.Checked;

                //TSIではパスワードを使用しないがユーザコントロールのボックスパスワードに登録する
                this.userControlMFPList1.GetSelectedMFPInfo().BOXAdminPass = this.userControlBoxList1.txtPassword.Text;

                this.userControlMFPList1.GetSelectedMFPInfo().FAXTSISetting.IsSendErrorNotice = this.userControlNoticeRegister1.chkSendErrorNotice.Checked; //20150629 20104 fax notice
            }
            //通知の有効/無効情報をボックスリストに反映し保存する
            this.sortAccess.FAXTSISortSetting.FAXTSISortList = this.userControlBoxList1.GetTSISortInfoList();
            this.userControlBoxList1.RefreshBoxSortInfoListInstance();

            // Both pruning passes run on the copies before anything is written. This keeps entries
            // for removed devices, and TSI or transfer entries for devices of the other kind, out
            // of the saved files.
            this.DeleteFreeSortInfo();

            this.DeleteIncompleteTSIandFAXSortInfo();

            // The temporary folder must exist before the writers run. Every writer is called even
            // if an earlier one failed, because each result goes into its own variable.
            InternalDataControlSingleton.GetInstance().CreateTemporaryFolder();
            bool panelResult = this.panelAccess.PanelDataSaveForTemporaryFolder();
            bool renameResult = this.sortAccess.RenameDataSaveForTemporaryFolder();
            bool sortResult = this.sortAccess.SortDataSaveForTemporaryFolder();
            bool sortSettingResult = this.sortAccess.SortSettingDataSaveForTemporaryFolder();
            bool boxSortResult = this.sortAccess.BoxSortSettingDataSaveForTemporaryFolder();
            bool tsiResult = this.sortAccess.FAXTSISortSettingDataSaveForTemporaryFolder();
            bool transferResult = this.sortAccess.FAXTransferSortSettingDataSaveForTemporaryFolder();
            bool noticeResult = this.noticeAccess.NoticeSettingDataSaveForTemporaryFolder(); //20150630 20104 fax notice
            bool faxsenderResult = this.faxSenderAccess.FaxSenderDataSaveForTemporaryFolder();

            // MFP検索設定は、MFP情報設定前に保存
            bool mfpSearchResult = InternalDataControlSingleton.GetInstance().SearchSettingSave(this.mfpSearchSetting);
            // The shared search setting is replaced only when writing it succeeded.
            if (mfpSearchResult)
            {
                InternalDataControlSingleton.GetInstance().MFPSearchSetting = this.mfpSearchSetting;
            }
            
            // The restart event is raised only when every write succeeded and the caller asked for
            // a restart; Save(false) still writes everything.
            if (panelResult & renameResult & sortResult & sortSettingResult & boxSortResult & tsiResult & transferResult & noticeResult & faxsenderResult & mfpSearchResult & isRestart)
            {
                ServiceUtil.ServiceRestartEvent(this);
            }

            // The return value ignores isRestart, so a successful Save(false) still returns true.
            return (panelResult & renameResult & sortResult & sortSettingResult & boxSortResult & tsiResult & transferResult & noticeResult & faxsenderResult & mfpSearchResult);
        }

        /// <summary>
        /// スキャンto仕分け情報の取得（なければ作る）
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <returns>スキャンto仕分け情報</returns>
        private ScanSortInfo SelectScanSortInfo(string deviceID) {
            // Find-or-create: on a miss it appends a new entry that carries only the DeviceID, so
            // even a lookup through this method can grow the scan sort list.
            foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
            {
                if (info.DeviceID == deviceID)
                {
                    return info;
                }
            }

            ScanSortInfo newInfo = new ScanSortInfo();
            newInfo.DeviceID = deviceID;
            this.sortAccess.ScanSortSetting.ScanSortList.Add(newInfo);

            return newInfo;
        }

        /// <summary>
        /// FAX転送仕分け情報の取得（なければ作る）
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="faxSenderID">FAX送信先ID</param>
        /// <returns>FAX転送仕分け情報</returns>
        private FAXTransferSortInfo SelectFAXTransferSortInfo(string deviceID, string faxSenderID)
        {
            // Matches on both DeviceID and FAXSenderID. A miss appends a new entry with only those
            // two keys set.
            foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                if ((info.DeviceID == deviceID) && (info.FAXSenderID == faxSenderID))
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
        /// ボックス仕分け情報の取得（なければ作る）
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="boxNo">BOX番号</param>
        /// <returns>ボックス仕分け情報</returns>
        private BoxSortInfo SelectBoxSortInfo(string deviceID, int boxNo)
        {
            // Keyed by DeviceID and BoxNo. The first match is returned, so any later duplicate is
            // never reached.
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
            {
                if ((info.DeviceID == deviceID) && (info.BoxNo == boxNo))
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
        /// FAX TSI仕分け情報情報の取得（なければ作る）
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="faxSenderID">FAX送信先ID</param>
        /// <returns>FAX TSI仕分け情報情報</returns>
        private FAXTSISortInfo SelectFAXTSISortInfo(string deviceID, string faxSenderID)
        {
            // Keyed by DeviceID and FAXSenderID. userControlBoxRegister1_IsSortSet and the MFP
            // copy handler both call it, so either can append an empty TSI entry when none exists.
            foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
            {
                if ((info.DeviceID == deviceID) && (info.FAXSenderID == faxSenderID))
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

        /// <summary>
        /// Box仕分け情報のBox番号を更新
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="originalBoxNo"></param>
        /// <param name="newBoxNo"></param>
        private void UpdateBoxSortInfo(string deviceID, int originalBoxNo, int newBoxNo)
        {
            // Renumbers every matching entry, not only the first. Example: device A, box 3
            // renumbered to 7 updates all A/3 entries, while entries for other devices with box 3
            // stay.
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
            {
                if ((info.DeviceID == deviceID) && (info.BoxNo == originalBoxNo))
                {
                    info.BoxNo = newBoxNo;
                }
            }
        }

        /// <summary>
        /// Box仕分け情報の削除
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="boxNo"></param>
        private void DeleteBoxSortInfo(string deviceID, int boxNo)
        {
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
            {
                if ((info.DeviceID == deviceID) && (info.BoxNo == boxNo))
                {
                    // Returning right after Remove matters, because continuing a foreach over a
                    // List that has just changed throws InvalidOperationException. Only the first
                    // matching entry is removed.
                    this.sortAccess.BoxSortSetting.BoxSortList.Remove(info);
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// 画面ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTSI_Load(object sender, EventArgs e)
        {
            //./以下はPictureBoxの上にラジオボタンやラベルを配置しているための記述
            this.rdbMPF.Parent = this.pictureBox1;
            // Reparenting onto pictureBox1 lets the transparent label and the icons draw over the
            // background image. All the step radio buttons share this parent, which keeps them in
            // one mutually exclusive group.
            this.rdbBox.Parent = this.pictureBox1;
            this.lblSortingExpertPC.Parent = this.pictureBox1;
            this.pictureBox2.Parent = this.pictureBox1;
            this.rdbRename.Parent = this.pictureBox1;
            this.rdbSort.Parent = this.pictureBox1;
            this.rdbNotice.Parent = this.pictureBox1;
            this.btnClose.Parent = this.pictureBox1;
            this.pictureBox3.Parent = this.pictureBox1;
            this.pictureBox4.Parent = this.pictureBox1;

            // Keeps the left list panel at least 150 pixels wide when the splitter is dragged.
            this.splitContainer1.Panel1MinSize = 150;

            //画面の初期化を行う
            this.RefreshForm(EnumDisplayTypeTSI.MFP);

            //言語の設定を行う
            this.InitStrings();
        }

        /// <summary>
        /// 次へボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //MFP設定かLocal設定
            if (this.type == EnumDisplayTypeTSI.MFP)
            {
                //SortBox選択時の画面に遷移
                if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(this.userControlMFPList1.GetSelectedMFPInfo()))
                {
                    // An MFP for which IsUsedForceMemoryByBoxSort holds cannot move on to the box
                    // step: the message is shown and the screen stays on MFP. Each later step's
                    // radio Click handler repeats this guard; Back has no such guard.
                    MessageControl.OutPutMessage(msg.GetMessage("57", 7));
                    return;
                }

                this.RefreshForm(EnumDisplayTypeTSI.Box);

            }
            else if (this.type == EnumDisplayTypeTSI.Box)
            {
                //Rename選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.Rename);
            }
            else if (this.type == EnumDisplayTypeTSI.Rename)
            {
                //Sort選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.Sort);

            }
            else if (this.type == EnumDisplayTypeTSI.Sort)
            {
                //Notice選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.Notice);
            }

        }

        /// <summary>
        /// 戻るボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            //MFP設定かLocal設定
            if (this.type == EnumDisplayTypeTSI.Box)
            {
                //MFP選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.MFP);

            }
            else if (this.type == EnumDisplayTypeTSI.Rename)
            {
                //SortBox選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.Box);
            }
            else if (this.type == EnumDisplayTypeTSI.Sort)
            {
                //Rename選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.Rename);
            }
            else if (this.type == EnumDisplayTypeTSI.Notice)
            {
                //Sort選択時の画面に遷移
                this.RefreshForm(EnumDisplayTypeTSI.Sort);
            }
        }

        /// <summary>
        /// 登録ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Owner is cast to frmMain, so this form must be shown with a frmMain owner. If the
            // license check fails, the click ends without saving.
            if (! ((frmMain)this.Owner).IsLicenseAttested())
            {
                return;
            }

            //ダイアログを作る
            DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("61", 3));

            // Any answer other than Yes leaves everything unsaved and the dirty flags as they
            // were.
            if (result == DialogResult.Yes)
            {
                bool saveResult = this.Save(true);

                if (saveResult)
                {
                    // The flags are cleared only after a successful save, so a failed save still
                    // prompts on close.
                    this.m_isUpdateSettings = false;
                    this.m_isUpdateMFPInfo = false;
                    this.userControlMFPList1.SetUpdateSortSettings(false);
                }
                else
                {
                    //※保存失敗2
                    MessageControl.OutPutMessage(msg.GetMessage("61", 4));
                }
            }
        }

        /// <summary>
        /// MFP設定選択ラジオボタンのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbMPF_Click(object sender, EventArgs e)
        {
            //MFP選択時の画面に遷移
            this.RefreshForm(EnumDisplayTypeTSI.MFP);
        }

        /// <summary>
        /// MFP設定選択ラジオボタンの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbMPF_CheckedChanged(object sender, EventArgs e)
        {
            // Highlights the checked step. CheckedChanged fires both for the button being checked
            // and for the one being unchecked, so each handler sets and clears its own colour.
            if (rdbMPF.Checked)
            {
                rdbMPF.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                rdbMPF.BackColor = Color.Empty;
                // Restoring Color.Empty and turning the visual-style background back on returns an
                // unchecked step button to its default look.
                rdbMPF.UseVisualStyleBackColor = true;

            }
        }

        /// <summary>
        /// SortBOX選択ラジオボタンのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbBox_Click(object sender, EventArgs e)
        {
            //Box仕分けボタン選択時の処理
            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(this.userControlMFPList1.GetSelectedMFPInfo()))
            {
                // Same guard as Next on the MFP step. Checking rdbMPF only moves the radio
                // selection back; RefreshForm is not called, so the visible panels and type stay
                // as they were.
                MessageControl.OutPutMessage(msg.GetMessage("57", 7));
                this.rdbMPF.Checked = true;
                return;
            }
            this.RefreshForm(EnumDisplayTypeTSI.Box);
        }

        /// <summary>
        /// SortBOX選択ラジオボタンの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbBox_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBox.Checked)
            {
                rdbBox.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                rdbBox.BackColor = Color.Empty;
                rdbBox.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Rename選択ラジオボタンのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbRename_Click(object sender, EventArgs e)
        {
            //Rename設定ボタン選択時の処理
            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(this.userControlMFPList1.GetSelectedMFPInfo()))
            {
                // The guard is repeated on each later step, so a device that fails it cannot reach
                // Rename by clicking the button directly.
                MessageControl.OutPutMessage(msg.GetMessage("57", 7));
                this.rdbMPF.Checked = true;
                return;
            }

            this.RefreshForm(EnumDisplayTypeTSI.Rename);
        }

        /// <summary>
        /// Rename選択ラジオボタンの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbRename_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbRename.Checked)
            {
                rdbRename.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                rdbRename.BackColor = Color.Empty;
                rdbRename.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Sort選択ラジオボタンのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSort_Click(object sender, EventArgs e)
        {
            //Sort設定ボタン選択時の処理
            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(this.userControlMFPList1.GetSelectedMFPInfo()))
            {
                // Same guard before the Sort step.
                MessageControl.OutPutMessage(msg.GetMessage("57", 7));
                this.rdbMPF.Checked = true;
                return;
            }
            this.RefreshForm(EnumDisplayTypeTSI.Sort);
        }

        /// <summary>
        /// Sort選択ラジオボタンの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSort_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSort.Checked)
            {
                rdbSort.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                rdbSort.BackColor = Color.Empty;
                rdbSort.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Notice選択ラジオボタンのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNotice_Click(object sender, EventArgs e)
        {
            // Same guard before the Notice step.
            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(this.userControlMFPList1.GetSelectedMFPInfo()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("57", 7));
                this.rdbMPF.Checked = true;
                return;
            }

            this.RefreshForm(EnumDisplayTypeTSI.Notice);
        }

        /// <summary>
        /// Notice選択ラジオボタンの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNotice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNotice.Checked)
            {
                rdbNotice.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                rdbNotice.BackColor = Color.Empty;
                rdbNotice.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 画面を閉じるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTSI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when one of the dirty flags is set; with both false the form closes
            // without asking.
            if (this.m_isUpdateSettings || this.m_isUpdateMFPInfo)
            {
                // A save is offered only when CanSave returns null and the license is available;
                // otherwise the user can only discard or stay. Owner must again be a frmMain.
                if (null == this.CanSave() && ((frmMain)this.Owner).IsLicenseAvaliable())
                {
                    // Yes saves and raises the restart; if that fails, an error is shown and the
                    // close is cancelled so the edits are kept. No closes without saving, and
                    // Cancel keeps the form open.
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("57", 5));

                    if (result == DialogResult.Yes)
                    {
                        if (!this.Save(true))
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("57", 4));
                            e.Cancel = true;
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        //処理なし
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    // A discard confirmation: Yes closes and drops the edits, No cancels the
                    // close, and any other answer also lets the form close.
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("57", 6));

                    if (result == DialogResult.Yes)
                    {
                        //処理なし
                    }
                    else if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #region MFP情報
        /// <summary>
        /// MFP情報選択時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPList1_MfpSelectEvent(object sender, MfpEventArgs e)
        {
            // Selecting another MFP discards unsaved box, rename, sort and notice edits by copying
            // again from the saved settings. Every control is then bound again, because the copy
            // replaced the list objects they held.
            this.CopyDataAccessForMFPSelectionChanged();
            this.userControlBoxList1.SetRenameList(sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameList(sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameRelationList(sortAccess.ReNameSetting.RenameRelationList);
            this.userControlBoxList1.SetSortList(sortAccess.SortSetting.SortList);
            this.userControlSortRegister1.SetSortList(sortAccess.SortSetting.SortList);
            this.userControlBoxList1.SetNoticeList(noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeInfoList(noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeGroupList(noticeAccess.NoticeSetting.NoticeGroupList);

            // Bound again after the copy; otherwise the box list would go on editing the TSI list
            // the copy just replaced.
            this.userControlBoxList1.SetTSISortInfoList(sortAccess.FAXTSISortSetting.FAXTSISortList);

            // e.Info may be null. The controls receive it as it is, and the checkboxes below are
            // left untouched in that case.
            this.userControlBoxList1.SetMFPInfo(e.Info);
            this.userControlBoxRegister1.SetMFPInfo(e.Info);
            this.userControlMFPRegister1.SetMFPInfo(e.Info);

            if (null != e.Info)
            {
                // The step checkboxes are loaded from the MFP's FAXTSISetting, the reverse of what
                // Save writes back.
                this.userControlRenameRuleRegister1.chkEnabled.Checked = e.Info.FAXTSISetting.IsRenameEnable;
                this.userControlNoticeRegister1.chkEnabled.Checked = e.Info.FAXTSISetting.IsNoticeEnable;
                this.userControlNoticeRegister1.chkSendErrorNotice.Checked = e.Info.FAXTSISetting.IsSendErrorNotice; //20150629 20104 fax notice
            }

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            this.ChangeRadioButtonEnabled();
            // Only the settings flag is cleared; m_isUpdateMFPInfo stays set, so MFP list edits
            // still prompt on close.
            this.userControlMFPList1.SetUpdateSortSettings(false);
            this.m_isUpdateSettings = false;
        }

        /// <summary>
        /// 保存ボタンが押されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool userControlMFPRegister1_SaveEvent(object sender, EventArgs e)
        {
            // Raised by the MFP register's save; Save's result is returned so the control can
            // react to a failure.
            return this.Save(true);
        }

        /// <summary>
        /// 保存ボタン(再起動なし)が押されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>True:成功 False:失敗</returns>
        private bool userControlMFPRegister1_SaveEventWithoutRestart(object sender, EventArgs e)
        {
            // The same save without the restart. Only on success is the MFP list's sort-settings
            // marker cleared; this form's dirty flags stay as they are.
            bool result = this.Save(false);
            if (result)
            {
                this.userControlMFPList1.SetUpdateSortSettings(false);
            }
            return result;
        }

        /// <summary>
        /// 保存可能か調べるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>True:保存可能 False:保存不可能</returns>
        private APMessage userControlMFPRegister1_CanSaveEvent(object sender, EventArgs e)
        {
            // Passes CanSave's message through; null tells the register it may save.
            return this.CanSave();
        }

        /// <summary>
        /// MFP情報の更新するときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPRegister1_MFPInfoListUpdateEvent(object sender, MFPinfoListEventArgs e)
        {
            // index, upDataList and upDataListInfo end up describing the last entry of e.InfoList
            // whose DeviceID is in e.UpdateList, since later matches overwrite earlier ones. With
            // no match they stay 0, null and null.
            int index = 0;
            string upDataList = null;
            MFPInfo upDataListInfo = null;

            for (int i = 0; i < e.InfoList.Count; i++)
            {
                foreach (string id in e.UpdateList)
                {
                    if (e.InfoList[i].DeviceID == id)
                    {
                        index = i;
                        upDataList = id;
                        upDataListInfo = e.InfoList[i];
                    }
                }
            }

            //今選択されているMFP情報のIDを保存する（DataGridViewが選択行をなしにして、削除データを取得できないのでこの他選択行によってイベントが呼ばすこの処理が出来なかった。）
            //バックアップ
            string selectedID = null;
            // selectedID decides the branch below: it is compared with the updated ID to tell
            // whether the edited MFP is the one in focus.
            if (null != e.DeletedMFPInfo)
            {
                selectedID = e.DeletedMFPInfo.DeviceID;
            }
            else
            {
                MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();

                if (null != selectedMFPInfo)
                {
                    selectedID = selectedMFPInfo.DeviceID;
                }
            }

            //イベントの無効（MFPリストの更新で選択行をなしにしてTSI情報をClearに見えるのを直す。
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(false);

            //MFP情報の更新
            this.panelAccess.PanelSetting.MFPList = e.InfoList;

            //設定画面へ表示
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);
            // The form's panel copy now holds e.InfoList itself, and the MFP list and the box
            // register are bound to that same list.
            this.userControlBoxRegister1.SetMFPInfoList(e.InfoList);

            //リストがなくなれば何もしない
            if (0 == e.InfoList.Count)
            {
                // An empty list leaves nothing to select, so the selection handler is enabled
                // again at once and the register is cleared.
                this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                this.userControlMFPRegister1.SetMFPInfo(null);
            }
            //リストは1件以上の時
            else
            {
                //選択行がない場合はリストの最後を選択
                if (selectedID == upDataList)
                {
                    // Taken when the edited MFP is the one in focus, and also when both IDs are
                    // null. Example: no update IDs and nothing selected leave index 0, so row 0 is
                    // selected while the handler is still off and the controls receive a null MFP.
                    this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
                    this.userControlMFPRegister1.SetMFPInfo(upDataListInfo);
                    this.userControlBoxList1.SetMFPInfo(upDataListInfo);
                    this.userControlBoxRegister1.SetMFPInfo(upDataListInfo);

                    //MFPInfoからボックス情報一覧に反映
                    if (null == upDataListInfo || 0 == upDataListInfo.BOXList.Count)
                    {
                        // An MFP with no boxes leaves nothing to show in the box register.
                        this.userControlBoxRegister1.SetBOXInfo(null);
                    }

                    //イベントの有効化
                    this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                }
                //選択していた行がある場合
                else
                {
                    //削除行がない場合はリストの最後を選択
                    if (null == upDataListInfo || 0 == upDataListInfo.BOXList.Count)
                    {
                        this.userControlBoxRegister1.SetBOXInfo(null);
                    }
                    //イベントの有効化
                    this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);

                    // In this branch the handler is enabled before selecting, so the selection
                    // reaches the form. Setting Selected on a row that is already selected changes
                    // nothing, so the selection event is raised directly instead.
                    if (this.userControlMFPList1.lstMFP.Rows[index].Selected)
                    {
                        //再選択通知
                        this.userControlMFPList1.RaiseSelectedEvent();
                    }
                    else
                    {
                        this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
                    }

                    if (null != upDataListInfo)
                    {
                        this.userControlRenameRuleRegister1.chkEnabled.Checked = upDataListInfo.FAXTSISetting.IsRenameEnable;
                        this.userControlNoticeRegister1.chkEnabled.Checked = upDataListInfo.FAXTSISetting.IsNoticeEnable;
                        this.userControlNoticeRegister1.chkSendErrorNotice.Checked = upDataListInfo.FAXTSISetting.IsSendErrorNotice; //20150629 20104 fax notice
                    }
                }
                //次へボタンのEnabledを自動設定
                this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();

                this.ChangeRadioButtonEnabled();
            }

            // 仕分け情報のクリアを行う
            this.DeleteFreeSortInfo();

            // Marks the MFP list as changed; the DeleteFreeSortInfo call just above has already
            // dropped sort entries for any removed device.
            this.m_isUpdateMFPInfo = true;        
        }

        /// <summary>
        /// MFP情報をコピーするときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPRegister1_MFPInfoListCopyEvent(object sender, MFPinfoListCopyEventArgs e)
        {
            //色タイプをコピーする
            e.UpdateMFPInfo.ColorType = e.OriginalMFPInfo.ColorType;

            //スキャン仕分けをコピーする
            foreach (ScanSortInfo scanSort in this.sortAccess.ScanSortSetting.ScanSortList)
            {
                // Only the first scan sort entry of the MFP selected in the list is duplicated
                // under the new DeviceID. NoticeList is assigned by reference, so both entries
                // share one list.
                if (scanSort.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID)
                {
                    ScanSortInfo newScanSort = new ScanSortInfo();
                    newScanSort.DeviceID = e.UpdateMFPInfo.DeviceID;
                    newScanSort.SortInfoID = scanSort.SortInfoID;
                    newScanSort.NoticeList = scanSort.NoticeList;

                    this.sortAccess.ScanSortSetting.ScanSortList.Add(newScanSort);
                    break;
                }
            }

            //FAX転送情報をコピーする
            foreach (FAXTransferSortInfo faxtransferSort in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                if (faxtransferSort.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID)
                {
                    // The first FAX transfer entry is duplicated field by field in the same way;
                    // ReNameIDFolderList is the same list object in both entries.
                    FAXTransferSortInfo newFaxtransferSort = new FAXTransferSortInfo();
                    newFaxtransferSort.DeviceID = e.UpdateMFPInfo.DeviceID;
                    newFaxtransferSort.FAXSenderID = faxtransferSort.FAXSenderID;
                    newFaxtransferSort.ReNameIDFile = faxtransferSort.ReNameIDFile;
                    newFaxtransferSort.IsReNameFolder = faxtransferSort.IsReNameFolder;
                    newFaxtransferSort.ReNameIDFolder = faxtransferSort.ReNameIDFolder;
                    newFaxtransferSort.ReNameIDFolderList = faxtransferSort.ReNameIDFolderList;
                    newFaxtransferSort.SortInfoID = faxtransferSort.SortInfoID;
                    newFaxtransferSort.NoticeInfoID = faxtransferSort.NoticeInfoID;

                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(newFaxtransferSort);
                    break;
                }
            }

            //BOX仕分けをコピーする
            foreach (BOXInfo boxInfo in e.OriginalMFPInfo.BOXList)
            {
                //FAX転送情報をコピーする
                FAXTransferSortInfo faxtransferSort = (FAXTransferSortInfo)(Control.InternalDataControlSingleton.GetInstance().DeepCopy(this.SelectFAXTransferSortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.FAXSenderID)));
                // For each box of the source MFP, the find-or-create helpers fetch the source
                // entries, which first appends an empty one to the source device if none exists. A
                // deep copy is then moved to the new device.
                faxtransferSort.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(faxtransferSort);
                //BOX仕分けをコピーする
                BoxSortInfo boxsort = (BoxSortInfo)(Control.InternalDataControlSingleton.GetInstance().DeepCopy(this.SelectBoxSortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.BOXNo)));
                boxsort.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.BoxSortSetting.BoxSortList.Add(boxsort);

                //FAXTSI仕分けをコピーする
                FAXTSISortInfo faxtsi = (FAXTSISortInfo)(Control.InternalDataControlSingleton.GetInstance().DeepCopy(this.SelectFAXTSISortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.FAXSenderID)));
                faxtsi.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(faxtsi);

            }

            //MFP情報の更新
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            //コピーされた設定を保存する
            bool result = this.Save(true);

            int index;

            // The copy is saved at once with a restart. The flags are cleared only on success, and
            // m_isUpdateMFPInfo is set again at the end either way.
            if (result)
            {
                this.m_isUpdateSettings = false;
                this.m_isUpdateMFPInfo = false;
                this.userControlMFPList1.SetUpdateSortSettings(false);
            }

            //選択行がない場合はリストの最初を選択
            if (0 < this.userControlMFPList1.lstMFP.SelectedRows.Count)
            {
                // The row index is read before the grid is reloaded and then applied again; with
                // no selected row the first row is used.
                index = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;
            }
            else
            {
                index = 0;
            }

            //設定画面へ表示
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);
            this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
            this.m_isUpdateMFPInfo = true;
        }

        /// <summary>
        /// 取り消しを行うときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPRegister1_MFPInfoUndoEvent(object sender, MFPinfoUndoEventArgs e)
        {
            //選択行がない場合は何もしない
            if (null == e.Info)
            {
                return;
            }

            // Expects a selected grid row. The index is taken first so the same row can be
            // selected again after RefreshMFPList.
            int index = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;

            //再選択の通知を出す
            this.userControlMFPList1.RaiseSelectedEvent();

            //情報を初期化する
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                if (info.DeviceID == e.Info.DeviceID)
                {
                    // Only this MFP is reset: its FAX transfer setting is cleared and boxes with
                    // BOXUsed 1 or 2 are dropped. Example: BOXUsed values [0, 1, 2, 0] leave two
                    // boxes, both with 0.
                    info.FAXTransferSetting = null;

                    for (int i = 0; i < info.BOXList.Count; i++)
                    {
                        if (1 == info.BOXList[i].BOXUsed || 2 == info.BOXList[i].BOXUsed)
                        {
                            info.BOXList.RemoveAt(i);
                            i--;
                        }
                    }

                    break;
                }
            }

            //各仕分け情報を削除する
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                // Every TSI and FAX transfer entry for the device is removed, with the same index
                // step-back as in DeleteFreeSortInfo.
                if (this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID == e.Info.DeviceID)
                {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID == e.Info.DeviceID)
                {
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }

            //MFPinfoの更新
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(false);
            // The grid is reloaded and the row selected again between the calls that disable and
            // re-enable the selection handler. SaveSelectedRowInfo records that row before the
            // handler is enabled again.
            this.userControlMFPList1.RefreshMFPList();
            this.userControlBoxRegister1.SetMFPInfoList(this.panelAccess.PanelSetting.MFPList);
            this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
            this.userControlMFPList1.SaveSelectedRowInfo();
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateMFPInfo = true;
            // Both flags report unsaved changes afterwards, so closing the form prompts.
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// MFP情報にSortが設定されているか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>常にFalse</returns>
        private bool userControlMFPRegister1_IsSortSet(object sender, IsSortSetEventArgs e)
        {
            // Always false on this screen, so the MFP register never sees an MFP as having sort
            // settings through this hook.
            return false;
        }
        #endregion

        #region Box情報
        /// <summary>
        /// Box情報が選択されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlBoxList1_BoxSelectEvent(object sender, BoxEventArgs e)
        {
            // Shows the clicked box in the box register; e.Info is passed on unchanged.
            this.userControlBoxRegister1.SetBOXInfo(e.Info);
        }

        /// <summary>
        /// チェックボックスの状態が変更されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlBoxList1_CheckChangedEvent(object sender, EventArgs e)
        {
            // Toggling a checkbox in the box list counts as an unsaved edit, and the MFP list's
            // sort-settings marker is set as well.
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion
        #region BOX設定
        /// <summary>
        /// Box情報の更新を行うときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlBoxRegister1_BOXInfoListUpdateEvent(object sender, BOXInfoListEventArgs e)
        {
            //更新前のインデックスを取得する
            int index = 0;
            // index is the position of the last box whose number equals UpdateBoxNo, or 0 if none
            // matches; it is kept as the selection when the list is redrawn. Example: box numbers
            // [0, 4, 9] with UpdateBoxNo 9 give index 2.
            for (int i = 0; i < e.InfoList.Count; i++)
            {
                if (e.InfoList[i].BOXNo == e.UpdateBoxNo)
                {
                    index = i;
                }
            }

            //保存したスキャン仕分けを選択する
            List<int> selectList = new List<int>();
            selectList.Add(index);

            //ボックス情報の更新
            MFPInfo info = this.userControlBoxList1.GetMFPInfo();

            if (e.IsUpdateBoxNo)
            {
                // Box sort entries are renumbered or deleted under the old numbering before
                // BOXList is replaced, since they are matched by DeviceID and box number. Example:
                // box 3 renumbered to 5 moves device A's box-3 entries to 5.
                this.UpdateBoxSortInfo(info.DeviceID, e.OriginalBoxNo, e.UpdateBoxNo);
            }

            if (e.IsDeleteBox)
            {
                // A delete uses UpdateBoxNo as the number of the box to remove.
                this.DeleteBoxSortInfo(info.DeviceID, e.UpdateBoxNo);
            }

            // info is the MFP bound to the box list; it receives the new box list and the password
            // typed in the box list.
            info.BOXList = e.InfoList;
            info.BOXAdminPass = this.userControlBoxList1.txtPassword.Text;

            //設定されているBOX仕分けは何も選択しないで一覧だけ更新
            this.userControlBoxList1.SetMFPInfo(info);
            this.userControlBoxList1.RefreshBoxList(selectList);

            if (0 == info.BOXList.Count)
            {
                this.userControlBoxRegister1.SetBOXInfo(null);
            }

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnBox();
            this.ChangeRadioButtonEnabled();

            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Box情報にSortが設定されているか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>True:設定あり False:設定なし</returns>
        private bool userControlBoxRegister1_IsSortSet(object sender, IsSortSetBoxSettingEventArgs e)
        {
            // True when the TSI entry for this device and sender has a sort destination. The
            // lookup creates an empty entry when none exists, and the answer is then false.
            return (!string.IsNullOrEmpty(this.SelectFAXTSISortInfo(e.DeviceID, e.FAXSenderID).SortInfoID));
        }

        /// <summary>
        /// BOX設定が保存されているか
        /// </summary>
        /// <returns>True:保存している False:保存していない</returns>
        private bool userControlBoxRegister1_IsSavedBoxSetting()
        {
            // Reports the box setting as saved only when neither dirty flag is set.
            return (!this.m_isUpdateSettings) && (!this.m_isUpdateMFPInfo);
        }
        #endregion

        #region Rename設定
        /// <summary>
        /// Renameルールを登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlRenameRuleRegister1_RenameRuleAddEvent(object sender, RenameRuleAddEventArgs e)
        {
            // The chosen rule and its folder relation are written into each TSI entry selected in
            // the box list. With nothing selected, no entry changes, but the screen is still
            // marked dirty.
            foreach (FAXTSISortInfo info in this.userControlBoxList1.GetSelectedTSISortInfos())
            {
                info.ReNameFileID = e.RenameRule.ID;
                info.IsReNameFolder = e.Relation.IsReNameFolder;
                info.ReNameIDFolder = e.Relation.ReNameIDFolder;
                info.ReNameIDFolderList = e.Relation.RenameIDFolderList2;
            }

            this.userControlBoxList1.RefreshBoxList();

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Renameルールの登録解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlRenameRuleRegister1_RenameRuleUndoEvent(object sender, EventArgs e)
        {
            foreach (FAXTSISortInfo info in this.userControlBoxList1.GetSelectedTSISortInfos())
            {
                // Clears the rename assignment to empty IDs and an empty folder list, with
                // IsReNameFolder set back to true.
                info.ReNameFileID = "";
                info.IsReNameFolder = true;
                info.ReNameIDFolder = "";
                info.ReNameIDFolderList = new List<string>();

            }

            this.userControlBoxList1.RefreshBoxList();

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Renameルールを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlRenameRuleRegister1_UpdateRenameRuleEvent(object sender, UpdateRenameRuleEventArgs e)
        {
            // The box list gets the new rule list first. Entries that used the edited rule, found
            // by the original rule's ID, then take its new folder relation.
            this.userControlBoxList1.SetRenameList(e.RenameRuleList);

            //リネームルールの更新を反映する
            if (null != e.OriginalRenameRule)
            {
                List<FAXTSISortInfo> selectedSortInfoList = new List<FAXTSISortInfo>();

                foreach (FAXTSISortInfo info in this.userControlBoxList1.GetTSISortInfoList())
                {
                    if (info.ReNameFileID == e.OriginalRenameRule.ID)
                    {
                        info.IsReNameFolder = e.RenameRelation.IsReNameFolder;
                        info.ReNameIDFolder = e.RenameRelation.ReNameIDFolder;
                        info.ReNameIDFolderList = e.RenameRelation.RenameIDFolderList2;
                        selectedSortInfoList.Add(info);
                    }
                }

                this.userControlBoxList1.RefreshBoxList();
            }
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Renameルールを削除してもいいかのチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>True:OK False:NG</returns>
        private bool userControlRenameRuleRegister1_CanDeleteRenameRule(object sender, RenameRuleDeleteEventArgs e)
        {
            // Only TSI entries are checked: a rule can be deleted unless some entry's ReNameFileID
            // equals its ID.
            if (null != this.sortAccess.FAXTSISortSetting.FAXTSISortList)
            {
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (info.ReNameFileID == e.RenameRule.ID)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Renameルールの適用フラグが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="check"></param>
        private void userControlRenameRuleRegister1_ChangedCheckValied(object sender, bool check)
        {
            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            // Toggling the rename checkbox can lock or unlock the later steps, so Next and the
            // radio buttons are evaluated again.
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion
        #region Sort設定
        /// <summary>
        /// SortInfoを登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlSortRegister1_SortInfoAddEvent(object sender, SortInfoAddEventArgs e)
        {
            foreach (FAXTSISortInfo info in this.userControlBoxList1.GetSelectedTSISortInfos())
            {
                // Writes the chosen sort destination's ID into each selected TSI entry.
                info.SortInfoID = e.SortInfo.ID;
            }

            this.userControlBoxList1.RefreshBoxList();

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// SortInfoの登録解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlSortRegister1_SortInfoUndoEvent(object sender, EventArgs e)
        {
            foreach (FAXTSISortInfo info in this.userControlBoxList1.GetSelectedTSISortInfos())
            {
                info.SortInfoID = "";
            }

            this.userControlBoxList1.RefreshBoxList();

            //次へボタンのEnabledを自動設定
            this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            // Setting or clearing a destination can change whether every entry has one, so Next
            // and the radio buttons are evaluated again.
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// SortInfoを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlSortRegister1_UpdateSortInfoEvent(object sender, UpdateSortInfoEventArgs e)
        {
            this.userControlBoxList1.SetSortList(e.SortInfoList);

            //登録したいSortInfoを登録する
            if (null != e.OriginalSortInfo)
            {
                // The box list is redrawn only when an existing destination was edited; it has
                // already been given the new list either way.
                this.userControlBoxList1.RefreshBoxList();
            }
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// SortInfoを削除してもいいかのチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>True:OK False:NG</returns>
        private bool userControlSortRegister1_CanDeleteSortInfo(object sender, SortInfoDeleteEventArgs e)
        {
            //Panelで使用しているか
            if (null != this.panelAccess.SelectUseButton())
            {
                // A sort destination can be deleted only if no use button, scan sort, other-file
                // sort, box sort, TSI or FAX transfer entry refers to its ID. The first reference
                // found returns false.
                foreach (UseButton button in this.panelAccess.SelectUseButton())
                {
                    if (button.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            //スキャンto仕分けで使用しているか
            if (null != this.sortAccess.ScanSortSetting.ScanSortList)
            {
                foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            //スキャンその他仕分けで使用しているか
            if (null != this.sortAccess.OtherSortSetting.OtherFileList)
            {
                foreach (OtherFileinfo info in this.sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            //ボックスで使用しているか
            if (null != this.sortAccess.BoxSortSetting.BoxSortList)
            {
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            //FAX-TSIボックスで使用しているか
            if (null != this.sortAccess.FAXTSISortSetting.FAXTSISortList)
            {
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            //FAX転送ボックスで使用しているか
            if (null != this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
        #region 通知設定
        /// <summary>
        /// NoticeInfoを登録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlNoticeRegister1_NoticeInfoAddEvent(object sender, NoticeInfoAddEventArgs e)
        {
            foreach (FAXTSISortInfo info in this.userControlBoxList1.GetSelectedTSISortInfos())
            {
                // Writes the chosen notice's ID into each selected TSI entry.
                info.NoticeInfoID = e.NoticeInfo.NoticeInfoID;
            }

            this.userControlBoxList1.RefreshBoxList();

            //保存ボタンのEnabledを自動設定
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// NoticeInfoの登録解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlNoticeRegister1_NoticeInfoUndoEvent(object sender, EventArgs e)
        {
            foreach (FAXTSISortInfo info in this.userControlBoxList1.GetSelectedTSISortInfos())
            {
                // Clearing writes the literal NOTICE_NON rather than an empty string, unlike the
                // rename and sort undo handlers.
                info.NoticeInfoID = "NOTICE_NON";
            }

            this.userControlBoxList1.RefreshBoxList();

            //保存ボタンのEnabledを自動設定
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// NoticeInfoを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlNoticeRegister1_UpdateNoticeInfoEvent(object sender, UpdateNoticeInfoEventArgs e)
        {
            this.userControlBoxList1.SetNoticeList(e.NoticeInfoList);

            //登録したいNoticeInfoを登録する
            if (null != e.OriginalNoticeInfo)
            {
                // As with sort destinations, the box list is redrawn only when an existing notice
                // was edited.
                this.userControlBoxList1.RefreshBoxList();
            }

            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// NoticeInfoを削除してもいいかのチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>True:OK False:NG</returns>
        private bool userControlNoticeRegister1_CanDeleteNoticeInfo(object sender, NoticeInfoDeleteEventArgs e)
        {
            //Panelで使用しているか
            if (null != this.panelAccess.SelectUseButton())
            {
                // The same six-way reference check as for sort destinations, except that each scan
                // sort entry holds a list of notices and every one of them is compared.
                foreach (UseButton button in this.panelAccess.SelectUseButton())
                {
                    if (button.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            //スキャンto仕分けで使用しているか
            if (null != this.sortAccess.ScanSortSetting.ScanSortList)
            {
                foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
                {
                    foreach (NoticeInfo notice in info.NoticeList)
                    {
                        if (notice.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                        {
                            return false;
                        }
                    }
                }
            }

            //スキャンその他仕分けで使用しているか
            if (null != this.sortAccess.OtherSortSetting.OtherFileList)
            {
                foreach (OtherFileinfo info in this.sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            //ボックスで使用しているか
            if (null != this.sortAccess.BoxSortSetting.BoxSortList)
            {
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            //FAX-TSIボックスで使用しているか
            if (null != this.sortAccess.FAXTSISortSetting.FAXTSISortList)
            {
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            //FAX転送ボックスで使用しているか
            if (null != this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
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
        /// NoticeInfoの適用フラグが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="check"></param>
        private void userControlNoticeRegister1_ChangedCheckValied(object sender, bool check)
        {
            //保存ボタンのEnabledを自動設定
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            // Toggling the notice checkbox can change IsSaveButtonEnabledOnNotice, so Save is
            // evaluated again and the edit is marked unsaved.
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// [20150629 fax notice] エラー通知の適用フラグが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="check"></param>
        private void userControlNoticeRegister1_ChangeErrorNoticeValid(object sender, bool check)
        {
            // 保存ボタンEnabled変更
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            // The error-notice flag reaches the MFP only in Save, so this handler just marks the
            // screen dirty and evaluates Save again.
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the null check keeps Dispose from
            // throwing; base.Dispose still runs and disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTSI));
            this.rdbMPF = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.rdbNotice = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.rdbSort = new System.Windows.Forms.RadioButton();
            this.rdbRename = new System.Windows.Forms.RadioButton();
            this.lblSortingExpertPC = new System.Windows.Forms.Label();
            this.rdbBox = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.userControlBoxList1 = new SortManagerSetting.UserControls.List.UserControlBoxList();
            this.userControlMFPList1 = new SortManagerSetting.UserControls.List.UserControlMFPList();
            this.userControlBoxRegister1 = new SortManagerSetting.UserControls.Detail.UserControlBoxRegister();
            this.userControlMFPRegister1 = new SortManagerSetting.UserControls.Detail.UserControlMFPRegister();
            this.userControlNoticeRegister1 = new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister();
            this.userControlSortRegister1 = new SortManagerSetting.UserControls.Detail.UserControlSortRegister();
            this.userControlRenameRuleRegister1 = new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbMPF
            // 
            this.rdbMPF.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbMPF.Image = global::SortManagerSetting.Properties.Resources._19_MFP_Button;
            this.rdbMPF.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbMPF.Location = new System.Drawing.Point(27, 49);
            this.rdbMPF.Name = "rdbMPF";
            this.rdbMPF.Padding = new System.Windows.Forms.Padding(0, 10, 0, 30);
            this.rdbMPF.Size = new System.Drawing.Size(85, 112);
            this.rdbMPF.TabIndex = 1;
            this.rdbMPF.TabStop = true;
            this.rdbMPF.Text = "rdbMPF";
            this.rdbMPF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbMPF.UseVisualStyleBackColor = true;
            this.rdbMPF.Click += new System.EventHandler(this.rdbMPF_Click);
            this.rdbMPF.CheckedChanged += new System.EventHandler(this.rdbMPF_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(561, 322);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 28);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // rdbNotice
            // 
            this.rdbNotice.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNotice.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbNotice.Location = new System.Drawing.Point(644, 68);
            this.rdbNotice.Name = "rdbNotice";
            this.rdbNotice.Size = new System.Drawing.Size(91, 48);
            this.rdbNotice.TabIndex = 5;
            this.rdbNotice.TabStop = true;
            this.rdbNotice.Text = "rdbNotice";
            this.rdbNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbNotice.UseVisualStyleBackColor = true;
            this.rdbNotice.Click += new System.EventHandler(this.rdbNotice_Click);
            this.rdbNotice.CheckedChanged += new System.EventHandler(this.rdbNotice_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(801, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 32);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rdbSort
            // 
            this.rdbSort.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSort.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbSort.Location = new System.Drawing.Point(522, 68);
            this.rdbSort.Name = "rdbSort";
            this.rdbSort.Size = new System.Drawing.Size(91, 48);
            this.rdbSort.TabIndex = 4;
            this.rdbSort.TabStop = true;
            this.rdbSort.Text = "rdbSort";
            this.rdbSort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSort.UseVisualStyleBackColor = true;
            this.rdbSort.Click += new System.EventHandler(this.rdbSort_Click);
            this.rdbSort.CheckedChanged += new System.EventHandler(this.rdbSort_CheckedChanged);
            // 
            // rdbRename
            // 
            this.rdbRename.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbRename.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbRename.Location = new System.Drawing.Point(387, 68);
            this.rdbRename.Name = "rdbRename";
            this.rdbRename.Size = new System.Drawing.Size(104, 48);
            this.rdbRename.TabIndex = 3;
            this.rdbRename.TabStop = true;
            this.rdbRename.Text = "rdbRename";
            this.rdbRename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbRename.UseVisualStyleBackColor = true;
            this.rdbRename.Click += new System.EventHandler(this.rdbRename_Click);
            this.rdbRename.CheckedChanged += new System.EventHandler(this.rdbRename_CheckedChanged);
            // 
            // lblSortingExpertPC
            // 
            this.lblSortingExpertPC.BackColor = System.Drawing.Color.Transparent;
            this.lblSortingExpertPC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortingExpertPC.ForeColor = System.Drawing.Color.White;
            this.lblSortingExpertPC.Location = new System.Drawing.Point(274, 61);
            this.lblSortingExpertPC.Name = "lblSortingExpertPC";
            this.lblSortingExpertPC.Size = new System.Drawing.Size(85, 12);
            this.lblSortingExpertPC.TabIndex = 27;
            this.lblSortingExpertPC.Text = "lblSortingExpertPC";
            // 
            // rdbBox
            // 
            this.rdbBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbBox.Image = global::SortManagerSetting.Properties.Resources._20_Box_Button;
            this.rdbBox.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbBox.Location = new System.Drawing.Point(155, 49);
            this.rdbBox.Name = "rdbBox";
            this.rdbBox.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.rdbBox.Size = new System.Drawing.Size(70, 80);
            this.rdbBox.TabIndex = 2;
            this.rdbBox.TabStop = true;
            this.rdbBox.Text = "rdbBox";
            this.rdbBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbBox.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.rdbBox.UseVisualStyleBackColor = true;
            this.rdbBox.Click += new System.EventHandler(this.rdbBox_Click);
            this.rdbBox.CheckedChanged += new System.EventHandler(this.rdbBox_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(561, 322);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 28);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(806, 110);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(45, 45);
            this.pictureBox4.TabIndex = 34;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(806, 50);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(45, 45);
            this.pictureBox3.TabIndex = 33;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::SortManagerSetting.Properties.Resources._23_SortPC;
            this.pictureBox2.Location = new System.Drawing.Point(295, 82);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(45, 45);
            this.pictureBox2.TabIndex = 28;
            this.pictureBox2.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(471, 322);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(84, 28);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(0, 180);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.userControlBoxList1);
            this.splitContainer1.Panel1.Controls.Add(this.userControlMFPList1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.userControlBoxRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.btnBack);
            this.splitContainer1.Panel2.Controls.Add(this.userControlMFPRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Panel2.Controls.Add(this.userControlNoticeRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlSortRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlRenameRuleRegister1);
            this.splitContainer1.Size = new System.Drawing.Size(902, 357);
            this.splitContainer1.SplitterDistance = 243;
            this.splitContainer1.TabIndex = 35;
            // 
            // userControlBoxList1
            // 
            this.userControlBoxList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlBoxList1.Location = new System.Drawing.Point(0, 0);
            this.userControlBoxList1.Name = "userControlBoxList1";
            this.userControlBoxList1.Size = new System.Drawing.Size(236, 350);
            this.userControlBoxList1.TabIndex = 7;
            this.userControlBoxList1.Type = DRADEVIO.SortDataModels.EnumCheckFolderType.FAXTransfer;
            this.userControlBoxList1.CheckChangedEvent += new SortManagerSetting.UserControls.List.UserControlBoxList.CheckChangedEventHandler(this.userControlBoxList1_CheckChangedEvent);
            this.userControlBoxList1.BoxSelectEvent += new SortManagerSetting.UserControls.List.UserControlBoxList.BoxSelectEventHandler(this.userControlBoxList1_BoxSelectEvent);
            // 
            // userControlMFPList1
            // 
            this.userControlMFPList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlMFPList1.Location = new System.Drawing.Point(0, 0);
            this.userControlMFPList1.Name = "userControlMFPList1";
            this.userControlMFPList1.Size = new System.Drawing.Size(236, 350);
            this.userControlMFPList1.TabIndex = 7;
            this.userControlMFPList1.Type = DRADEVIO.SortDataModels.EnumCheckFolderType.Scan;
            this.userControlMFPList1.MfpSelectEvent += new SortManagerSetting.UserControls.List.UserControlMFPList.MfpSelectEventHandler(this.userControlMFPList1_MfpSelectEvent);
            // 
            // userControlBoxRegister1
            // 
            this.userControlBoxRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlBoxRegister1.Name = "userControlBoxRegister1";
            this.userControlBoxRegister1.Size = new System.Drawing.Size(644, 316);
            this.userControlBoxRegister1.TabIndex = 8;
            this.userControlBoxRegister1.IsSavedBoxSetting += new SortManagerSetting.UserControls.Detail.UserControlBoxRegister.IsSavedBoxSettingHandler(this.userControlBoxRegister1_IsSavedBoxSetting);
            this.userControlBoxRegister1.BOXInfoListUpdateEvent += new SortManagerSetting.UserControls.Detail.UserControlBoxRegister.BOXInfoListUpdateEventHandler(this.userControlBoxRegister1_BOXInfoListUpdateEvent);
            this.userControlBoxRegister1.IsSortSet += new SortManagerSetting.UserControls.Detail.UserControlBoxRegister.IsSortSetBoxSettingHandler(this.userControlBoxRegister1_IsSortSet);
            // 
            // userControlMFPRegister1
            // 
            this.userControlMFPRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlMFPRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlMFPRegister1.Name = "userControlMFPRegister1";
            this.userControlMFPRegister1.Size = new System.Drawing.Size(647, 311);
            this.userControlMFPRegister1.TabIndex = 8;
            this.userControlMFPRegister1.Type = DRADEVIO.SortDataModels.EnumCheckFolderType.Scan;
            this.userControlMFPRegister1.UseButtonList = null;
            this.userControlMFPRegister1.SaveEventWithoutRestart += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.SaveEventHandler(this.userControlMFPRegister1_SaveEventWithoutRestart);
            this.userControlMFPRegister1.SaveEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.SaveEventHandler(this.userControlMFPRegister1_SaveEvent);
            this.userControlMFPRegister1.MFPInfoListUpdateEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.MFPInfoListUpdateEventHandler(this.userControlMFPRegister1_MFPInfoListUpdateEvent);
            this.userControlMFPRegister1.MFPInfoUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.MFPInfoUndoEventHandler(this.userControlMFPRegister1_MFPInfoUndoEvent);
            this.userControlMFPRegister1.CanSaveEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.CanSaveEventHandler(this.userControlMFPRegister1_CanSaveEvent);
            this.userControlMFPRegister1.MFPInfoListCopyEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.MFPInfoListCopyEventHandler(this.userControlMFPRegister1_MFPInfoListCopyEvent);
            this.userControlMFPRegister1.IsSortSet += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.IsSortSetHandler(this.userControlMFPRegister1_IsSortSet);
            // 
            // userControlNoticeRegister1
            // 
            this.userControlNoticeRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlNoticeRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlNoticeRegister1.Name = "userControlNoticeRegister1";
            this.userControlNoticeRegister1.Size = new System.Drawing.Size(647, 311);
            this.userControlNoticeRegister1.TabIndex = 8;
            this.userControlNoticeRegister1.UpdateNoticeInfoEvent += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.UpdateNoticeInfoEventHandler(this.userControlNoticeRegister1_UpdateNoticeInfoEvent);
            this.userControlNoticeRegister1.NoticeInfoAddEvent += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.NoticeInfoAddEventHandler(this.userControlNoticeRegister1_NoticeInfoAddEvent);
            this.userControlNoticeRegister1.NoticeInfoUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.NoticeInfoUndoEventHandler(this.userControlNoticeRegister1_NoticeInfoUndoEvent);
            this.userControlNoticeRegister1.CanDeleteNoticeInfo += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.NoticeInfoDeleteEventHandler(this.userControlNoticeRegister1_CanDeleteNoticeInfo);
            this.userControlNoticeRegister1.ChangedCheckValied += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.CheckValidEventHandler(this.userControlNoticeRegister1_ChangedCheckValied);
            this.userControlNoticeRegister1.ChangeErrorNoticeValid += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.CheckErrorNoticeEventHandler(this.userControlNoticeRegister1_ChangeErrorNoticeValid);
            // 
            // userControlSortRegister1
            // 
            this.userControlSortRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlSortRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlSortRegister1.Name = "userControlSortRegister1";
            this.userControlSortRegister1.Size = new System.Drawing.Size(647, 311);
            this.userControlSortRegister1.TabIndex = 8;
            this.userControlSortRegister1.CanDeleteSortInfo += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.SortInfoDeleteEventHandler(this.userControlSortRegister1_CanDeleteSortInfo);
            this.userControlSortRegister1.SortInfoUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.SortInfoUndoEventHandler(this.userControlSortRegister1_SortInfoUndoEvent);
            this.userControlSortRegister1.UpdateSortInfoEvent += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.UpdateSortInfoEventHandler(this.userControlSortRegister1_UpdateSortInfoEvent);
            this.userControlSortRegister1.SortInfoAddEvent += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.SortInfoAddEventHandler(this.userControlSortRegister1_SortInfoAddEvent);
            // 
            // userControlRenameRuleRegister1
            // 
            this.userControlRenameRuleRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRenameRuleRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlRenameRuleRegister1.Name = "userControlRenameRuleRegister1";
            this.userControlRenameRuleRegister1.Size = new System.Drawing.Size(647, 311);
            this.userControlRenameRuleRegister1.TabIndex = 8;
            this.userControlRenameRuleRegister1.Type = DRADEVIO.SortDataModels.EnumRenameType.Scan;
            this.userControlRenameRuleRegister1.UpdateRenameRuleEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.UpdateRenameRuleEventHandler(this.userControlRenameRuleRegister1_UpdateRenameRuleEvent);
            this.userControlRenameRuleRegister1.CanDeleteRenameRule += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleDeleteEventHandler(this.userControlRenameRuleRegister1_CanDeleteRenameRule);
            this.userControlRenameRuleRegister1.RenameRuleUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleUndoEventHandler(this.userControlRenameRuleRegister1_RenameRuleUndoEvent);
            this.userControlRenameRuleRegister1.ChangedCheckValied += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.CheckValidEventHandler(this.userControlRenameRuleRegister1_ChangedCheckValied);
            this.userControlRenameRuleRegister1.RenameRuleAddEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleAddEventHandler(this.userControlRenameRuleRegister1_RenameRuleAddEvent);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::SortManagerSetting.Properties.Resources._17_TSI_BackGround;
            this.pictureBox1.Location = new System.Drawing.Point(1, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(900, 180);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // frmTSI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 537);
            this.Controls.Add(this.rdbMPF);
            this.Controls.Add(this.rdbNotice);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rdbSort);
            this.Controls.Add(this.rdbRename);
            this.Controls.Add(this.lblSortingExpertPC);
            this.Controls.Add(this.rdbBox);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTSI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTSI";
            this.Load += new System.EventHandler(this.frmTSI_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTSI_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
