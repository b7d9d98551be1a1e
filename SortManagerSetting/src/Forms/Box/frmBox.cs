/*
 * Drives a wizard for box-based sorting that moves through five pages: device (MFP) selection, box
 * registration, rename rules, sort rules and notices. At construction and on each device selection
 * it loads settings from InternalDataControlSingleton through DeepCopy into the form's own
 * data-access objects, then hands their lists to the user controls. Those controls raise events,
 * and the handlers here apply each change to the selected boxes' BoxSortInfo entries and raise the
 * dirty flags. A chain of checks (box, then rename, then sort, then notice) decides which pages
 * and buttons are enabled. Save writes every setting to the temporary folder, optionally restarts
 * the service, and clears the flags on success.
 */
namespace SortManagerSetting.Forms.Box {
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
    using SortManagerSetting.Properties;
    using SortManagerSetting.UserControls.Detail;
    using SortManagerSetting.UserControls.List;
    using SortManagerSetting.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmBox : Form {
        /// <summary>
        /// Search setting edited by the MFP register control; CopyDataAccess replaces it, and Save
        /// assigns it back to the singleton only after its own save succeeds.
        /// </summary>
        private MFPSearchSetting mfpSearchSetting = new MFPSearchSetting();
        /// <summary>
        /// Dirty flag for device-list changes (update or copy); FormClosing reads it together with
        /// m_isUpdateSettings, and successful saves from btnSave or the copy handler clear it.
        /// </summary>
        private bool m_isUpdateMFPInfo;
        /// <summary>
        /// Dirty flag for box, rename, sort and notice edits; most control handlers set it, and a
        /// new device selection or a successful save clears it.
        /// </summary>
        private bool m_isUpdateSettings;
        private IContainer components = null;
        /// <summary>
        /// The four data-access objects start empty; CopyDataAccess fills their settings before the
        /// constructor hands any list to a control.
        /// </summary>
        private DRADEVIO.SortDataControls.DataAccess.FaxSenderDataAccess faxSenderAccess = new DRADEVIO.SortDataControls.DataAccess.FaxSenderDataAccess();
        private DRADEVIO.SortDataControls.DataAccess.NoticeDataAccess noticeAccess = new DRADEVIO.SortDataControls.DataAccess.NoticeDataAccess();
        private DRADEVIO.SortDataControls.DataAccess.PanelControlDataAccess panelAccess = new DRADEVIO.SortDataControls.DataAccess.PanelControlDataAccess();
        private RadioButton rdbBox;
        private RadioButton rdbMPF;
        private RadioButton rdbNotice;
        private RadioButton rdbRename;
        private RadioButton rdbSort;
        /// <summary>
        /// Static, so it is read from the singleton once, when the type is first used, and shared
        /// by every instance of this form.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private DRADEVIO.SortDataControls.DataAccess.SortDataAccess sortAccess = new DRADEVIO.SortDataControls.DataAccess.SortDataAccess();
        /// <summary>
        /// Message source for confirmations and for CanSave's results; also static and taken from
        /// the singleton.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        private Button btnBack;
        private Button btnClose;
        private Button btnNext;
        private Button btnSave;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private SplitContainer splitContainer1;
        private UserControlBoxList userControlBoxList1;
        private UserControlBoxRegister userControlBoxRegister1;
        private UserControlMFPList userControlMFPList1;
        private UserControlMFPRegister userControlMFPRegister1;
        private UserControlNoticeRegister userControlNoticeRegister1;
        private UserControlRenameRuleRegister userControlRenameRuleRegister1;
        private UserControlSortRegister userControlSortRegister1;
        private Label lblSortingExpertPC;

        /// <summary>
        /// Page currently shown. RefreshForm assigns it only at its end, so inside RefreshForm it
        /// still holds the page being left.
        /// </summary>
        private EnumDisplayTypeBox type;

        /// <summary>
        /// Sets the controls' modes first, then loads settings. The calls after CopyDataAccess read
        /// panelAccess and sortAccess, so moving them above it would hand the controls the empty
        /// settings the fields started with.
        /// </summary>
        public frmBox() {
            this.InitializeComponent();
            // The designer sets this list to the MFP type, and this line overrides that with the
            // Box type for this form.
            this.userControlMFPList1.Type = EnumCheckFolderType.Box;
            this.userControlMFPRegister1.Type = EnumCheckFolderType.Box;
            this.userControlBoxList1.Type = EnumCheckFolderType.Box;
            this.userControlBoxRegister1.SetType(EnumCheckFolderType.Box);
            this.userControlRenameRuleRegister1.Type = EnumRenameType.Box;
            this.Icon = Resources.start;
            this.CopyDataAccess();
            // GetMFPList is called twice, once for each control, so each control receives the
            // result of its own call.
            this.userControlMFPList1.SetMFPInfoList(this.panelAccess.GetMFPList());
            this.userControlMFPRegister1.SetMFPInfoList(this.panelAccess.GetMFPList());
            // The box register control gets the PanelSetting's MFPList property directly, not the
            // result of GetMFPList.
            this.userControlBoxRegister1.SetMFPInfoList(this.panelAccess.PanelSetting.MFPList);
            this.userControlMFPRegister1.SetSearchSetting(this.panelAccess.PanelSetting.SearchSetting);
            this.userControlMFPRegister1.SetMFPSearchSetting(this.mfpSearchSetting);
            this.userControlBoxRegister1.SetFAXTransferSortInfoList(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList);
            this.userControlBoxRegister1.SetFAXSenderInfoList(this.faxSenderAccess.GetFAXSenderInfoList());
            this.userControlBoxList1.SetBoxSortInfoList(this.sortAccess.BoxSortSetting.BoxSortList);
        }

        /// <summary>
        /// Steps one page back along MFP, Box, Rename, Sort, Notice; on the MFP page nothing
        /// happens because no branch matches.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e) {
            if (this.type == EnumDisplayTypeBox.Box) {
                this.RefreshForm(EnumDisplayTypeBox.MFP);
            }
            else if (this.type == EnumDisplayTypeBox.Rename) {
                this.RefreshForm(EnumDisplayTypeBox.Box);
            }
            else if (this.type == EnumDisplayTypeBox.Sort) {
                this.RefreshForm(EnumDisplayTypeBox.Rename);
            }
            else if (this.type == EnumDisplayTypeBox.Notice) {
                this.RefreshForm(EnumDisplayTypeBox.Sort);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            base.Close();
        }

        /// <summary>
        /// Steps one page forward along the same order; on the Notice page nothing happens, and
        /// Save takes the place of Next there.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e) {
            if (this.type == EnumDisplayTypeBox.MFP) {
                this.RefreshForm(EnumDisplayTypeBox.Box);
            }
            else if (this.type == EnumDisplayTypeBox.Box) {
                this.RefreshForm(EnumDisplayTypeBox.Rename);
            }
            else if (this.type == EnumDisplayTypeBox.Rename) {
                this.RefreshForm(EnumDisplayTypeBox.Sort);
            }
            else if (this.type == EnumDisplayTypeBox.Sort) {
                this.RefreshForm(EnumDisplayTypeBox.Notice);
            }
        }

        /// <summary>
        /// Manual save from the Notice page, allowed only while the owning frmMain reports an
        /// attested license.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            // Owner is cast to frmMain without a check, so this form must be shown with a frmMain
            // as its owner.
            if (!((frmMain)base.Owner).IsLicenseAttested()) {
                return;
            }
            // Saves only when the user answers Yes; any other answer leaves the settings and dirty
            // flags as they are.
            if (MessageControl.OutPutMessage(msg.GetMessage("52", 3)) == DialogResult.Yes) {
                // Save(true) also restarts the service when every part is written. Only on success
                // are both flags and the device list's update marker cleared.
                if (this.Save(true)) {
                    this.m_isUpdateSettings = false;
                    this.m_isUpdateMFPInfo = false;
                    this.userControlMFPList1.SetUpdateSortSettings(false);
                }
                else {
                    MessageControl.OutPutMessage(msg.GetMessage("52", 4));
                }
            }
        }

        /// <summary>
        /// Returns the message for the first wizard stage that is incomplete, or null when a save
        /// may go ahead. It also returns null when no device is selected.
        /// </summary>
        private APMessage CanSave() {
            MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();
            if (selectedMFPInfo == null) {
                return null;
            }
            // A spec key of -1 is the same value IsNextButtonEnabledOnMFP rejects, so that device
            // would not pass the first page.
            if (selectedMFPInfo.MFPSpecKey == -1) {
                return msg.GetMessage("102", 0x1b);
            }
            // Every later test requires the box check to pass. So when no box has BOXUsed equal to
            // 0, none of them matches and the method returns null.
            if (((this.IsNextButtonEnabledOnBox() && !this.IsNextButtonEnabledOnRename()))) {
                return msg.GetMessage("102", 0x1c);
            }
            // Each condition repeats the checks that came before it. Only the first stage that
            // fails after a passing stage produces a message.
            if ((this.IsNextButtonEnabledOnBox() && this.IsNextButtonEnabledOnRename()) && !this.IsNextButtonEnabledOnSort()) {
                return msg.GetMessage("102", 0x1d);
            }
            if ((((this.IsNextButtonEnabledOnBox() && this.IsNextButtonEnabledOnRename()) && this.IsNextButtonEnabledOnSort()) && !this.IsSaveButtonEnabledOnNotice())) {
                return msg.GetMessage("102", 30);
            }
            return null;
        }
        /// <summary>
        /// Enables each page's radio button only when every earlier stage is complete; rdbMPF
        /// itself is never disabled here.
        /// </summary>
        private void ChangeRadioButtonEnabled() {
            this.rdbBox.Enabled = this.IsNextButtonEnabledOnMFP();
            this.rdbRename.Enabled = this.IsNextButtonEnabledOnMFP() && this.IsNextButtonEnabledOnBox();
            // Rename already requires Box, so Sort's button needs MFP, Box and Rename. For
            // example, if rename is checked but no rule is set, Sort and Notice are both disabled.
            this.rdbSort.Enabled = this.IsNextButtonEnabledOnMFP() && this.IsNextButtonEnabledOnRename();
            // Uses the non-short-circuit &, so IsNextButtonEnabledOnSort runs even when the MFP
            // check fails. The result is the same as with &&.
            this.rdbNotice.Enabled = this.IsNextButtonEnabledOnMFP() & this.IsNextButtonEnabledOnSort();
        }

        /// <summary>
        /// Replaces all ten settings objects and the search setting with DeepCopy results of the
        /// singleton's values. The form then reads and edits its own data-access objects, not the
        /// singleton's properties.
        /// </summary>
        private void CopyDataAccess() {
            this.panelAccess.PanelSetting = (PanelSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting);
            this.sortAccess.ReNameSetting = (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            this.sortAccess.ScanSortSetting = (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            this.sortAccess.OtherSortSetting = (OtherSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            this.sortAccess.BoxSortSetting = (BoxSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            this.sortAccess.FAXTransferSortSetting = (FAXTransferSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);
            this.sortAccess.SortSetting = (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            this.noticeAccess.NoticeSetting = (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);
            this.faxSenderAccess.FAXSenderSetting = (FAXSenderSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting);
            // MFPSearchSetting is the only one of these that Save assigns back to the singleton.
            this.mfpSearchSetting = (MFPSearchSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().MFPSearchSetting);
        }

        /// <summary>
        /// Reloads the sort, rename and notice settings when another device is selected, and drops
        /// edits made for the previous device.
        /// </summary>
        private void CopyDataAccessForMFPSelectionChanged() {
            // PanelSetting, FAXTransferSortSetting, the fax sender setting and the search setting
            // are not reloaded, so device-list edits and copied transfer entries survive a change
            // of selection.
            this.sortAccess.ReNameSetting = (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            this.sortAccess.ScanSortSetting = (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            this.sortAccess.OtherSortSetting = (OtherSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            this.sortAccess.BoxSortSetting = (BoxSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            this.sortAccess.SortSetting = (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            this.noticeAccess.NoticeSetting = (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);
            // The reloaded lists may still hold entries for devices removed from the edited device
            // list, so those entries are pruned at once.
            this.DeleteFreeSortInfo();
        }

        /// <summary>
        /// Removes the first BoxSortInfo matching both device id and box number; if there is no
        /// match, nothing changes.
        /// </summary>
        private void DeleteBoxSortInfo(string deviceID, int boxNo) {
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList) {
                if ((info.DeviceID == deviceID) && (info.BoxNo == boxNo)) {
                    this.sortAccess.BoxSortSetting.BoxSortList.Remove(info);
                    // Leaving the loop right after Remove means the foreach never advances over
                    // the changed collection.
                    break;
                }
            }
        }

        /// <summary>
        /// Drops scan, box, TSI and transfer sort entries whose DeviceID is not in the current
        /// panel device list. An empty device list clears all four lists.
        /// </summary>
        private void DeleteFreeSortInfo() {
            List<string> list = new List<string>();
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList) {
                list.Add(info.DeviceID);
            }
            // After RemoveAt the next entry shifts into slot i, so i is stepped back to check that
            // slot again. For example, with [A kept, B gone, C gone]: B is removed at i=1, C moves
            // to 1, i goes back to 0 and then up to 1, so C is checked and removed.
            for (int i = 0; i < this.sortAccess.ScanSortSetting.ScanSortList.Count; i++) {
                if (!list.Contains(this.sortAccess.ScanSortSetting.ScanSortList[i].DeviceID)) {
                    this.sortAccess.ScanSortSetting.ScanSortList.RemoveAt(i);
                    i--;
                }
            }
            for (int j = 0; j < this.sortAccess.BoxSortSetting.BoxSortList.Count; j++) {
                if (!list.Contains(this.sortAccess.BoxSortSetting.BoxSortList[j].DeviceID)) {
                    this.sortAccess.BoxSortSetting.BoxSortList.RemoveAt(j);
                    j--;
                }
            }
            for (int k = 0; k < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; k++) {
                if (!list.Contains(this.sortAccess.FAXTSISortSetting.FAXTSISortList[k].DeviceID)) {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(k);
                    k--;
                }
            }
            for (int m = 0; m < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; m++) {
                if (!list.Contains(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[m].DeviceID)) {
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(m);
                    m--;
                }
            }
        }

        /// <summary>
        /// Standard WinForms disposal of the designer container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Asks only when something is unsaved; if neither flag is set, the form closes without a
        /// prompt.
        /// </summary>
        private void frmBox_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.m_isUpdateSettings || this.m_isUpdateMFPInfo) {
                // A save is offered only when CanSave finds nothing missing and frmMain reports
                // the license as available; otherwise the else branch asks whether to discard.
                if (this.CanSave() == null && ((frmMain)base.Owner).IsLicenseAvaliable()) {
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("48", 5));
                    if (result == DialogResult.Yes) {
                        // A failed save shows a message and keeps the form open, so the unsaved
                        // settings are not lost.
                        if (!this.Save(true)) {
                            MessageControl.OutPutMessage(msg.GetMessage("48", 4));
                            e.Cancel = true;
                        }
                    }
                    else if (result != DialogResult.No) {
                        // Yes saves and No closes without saving. Only Cancel keeps the form open;
                        // any other result closes it.
                        if (result == DialogResult.Cancel) {
                            e.Cancel = true;
                        }
                    }
                }
                else {
                    // Only a No answer keeps the form open; Yes, or any other answer, lets it
                    // close without saving.
                    DialogResult result2 = MessageControl.OutPutMessage(msg.GetMessage("48", 6));
                    if (result2 == DialogResult.Yes) {
                    }
                    else if (result2 == DialogResult.No) {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the header and shows the MFP page. RefreshForm runs before InitStrings, so the
        /// enabling of buttons does not depend on their text.
        /// </summary>
        private void frmBox_Load(object sender, EventArgs e) {
            // Re-parents the header controls onto pictureBox1. In WinForms a Transparent BackColor
            // shows the parent's background, so the label and the icons draw over the header
            // image.
            this.rdbMPF.Parent = this.pictureBox1;
            this.rdbBox.Parent = this.pictureBox1;
            this.lblSortingExpertPC.Parent = this.pictureBox1;
            this.pictureBox2.Parent = this.pictureBox1;
            this.rdbRename.Parent = this.pictureBox1;
            this.rdbSort.Parent = this.pictureBox1;
            this.rdbNotice.Parent = this.pictureBox1;
            this.btnClose.Parent = this.pictureBox1;
            this.pictureBox3.Parent = this.pictureBox1;
            this.pictureBox4.Parent = this.pictureBox1;
            // Keeps the list panel at least 150 pixels wide when the splitter is moved.
            this.splitContainer1.Panel1MinSize = 150;
            this.RefreshForm(EnumDisplayTypeBox.MFP);
            this.InitStrings();
        }

        /// <summary>
        /// Designer layout. The list controls share Panel1 at the same origin, and the five
        /// register controls share Panel2. btnSave and btnNext share one location, so RefreshForm's
        /// Visible settings decide which of them appears.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBox));
            this.rdbMPF = new RadioButton();
            this.pictureBox4 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.btnNext = new Button();
            this.btnBack = new Button();
            this.splitContainer1 = new SplitContainer();
            this.userControlBoxList1 = new UserControlBoxList();
            this.userControlMFPList1 = new UserControlMFPList();
            this.userControlBoxRegister1 = new UserControlBoxRegister();
            this.btnSave = new Button();
            this.userControlMFPRegister1 = new UserControlMFPRegister();
            this.userControlNoticeRegister1 = new UserControlNoticeRegister();
            this.userControlSortRegister1 = new UserControlSortRegister();
            this.userControlRenameRuleRegister1 = new UserControlRenameRuleRegister();
            this.btnClose = new Button();
            this.rdbNotice = new RadioButton();
            this.rdbSort = new RadioButton();
            this.rdbRename = new RadioButton();
            this.lblSortingExpertPC = new Label();
            this.rdbBox = new RadioButton();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.rdbMPF.Appearance = Appearance.Button;
            this.rdbMPF.Image = Resources._19_MFP_Button;
            this.rdbMPF.ImageAlign = ContentAlignment.BottomCenter;
            this.rdbMPF.Location = new Point(0x1b, 50);
            this.rdbMPF.Name = "rdbMPF";
            this.rdbMPF.Padding = new Padding(0, 10, 0, 0x1e);
            this.rdbMPF.Size = new Size(0x55, 0x70);
            this.rdbMPF.TabIndex = 1;
            this.rdbMPF.TabStop = true;
            this.rdbMPF.Text = "rdbMPF";
            this.rdbMPF.TextAlign = ContentAlignment.TopCenter;
            this.rdbMPF.UseVisualStyleBackColor = true;
            this.rdbMPF.Click += new EventHandler(this.rdbMPF_Click);
            this.rdbMPF.CheckedChanged += new EventHandler(this.rdbMPF_CheckedChanged);
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = (Image)resources.GetObject("pictureBox4.Image");
            this.pictureBox4.Location = new Point(0x326, 0x6f);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(0x2d, 0x2d);
            this.pictureBox4.TabIndex = 0x16;
            this.pictureBox4.TabStop = false;
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(0x326, 0x33);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(0x2d, 0x2d);
            this.pictureBox3.TabIndex = 0x15;
            this.pictureBox3.TabStop = false;
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = Resources._23_SortPC;
            this.pictureBox2.Location = new Point(0x127, 0x53);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x2d, 0x2d);
            this.pictureBox2.TabIndex = 0x10;
            this.pictureBox2.TabStop = false;
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.Location = new Point(0x231, 0x142);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(0x54, 0x1c);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBack.Location = new Point(0x1d7, 0x142);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(0x54, 0x1c);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.splitContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            this.splitContainer1.Location = new Point(0, 0xb5);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.userControlBoxList1);
            this.splitContainer1.Panel1.Controls.Add(this.userControlMFPList1);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.btnBack);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Panel2.Controls.Add(this.userControlNoticeRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlSortRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlRenameRuleRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlBoxRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlMFPRegister1);
            this.splitContainer1.Size = new Size(0x386, 0x165);
            this.splitContainer1.SplitterDistance = 0xf3;
            this.splitContainer1.TabIndex = 0x17;
            this.userControlBoxList1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.userControlBoxList1.Location = new Point(0, 0);
            this.userControlBoxList1.Name = "userControlBoxList1";
            this.userControlBoxList1.Size = new Size(0xec, 350);
            this.userControlBoxList1.TabIndex = 7;
            this.userControlBoxList1.Type = EnumCheckFolderType.Box;
            this.userControlBoxList1.CheckChangedEvent += new UserControlBoxList.CheckChangedEventHandler(this.userControlBoxList1_CheckChangedEvent);
            this.userControlBoxList1.BoxSelectEvent += new UserControlBoxList.BoxSelectEventHandler(this.userControlBoxList1_BoxSelectEvent);
            this.userControlMFPList1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.userControlMFPList1.Location = new Point(0, 0);
            this.userControlMFPList1.Name = "userControlMFPList1";
            this.userControlMFPList1.Size = new Size(0xec, 350);
            this.userControlMFPList1.TabIndex = 7;
            this.userControlMFPList1.Type = EnumCheckFolderType.MFP;
            this.userControlMFPList1.MfpSelectEvent += new UserControlMFPList.MfpSelectEventHandler(this.userControlMFPList1_MfpSelectEvent);
            this.userControlBoxRegister1.Location = new Point(0, 0);
            this.userControlBoxRegister1.Name = "userControlBoxRegister1";
            this.userControlBoxRegister1.Size = new Size(0x284, 0x13c);
            this.userControlBoxRegister1.TabIndex = 8;
            this.userControlBoxRegister1.IsSavedBoxSetting += new UserControlBoxRegister.IsSavedBoxSettingHandler(this.userControlBoxRegister1_IsSavedBoxSetting);
            this.userControlBoxRegister1.BOXInfoListUpdateEvent += new UserControlBoxRegister.BOXInfoListUpdateEventHandler(this.userControlBoxRegister1_BOXInfoListUpdateEvent);
            this.userControlBoxRegister1.IsSortSet += new UserControlBoxRegister.IsSortSetBoxSettingHandler(this.userControlBoxRegister1_IsSortSet);
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(0x231, 0x142);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x54, 0x1c);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.userControlMFPRegister1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.userControlMFPRegister1.Location = new Point(0, 0);
            this.userControlMFPRegister1.Name = "userControlMFPRegister1";
            this.userControlMFPRegister1.Size = new Size(0x287, 0x137);
            this.userControlMFPRegister1.TabIndex = 8;
            this.userControlMFPRegister1.Type = EnumCheckFolderType.MFP;
            this.userControlMFPRegister1.UseButtonList = null;
            this.userControlMFPRegister1.SaveEventWithoutRestart += new UserControlMFPRegister.SaveEventHandler(this.userControlMFPRegister1_SaveEventWithoutRestart);
            this.userControlMFPRegister1.SaveEvent += new UserControlMFPRegister.SaveEventHandler(this.userControlMFPRegister1_SaveEvent);
            this.userControlMFPRegister1.MFPInfoListUpdateEvent += new UserControlMFPRegister.MFPInfoListUpdateEventHandler(this.userControlMFPRegister1_MFPInfoListUpdateEvent);
            this.userControlMFPRegister1.CanSaveEvent += new UserControlMFPRegister.CanSaveEventHandler(this.userControlMFPRegister1_CanSaveEvent);
            this.userControlMFPRegister1.MFPInfoListCopyEvent += new UserControlMFPRegister.MFPInfoListCopyEventHandler(this.userControlMFPRegister1_MFPInfoListCopyEvent);
            this.userControlMFPRegister1.IsSortSet += new UserControlMFPRegister.IsSortSetHandler(this.userControlMFPRegister1_IsSortSet);
            this.userControlNoticeRegister1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.userControlNoticeRegister1.Location = new Point(0, 0);
            this.userControlNoticeRegister1.Name = "userControlNoticeRegister1";
            this.userControlNoticeRegister1.Size = new Size(0x287, 0x137);
            this.userControlNoticeRegister1.TabIndex = 8;
            this.userControlNoticeRegister1.NoticeInfoAddEvent += new UserControlNoticeRegister.NoticeInfoAddEventHandler(this.userControlNoticeRegister1_NoticeInfoAddEvent);
            this.userControlNoticeRegister1.NoticeInfoUndoEvent += new UserControlNoticeRegister.NoticeInfoUndoEventHandler(this.userControlNoticeRegister1_NoticeInfoUndoEvent);
            this.userControlNoticeRegister1.ChangeErrorNoticeValid += new UserControlNoticeRegister.CheckErrorNoticeEventHandler(this.userControlNoticeRegister1_ChangeErrorNoticeValid);
            this.userControlNoticeRegister1.CanDeleteNoticeInfo += new UserControlNoticeRegister.NoticeInfoDeleteEventHandler(this.userControlNoticeRegister1_CanDeleteNoticeInfo);
            this.userControlNoticeRegister1.ChangedCheckValied += new UserControlNoticeRegister.CheckValidEventHandler(this.userControlNoticeRegister1_ChangedCheckValied);
            this.userControlNoticeRegister1.UpdateNoticeInfoEvent += new UserControlNoticeRegister.UpdateNoticeInfoEventHandler(this.userControlNoticeRegister1_UpdateNoticeInfoEvent);
            this.userControlSortRegister1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.userControlSortRegister1.Location = new Point(0, 0);
            this.userControlSortRegister1.Name = "userControlSortRegister1";
            this.userControlSortRegister1.Size = new Size(0x287, 0x137);
            this.userControlSortRegister1.TabIndex = 8;
            this.userControlSortRegister1.CanDeleteSortInfo += new UserControlSortRegister.SortInfoDeleteEventHandler(this.userControlSortRegister1_CanDeleteSortInfo);
            this.userControlSortRegister1.SortInfoUndoEvent += new UserControlSortRegister.SortInfoUndoEventHandler(this.userControlSortRegister1_SortInfoUndoEvent);
            this.userControlSortRegister1.UpdateSortInfoEvent += new UserControlSortRegister.UpdateSortInfoEventHandler(this.userControlSortRegister1_UpdateSortInfoEvent);
            this.userControlSortRegister1.SortInfoAddEvent += new UserControlSortRegister.SortInfoAddEventHandler(this.userControlSortRegister1_SortInfoAddEvent);
            this.userControlRenameRuleRegister1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right;
            this.userControlRenameRuleRegister1.Location = new Point(0, 0);
            this.userControlRenameRuleRegister1.Name = "userControlRenameRuleRegister1";
            this.userControlRenameRuleRegister1.Size = new Size(0x287, 0x137);
            this.userControlRenameRuleRegister1.TabIndex = 8;
            this.userControlRenameRuleRegister1.Type = EnumRenameType.MFP;
            this.userControlRenameRuleRegister1.UpdateRenameRuleEvent += new UserControlRenameRuleRegister.UpdateRenameRuleEventHandler(this.userControlRenameRuleRegister1_UpdateRenameRuleEvent);
            this.userControlRenameRuleRegister1.CanDeleteRenameRule += new UserControlRenameRuleRegister.RenameRuleDeleteEventHandler(this.userControlRenameRuleRegister1_CanDeleteRenameRule);
            this.userControlRenameRuleRegister1.RenameRuleUndoEvent += new UserControlRenameRuleRegister.RenameRuleUndoEventHandler(this.userControlRenameRuleRegister1_RenameRuleUndoEvent);
            this.userControlRenameRuleRegister1.ChangedCheckValied += new UserControlRenameRuleRegister.CheckValidEventHandler(this.userControlRenameRuleRegister1_ChangedCheckValied);
            this.userControlRenameRuleRegister1.RenameRuleAddEvent += new UserControlRenameRuleRegister.RenameRuleAddEventHandler(this.userControlRenameRuleRegister1_RenameRuleAddEvent);
            this.btnClose.Location = new Point(0x321, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x5d, 0x20);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.rdbNotice.Appearance = Appearance.Button;
            this.rdbNotice.ImageAlign = ContentAlignment.BottomCenter;
            this.rdbNotice.Location = new Point(0x284, 0x45);
            this.rdbNotice.Name = "rdbNotice";
            this.rdbNotice.Size = new Size(0x5b, 0x30);
            this.rdbNotice.TabIndex = 5;
            this.rdbNotice.TabStop = true;
            this.rdbNotice.Text = "rdbNotice";
            this.rdbNotice.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbNotice.UseVisualStyleBackColor = true;
            this.rdbNotice.Click += new EventHandler(this.rdbNotice_Click);
            this.rdbNotice.CheckedChanged += new EventHandler(this.rdbNotice_CheckedChanged);
            this.rdbSort.Appearance = Appearance.Button;
            this.rdbSort.ImageAlign = ContentAlignment.BottomCenter;
            this.rdbSort.Location = new Point(0x20a, 0x45);
            this.rdbSort.Name = "rdbSort";
            this.rdbSort.Size = new Size(0x5b, 0x30);
            this.rdbSort.TabIndex = 4;
            this.rdbSort.TabStop = true;
            this.rdbSort.Text = "rdbSort";
            this.rdbSort.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbSort.UseVisualStyleBackColor = true;
            this.rdbSort.Click += new EventHandler(this.rdbSort_Click);
            this.rdbSort.CheckedChanged += new EventHandler(this.rdbSort_CheckedChanged);
            this.rdbRename.Appearance = Appearance.Button;
            this.rdbRename.ImageAlign = ContentAlignment.BottomCenter;
            this.rdbRename.Location = new Point(0x183, 0x45);
            this.rdbRename.Name = "rdbRename";
            this.rdbRename.Size = new Size(0x68, 0x30);
            this.rdbRename.TabIndex = 3;
            this.rdbRename.TabStop = true;
            this.rdbRename.Text = "rdbRename";
            this.rdbRename.TextAlign = ContentAlignment.MiddleCenter;
            this.rdbRename.UseVisualStyleBackColor = true;
            this.rdbRename.Click += new EventHandler(this.rdbRename_Click);
            this.rdbRename.CheckedChanged += new EventHandler(this.rdbRename_CheckedChanged);
            this.lblSortingExpertPC.BackColor = Color.Transparent;
            this.lblSortingExpertPC.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.lblSortingExpertPC.ForeColor = Color.White;
            this.lblSortingExpertPC.Location = new Point(0x112, 0x3e);
            this.lblSortingExpertPC.Name = "lblSortingExpertPC";
            this.lblSortingExpertPC.Size = new Size(0x55, 12);
            this.lblSortingExpertPC.TabIndex = 15;
            this.lblSortingExpertPC.Text = "lblSortingExpertPC";
            this.rdbBox.Appearance = Appearance.Button;
            this.rdbBox.Image = Resources._20_Box_Button;
            this.rdbBox.ImageAlign = ContentAlignment.BottomCenter;
            this.rdbBox.Location = new Point(0x9b, 50);
            this.rdbBox.Name = "rdbBox";
            this.rdbBox.Padding = new Padding(0, 10, 0, 10);
            this.rdbBox.Size = new Size(70, 80);
            this.rdbBox.TabIndex = 2;
            this.rdbBox.TabStop = true;
            this.rdbBox.Text = "rdbBox";
            this.rdbBox.TextAlign = ContentAlignment.TopCenter;
            this.rdbBox.TextImageRelation = TextImageRelation.TextAboveImage;
            this.rdbBox.UseVisualStyleBackColor = true;
            this.rdbBox.Click += new EventHandler(this.rdbBox_Click);
            this.rdbBox.CheckedChanged += new EventHandler(this.rdbBox_CheckedChanged);
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.Image = Resources._15_BoxScan_BackGround;
            this.pictureBox1.Location = new Point(1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(900, 180);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(902, 0x219);
            base.Controls.Add(this.rdbMPF);
            base.Controls.Add(this.pictureBox4);
            base.Controls.Add(this.pictureBox3);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.rdbNotice);
            base.Controls.Add(this.rdbSort);
            base.Controls.Add(this.rdbRename);
            base.Controls.Add(this.lblSortingExpertPC);
            base.Controls.Add(this.rdbBox);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "frmBox";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmBox";
            base.Load += new EventHandler(this.frmBox_Load);
            base.FormClosing += new FormClosingEventHandler(this.frmBox_FormClosing);
            ((ISupportInitialize)this.pictureBox4).EndInit();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings, then lets each user
        /// control load its own strings.
        /// </summary>
        private void InitStrings() {
            this.Text = rm.GetString("STR48_FRM_1");
            this.lblSortingExpertPC.Text = rm.GetString("STR48_LBL_1");
            this.userControlBoxRegister1.lblCaption.Text = rm.GetString("STR49_LBL_3");
            this.userControlRenameRuleRegister1.lblCaption.Text = rm.GetString("STR50_LBL_2");
            this.userControlSortRegister1.lblCaption.Text = rm.GetString("STR51_LBL_2");
            this.userControlNoticeRegister1.lblCaption.Text = rm.GetString("STR52_LBL_2");
            this.btnClose.Text = rm.GetString("STR48_BTN_1");
            this.btnNext.Text = rm.GetString("STR48_BTN_7");
            this.btnBack.Text = rm.GetString("STR49_BTN_7");
            this.btnSave.Text = rm.GetString("STR52_BTN_6");
            this.rdbMPF.Text = rm.GetString("STR48_RDB_1");
            this.rdbBox.Text = rm.GetString("STR48_RDB_2");
            this.rdbRename.Text = rm.GetString("STR48_RDB_3");
            this.rdbSort.Text = rm.GetString("STR48_RDB_4");
            this.rdbNotice.Text = rm.GetString("STR48_RDB_5");
            this.userControlMFPList1.InitStrings();
            this.userControlBoxList1.InitStrings();
            this.userControlMFPRegister1.InitStrings();
            this.userControlBoxRegister1.InitStrings();
            this.userControlRenameRuleRegister1.InitStrings();
            this.userControlSortRegister1.InitStrings();
            this.userControlNoticeRegister1.InitStrings();
            // Set after the notice control's own InitStrings, so this is the last visibility
            // setting applied to that checkbox here.
            this.userControlNoticeRegister1.chkSendErrorNotice.Visible = true;
        }

        /// <summary>
        /// True when the box list's device has at least one BOXInfo with BOXUsed equal to 0; a null
        /// device, a null list or an empty list gives false.
        /// </summary>
        private bool IsNextButtonEnabledOnBox() {
            if ((this.userControlBoxList1.GetMFPInfo() != null) && (this.userControlBoxList1.GetMFPInfo().BOXList != null)) {
                foreach (BOXInfo info in this.userControlBoxList1.GetMFPInfo().BOXList) {
                    if (info.BOXUsed == 0) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The selected device passes only with a non-empty name, a non-empty IP address and a spec
        /// key other than -1.
        /// </summary>
        private bool IsNextButtonEnabledOnMFP() {
            MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();
            return (((selectedMFPInfo != null) && !string.IsNullOrEmpty(selectedMFPInfo.MFPName)) && (!string.IsNullOrEmpty(selectedMFPInfo.IPAddress) && (selectedMFPInfo.MFPSpecKey != -1)));
        }

        /// <summary>
        /// Needs the box stage first. With rename unchecked the stage counts as done; with it
        /// checked, the box list must report at least one rename rule set.
        /// </summary>
        private bool IsNextButtonEnabledOnRename() {
            if (!this.IsNextButtonEnabledOnBox()) {
                return false;
            }
            if (!this.userControlRenameRuleRegister1.chkEnabled.Checked) {
                return true;
            }
            return this.userControlBoxList1.IsAnyRenameRuleSet();
        }

        /// <summary>
        /// Needs the rename stage, then the box list must report that every sort info is set.
        /// </summary>
        private bool IsNextButtonEnabledOnSort() {
            if (!this.IsNextButtonEnabledOnRename()) {
                return false;
            }
            return this.userControlBoxList1.IsEverySortInfoSet();
        }

        /// <summary>
        /// Final gate for Save. With notices unchecked the Sort gate alone decides; with them
        /// checked, at least one notice must be set.
        /// </summary>
        private bool IsSaveButtonEnabledOnNotice() {
            if (!this.IsNextButtonEnabledOnSort()) {
                return false;
            }
            if (!this.userControlNoticeRegister1.chkEnabled.Checked) {
                return true;
            }
            return this.userControlBoxList1.IsAnyNoticeInfoSet();
        }

        /// <summary>
        /// Highlights the current page's button. In WinForms, setting BackColor turns
        /// UseVisualStyleBackColor off, so the else branch turns it back on to restore the normal
        /// look.
        /// </summary>
        private void rdbBox_CheckedChanged(object sender, EventArgs e) {
            if (this.rdbBox.Checked) {
                this.rdbBox.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else {
                this.rdbBox.BackColor = Color.Empty;
                this.rdbBox.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// A radio click jumps straight to its page; ChangeRadioButtonEnabled has already disabled
        /// the buttons of pages not yet reachable.
        /// </summary>
        private void rdbBox_Click(object sender, EventArgs e) {
            this.RefreshForm(EnumDisplayTypeBox.Box);
        }

        private void rdbMPF_CheckedChanged(object sender, EventArgs e) {
            if (this.rdbMPF.Checked) {
                this.rdbMPF.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else {
                this.rdbMPF.BackColor = Color.Empty;
                this.rdbMPF.UseVisualStyleBackColor = true;
            }
        }

        private void rdbMPF_Click(object sender, EventArgs e) {
            this.RefreshForm(EnumDisplayTypeBox.MFP);
        }

        private void rdbNotice_CheckedChanged(object sender, EventArgs e) {
            if (this.rdbNotice.Checked) {
                this.rdbNotice.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else {
                this.rdbNotice.BackColor = Color.Empty;
                this.rdbNotice.UseVisualStyleBackColor = true;
            }
        }

        private void rdbNotice_Click(object sender, EventArgs e) {
            this.RefreshForm(EnumDisplayTypeBox.Notice);
        }

        private void rdbRename_CheckedChanged(object sender, EventArgs e) {
            if (this.rdbRename.Checked) {
                this.rdbRename.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else {
                this.rdbRename.BackColor = Color.Empty;
                this.rdbRename.UseVisualStyleBackColor = true;
            }
        }

        private void rdbRename_Click(object sender, EventArgs e) {
            this.RefreshForm(EnumDisplayTypeBox.Rename);
        }

        private void rdbSort_CheckedChanged(object sender, EventArgs e) {
            if (this.rdbSort.Checked) {
                this.rdbSort.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else {
                this.rdbSort.BackColor = Color.Empty;
                this.rdbSort.UseVisualStyleBackColor = true;
            }
        }

        private void rdbSort_Click(object sender, EventArgs e) {
            this.RefreshForm(EnumDisplayTypeBox.Sort);
        }

        /// <summary>
        /// Recomputes the radio buttons first, then shows one list and one register control for the
        /// target page and sets Next or Save from that page's gate.
        /// </summary>
        private void RefreshForm(EnumDisplayTypeBox displayType) {
            this.ChangeRadioButtonEnabled();
            if (displayType == EnumDisplayTypeBox.MFP) {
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
                this.rdbMPF.Checked = true;
                // When returning to the MFP page from another page, the password typed in the box
                // list is written into the selected device, because that field is only on the box
                // page.
                if (this.type != EnumDisplayTypeBox.MFP) {
                    // GetSelectedMFPInfo is dereferenced without a null check, so this branch
                    // expects a selected device.
                    this.userControlMFPList1.GetSelectedMFPInfo().BOXAdminPass = this.userControlBoxList1.txtPassword.Text;
                }
                this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            }
            else if (displayType == EnumDisplayTypeBox.Box) {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                // The box list control is shared by the Box, Rename, Sort and Notice pages;
                // RefreshControl switches its display to the given page.
                this.userControlBoxList1.RefreshControl(new EnumDisplayTypeBox?(EnumDisplayTypeBox.Box), null);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = true;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;
                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;
                this.rdbBox.Checked = true;
                // The selected device is passed to the box list only when coming from the MFP
                // page; moving back from a later page keeps the box list's current device.
                if (this.type == EnumDisplayTypeBox.MFP) {
                    MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();
                    this.userControlBoxList1.SetMFPInfo(selectedMFPInfo);
                    bool flag = false;
                    foreach (BOXInfo info2 in selectedMFPInfo.BOXList) {
                        if (info2.BOXUsed == 0) {
                            flag = true;
                        }
                    }
                    // If no box has BOXUsed equal to 0, the register control is cleared so that it
                    // does not keep showing a box from an earlier device.
                    if (!flag) {
                        this.userControlBoxRegister1.SetBOXInfo(null);
                    }
                }
                this.btnNext.Enabled = this.IsNextButtonEnabledOnBox();
            }
            else if (displayType == EnumDisplayTypeBox.Rename) {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                this.userControlBoxList1.RefreshControl(new EnumDisplayTypeBox?(EnumDisplayTypeBox.Rename), null);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = true;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;
                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;
                this.rdbRename.Checked = true;
                this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            }
            else if (displayType == EnumDisplayTypeBox.Sort) {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                this.userControlBoxList1.RefreshControl(new EnumDisplayTypeBox?(EnumDisplayTypeBox.Sort), null);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = true;
                this.userControlNoticeRegister1.Visible = false;
                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;
                this.rdbSort.Checked = true;
                this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            }
            else if (displayType == EnumDisplayTypeBox.Notice) {
                this.userControlMFPList1.Visible = false;
                this.userControlBoxList1.Visible = true;
                this.userControlBoxList1.RefreshControl(new EnumDisplayTypeBox?(EnumDisplayTypeBox.Notice), null);
                this.userControlMFPRegister1.Visible = false;
                this.userControlBoxRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = true;
                this.btnNext.Visible = false;
                this.btnBack.Visible = true;
                this.btnSave.Visible = true;
                // Save is disabled and then set from the notice gate, so it ends up enabled only
                // when every stage passes.
                this.btnSave.Enabled = false;
                this.rdbNotice.Checked = true;
                this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            }
            // Recorded last so that the branches above could compare against the page being left.
            this.type = displayType;
        }

        /// <summary>
        /// Collects the check states and the password into the selected device, writes every
        /// setting, and returns true only if all nine writes succeed. isRestart decides whether a
        /// full success also restarts the service.
        /// </summary>
        private bool Save(bool isRestart) {
            if (this.userControlMFPList1.GetSelectedMFPInfo() != null) {
                this.userControlMFPList1.GetSelectedMFPInfo().BOXSetting.IsRenameEnable = this.userControlRenameRuleRegister1.chkEnabled.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().BOXSetting.IsNoticeEnable = this.userControlNoticeRegister1.chkEnabled.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().BOXSetting.IsSendErrorNotice = this.userControlNoticeRegister1.chkSendErrorNotice.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().BOXAdminPass = this.userControlBoxList1.txtPassword.Text;
            }
            // The box list's entries replace sortAccess's list, so edits made in the control are
            // what gets saved.
            this.sortAccess.BoxSortSetting.BoxSortList = this.userControlBoxList1.GetBoxSortInfoList();
            this.userControlBoxList1.RefreshBoxSortInfoListInstance();
            // Pruning runs after the box list is taken over, so the saved box entries are also
            // limited to devices in the panel list.
            this.DeleteFreeSortInfo();
            // The temporary folder is created before any ...ForTemporaryFolder call writes into
            // it.
            InternalDataControlSingleton.GetInstance().CreateTemporaryFolder();
            // Each save result is kept in its own variable, so every write runs even when an
            // earlier one fails.
            bool flag = this.panelAccess.PanelDataSaveForTemporaryFolder();
            bool flag2 = this.sortAccess.RenameDataSaveForTemporaryFolder();
            bool flag3 = this.sortAccess.SortDataSaveForTemporaryFolder();
            bool flag4 = this.sortAccess.SortSettingDataSaveForTemporaryFolder();
            bool flag5 = this.sortAccess.BoxSortSettingDataSaveForTemporaryFolder();
            bool flag6 = this.sortAccess.FAXTSISortSettingDataSaveForTemporaryFolder();
            bool flag7 = this.sortAccess.FAXTransferSortSettingDataSaveForTemporaryFolder();
            bool flag8 = this.noticeAccess.NoticeSettingDataSaveForTemporaryFolder();
            // The search setting is saved through the singleton, and it becomes the singleton's
            // current value only when that save reports success.
            bool flag9 = InternalDataControlSingleton.GetInstance().SearchSettingSave(this.mfpSearchSetting);
            if (flag9) {
                InternalDataControlSingleton.GetInstance().MFPSearchSetting = this.mfpSearchSetting;
            }
            // For example, Save(false) after nine successful writes returns true without a
            // restart; Save(true) with one failed write returns false and does not restart.
            if (((((flag && flag2) && flag3) && flag4 && flag5 && flag6) && (flag7 && flag8 && flag9)) && isRestart) {
                ServiceUtil.ServiceRestartEvent(this);
            }
            return ((((flag && flag2) && flag3) && flag4 && flag5 && flag6) && (flag7 && flag8 && flag9));
        }

        /// <summary>
        /// Returns the box entry for the device and box number. If none exists, a new entry is
        /// added to the list, so a lookup can grow the list.
        /// </summary>
        private BoxSortInfo SelectBoxSortInfo(string deviceID, int boxNo) {
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList) {
                if ((info.DeviceID == deviceID) && (info.BoxNo == boxNo)) {
                    return info;
                }
            }
            // The new entry has only DeviceID and BoxNo set; its other fields keep BoxSortInfo's
            // defaults.
            BoxSortInfo item = new BoxSortInfo();
            item.DeviceID = deviceID;
            item.BoxNo = boxNo;
            this.sortAccess.BoxSortSetting.BoxSortList.Add(item);
            return item;
        }

        /// <summary>
        /// Same find-or-add rule, keyed on device id and fax sender id, on the transfer list.
        /// </summary>
        private FAXTransferSortInfo SelectFAXTransferSortInfo(string deviceID, string faxSenderID) {
            foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList) {
                if ((info.DeviceID == deviceID) && (info.FAXSenderID == faxSenderID)) {
                    return info;
                }
            }
            FAXTransferSortInfo item = new FAXTransferSortInfo();
            item.DeviceID = deviceID;
            item.FAXSenderID = faxSenderID;
            this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(item);
            return item;
        }

        /// <summary>
        /// Same find-or-add rule on the TSI list; the match uses FAXSenderID, as on the transfer
        /// list.
        /// </summary>
        private FAXTSISortInfo SelectFAXTSISortInfo(string deviceID, string faxSenderID) {
            foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList) {
                if ((info.DeviceID == deviceID) && (info.FAXSenderID == faxSenderID)) {
                    return info;
                }
            }
            FAXTSISortInfo item = new FAXTSISortInfo();
            item.DeviceID = deviceID;
            item.FAXSenderID = faxSenderID;
            this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(item);
            return item;
        }

        /// <summary>
        /// Find-or-add on the scan list, keyed on device id only.
        /// </summary>
        private ScanSortInfo SelectScanSortInfo(string deviceID) {
            foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList) {
                if (info.DeviceID == deviceID) {
                    return info;
                }
            }
            ScanSortInfo item = new ScanSortInfo();
            item.DeviceID = deviceID;
            this.sortAccess.ScanSortSetting.ScanSortList.Add(item);
            return item;
        }

        /// <summary>
        /// Changes every matching entry's box number, not only the first, so duplicate entries move
        /// together.
        /// </summary>
        private void UpdateBoxSortInfo(string deviceID, int originalBoxNo, int newBoxNo) {
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList) {
                if ((info.DeviceID == deviceID) && (info.BoxNo == originalBoxNo)) {
                    info.BoxNo = newBoxNo;
                }
            }
        }

        /// <summary>
        /// Shows the box picked in the list in the register control.
        /// </summary>
        private void userControlBoxList1_BoxSelectEvent(object sender, BoxEventArgs e) {
            this.userControlBoxRegister1.SetBOXInfo(e.Info);
        }

        /// <summary>
        /// Any check change in the box list counts as an unsaved setting, both here and in the
        /// device list's marker.
        /// </summary>
        private void userControlBoxList1_CheckChangedEvent(object sender, EventArgs e) {
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Applies a box add, edit or delete from the register control to the shown device and its
        /// box sort entries, then reselects the updated row.
        /// </summary>
        private void userControlBoxRegister1_BOXInfoListUpdateEvent(object sender, BOXInfoListEventArgs e) {
            int index = 0;
            // The last row whose BOXNo equals UpdateBoxNo is selected; with no match, row 0 is
            // selected.
            for (int i = 0; i < e.InfoList.Count; i++) {
                if (e.InfoList[i].BOXNo == e.UpdateBoxNo) {
                    index = i;
                }
            }
            List<int> selectedRowsIndexes = new List<int> {
                index
            };
            MFPInfo mFPInfo = this.userControlBoxList1.GetMFPInfo();
            // Sort entries follow a box-number change, so the box keeps its rename, sort and
            // notice settings under the new number.
            if (e.IsUpdateBoxNo) {
                this.UpdateBoxSortInfo(mFPInfo.DeviceID, e.OriginalBoxNo, e.UpdateBoxNo);
            }
            // A deleted box removes its sort entry. The entry is found by UpdateBoxNo, so the
            // event must carry the deleted box's number there.
            if (e.IsDeleteBox) {
                this.DeleteBoxSortInfo(mFPInfo.DeviceID, e.UpdateBoxNo);
            }
            // The device takes over the new box list and the current password before being passed
            // back to the box list.
            mFPInfo.BOXList = e.InfoList;
            mFPInfo.BOXAdminPass = this.userControlBoxList1.txtPassword.Text;
            this.userControlBoxList1.SetMFPInfo(mFPInfo);
            this.userControlBoxList1.RefreshBoxList(selectedRowsIndexes);
            bool flag = false;
            foreach (BOXInfo info2 in mFPInfo.BOXList) {
                if (info2.BOXUsed == 0) {
                    flag = true;
                }
            }
            // If no box has BOXUsed equal to 0, the register control is cleared.
            if (!flag) {
                this.userControlBoxRegister1.SetBOXInfo(null);
            }
            // The Next button and the radio buttons are recomputed because the box gate may have
            // changed.
            this.btnNext.Enabled = this.IsNextButtonEnabledOnBox();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// The register control can ask whether everything is saved; true only when neither dirty
        /// flag is set.
        /// </summary>
        private bool userControlBoxRegister1_IsSavedBoxSetting() {
            return (!this.m_isUpdateSettings && !this.m_isUpdateMFPInfo);
        }

        /// <summary>
        /// True when the box's sort entry has a sort id. Because of SelectBoxSortInfo, the lookup
        /// adds an empty entry for a box that had none.
        /// </summary>
        private bool userControlBoxRegister1_IsSortSet(object sender, IsSortSetBoxSettingEventArgs e) {
            return !string.IsNullOrEmpty(this.SelectBoxSortInfo(e.DeviceID, e.BoxNo).SortInfoID);
        }

        /// <summary>
        /// Selecting a device discards unsaved rule edits, reloads the lists and points every
        /// control at the new device.
        /// </summary>
        private void userControlMFPList1_MfpSelectEvent(object sender, MfpEventArgs e) {
            // Runs before the lists are handed out, so the controls receive the reloaded objects,
            // not those of the previous device.
            this.CopyDataAccessForMFPSelectionChanged();
            this.userControlBoxList1.SetRenameList(this.sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameList(this.sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameRelationList(this.sortAccess.ReNameSetting.RenameRelationList);
            this.userControlBoxList1.SetSortList(this.sortAccess.SortSetting.SortList);
            this.userControlSortRegister1.SetSortList(this.sortAccess.SortSetting.SortList);
            this.userControlBoxList1.SetNoticeList(this.noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeInfoList(this.noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeGroupList(this.noticeAccess.NoticeSetting.NoticeGroupList);
            this.userControlBoxList1.SetBoxSortInfoList(this.sortAccess.BoxSortSetting.BoxSortList);
            this.userControlBoxList1.SetMFPInfo(e.Info);
            this.userControlBoxRegister1.SetMFPInfo(e.Info);
            this.userControlMFPRegister1.SetMFPInfo(e.Info);
            // With no device selected, the three checkboxes keep their previous states.
            if (e.Info != null) {
                this.userControlRenameRuleRegister1.chkEnabled.Checked = e.Info.BOXSetting.IsRenameEnable;
                this.userControlNoticeRegister1.chkEnabled.Checked = e.Info.BOXSetting.IsNoticeEnable;
                this.userControlNoticeRegister1.chkSendErrorNotice.Checked = e.Info.BOXSetting.IsSendErrorNotice;
            }
            // Gates are recomputed after the checkboxes are set, since the rename and notice gates
            // read them.
            this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            this.ChangeRadioButtonEnabled();
            // Only the settings flag is cleared; m_isUpdateMFPInfo stays set, so unsaved
            // device-list changes still prompt on close.
            this.userControlMFPList1.SetUpdateSortSettings(false);
            this.m_isUpdateSettings = false;
        }

        /// <summary>
        /// Copies the selected device's sort settings to the device id in e.UpdateMFPInfo. The
        /// per-box entries are deep copies, so the new device's entries are separate objects from
        /// the original's. The selectors create empty entries for the original device wherever it
        /// had none. The new device list is placed in the panel setting, then the settings are saved
        /// and the service restarted before the device list control is refreshed.
        /// </summary>
        private void userControlMFPRegister1_MFPInfoListCopyEvent(object sender, MFPinfoListCopyEventArgs e) {
            // Besides the sort entries, the new device takes the original's ColorType.
            e.UpdateMFPInfo.ColorType = e.OriginalMFPInfo.ColorType;
            // Copies only the first scan entry of the selected device. The new entry gets the same
            // NoticeList reference as the source entry.
            foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList) {
                if (info.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID) {
                    ScanSortInfo item = new ScanSortInfo();
                    item.DeviceID = e.UpdateMFPInfo.DeviceID;
                    item.SortInfoID = info.SortInfoID;
                    item.NoticeList = info.NoticeList;
                    this.sortAccess.ScanSortSetting.ScanSortList.Add(item);
                    break;
                }
            }
            // Copies the first transfer entry of the selected device field by field;
            // ReNameIDFolderList is assigned the source's list reference.
            foreach (FAXTransferSortInfo info3 in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList) {
                if (info3.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID) {
                    FAXTransferSortInfo info4 = new FAXTransferSortInfo();
                    info4.DeviceID = e.UpdateMFPInfo.DeviceID;
                    info4.FAXSenderID = info3.FAXSenderID;
                    info4.ReNameIDFile = info3.ReNameIDFile;
                    info4.IsReNameFolder = info3.IsReNameFolder;
                    info4.ReNameIDFolder = info3.ReNameIDFolder;
                    info4.ReNameIDFolderList = info3.ReNameIDFolderList;
                    info4.SortInfoID = info3.SortInfoID;
                    info4.NoticeInfoID = info3.NoticeInfoID;
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(info4);
                    break;
                }
            }
            // For each box of the original device, one transfer, one box and one TSI entry are
            // copied through DeepCopy and re-keyed to the new device id.
            foreach (BOXInfo info5 in e.OriginalMFPInfo.BOXList) {
                FAXTransferSortInfo info6 = (FAXTransferSortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(this.SelectFAXTransferSortInfo(e.OriginalMFPInfo.DeviceID, info5.FAXSenderID));
                info6.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(info6);
                BoxSortInfo info7 = (BoxSortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(this.SelectBoxSortInfo(e.OriginalMFPInfo.DeviceID, info5.BOXNo));
                info7.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.BoxSortSetting.BoxSortList.Add(info7);
                FAXTSISortInfo info8 = (FAXTSISortInfo)InternalDataControlSingleton.GetInstance().DeepCopy(this.SelectFAXTSISortInfo(e.OriginalMFPInfo.DeviceID, info5.FAXSenderID));
                info8.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(info8);
            }
            // The new device list goes into the panel setting before Save, so the copied device is
            // written along with its entries.
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            if (this.Save(true)) {
                this.m_isUpdateSettings = false;
                this.m_isUpdateMFPInfo = false;
                this.userControlMFPList1.SetUpdateSortSettings(false);
            }
            // Remembers the selected row before the list is reloaded, defaulting to 0 when no row
            // is selected, and reselects that index afterwards.
            int index = 0;
            if (this.userControlMFPList1.lstMFP.SelectedRows.Count > 0) {
                index = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;
            }
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);
            this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
            // Set after the save, so the form still counts the device list as changed even when
            // the save above succeeded.
            this.m_isUpdateMFPInfo = true;
        }

        /// <summary>
        /// Applies a device-list change from the register control, keeps or moves the selection,
        /// and refreshes the box controls for the updated device.
        /// </summary>
        private void userControlMFPRegister1_MFPInfoListUpdateEvent(object sender, MFPinfoListEventArgs e) {
            int index = 0;
            string item = null;
            MFPInfo info = null;
            // The last device in InfoList whose id appears in UpdateList wins. With no match,
            // index stays 0 and item and info stay null.
            for (int i = 0; i < e.InfoList.Count; i++) {
                foreach (string str2 in e.UpdateList) {
                    if (e.InfoList[i].DeviceID == str2) {
                        index = i;
                        item = str2;
                        info = e.InfoList[i];
                    }
                }
            }
            // The device to compare with is the deleted one when there is one, otherwise the
            // current selection.
            string deviceID = null;
            if (e.DeletedMFPInfo != null) {
                deviceID = e.DeletedMFPInfo.DeviceID;
            }
            else {
                MFPInfo selectedMFPInfo = this.userControlMFPList1.GetSelectedMFPInfo();
                if (selectedMFPInfo != null) {
                    deviceID = selectedMFPInfo.DeviceID;
                }
            }
            // Turned off while the lists are replaced, and turned back on in every branch below
            // before the method leaves it.
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(false);
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);
            this.userControlBoxRegister1.SetMFPInfoList(e.InfoList);
            // An empty list leaves nothing to select, so the register control is cleared instead.
            if (e.InfoList.Count == 0) {
                this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                this.userControlMFPRegister1.SetMFPInfo(null);
            }
            else {
                // The updated device is the one already in use, so the row is reselected and the
                // controls get the updated info directly. For example, editing the selected
                // device's IP lands here.
                if (deviceID == item) {
                    this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
                    this.userControlMFPRegister1.SetMFPInfo(info);
                    this.userControlBoxList1.SetMFPInfo(info);
                    this.userControlBoxRegister1.SetMFPInfo(info);
                    bool flag = false;
                    if (info == null) {
                        flag = true;
                    }
                    else {
                        foreach (BOXInfo info3 in info.BOXList) {
                            if (info3.BOXUsed == 0) {
                                flag = true;
                            }
                        }
                    }
                    if (!flag) {
                        this.userControlBoxRegister1.SetBOXInfo(null);
                    }
                    this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                }
                else {
                    // A different device was updated. Its box controls are refreshed, and the
                    // list's selection path then makes that row the selected device.
                    bool flag2 = false;
                    if (info == null) {
                        flag2 = true;
                    }
                    else {
                        foreach (BOXInfo info4 in info.BOXList) {
                            if (info4.BOXUsed == 0) {
                                flag2 = true;
                            }
                        }
                    }
                    if (!flag2) {
                        this.userControlBoxRegister1.SetBOXInfo(null);
                    }
                    this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                    // If the row is already selected, the selected event is raised directly;
                    // otherwise selecting the row is left to trigger the change.
                    if (this.userControlMFPList1.lstMFP.Rows[index].Selected) {
                        this.userControlMFPList1.RaiseSelectedEvent();
                    }
                    else {
                        this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
                    }
                    // Checkbox states come from the updated device's box setting, after the
                    // selection path above has run.
                    if (info != null) {
                        this.userControlRenameRuleRegister1.chkEnabled.Checked = info.BOXSetting.IsRenameEnable;
                        this.userControlNoticeRegister1.chkEnabled.Checked = info.BOXSetting.IsNoticeEnable;
                        this.userControlNoticeRegister1.chkSendErrorNotice.Checked = info.BOXSetting.IsSendErrorNotice;
                    }
                }
                this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
                this.ChangeRadioButtonEnabled();
            }
            // Entries for removed devices are pruned on every list update, including when the list
            // is empty.
            this.DeleteFreeSortInfo();
            this.m_isUpdateMFPInfo = true;
        }

        /// <summary>
        /// Save with restart, requested by the MFP register control; the dirty flags are not
        /// cleared here.
        /// </summary>
        private bool userControlMFPRegister1_SaveEvent(object sender, EventArgs e) {
            return this.Save(true);
        }

        /// <summary>
        /// Save without restart. On success only the device list's marker is cleared; the form's
        /// flags stay set.
        /// </summary>
        private bool userControlMFPRegister1_SaveEventWithoutRestart(object sender, EventArgs e) {
            bool flag = this.Save(false);
            if (flag) {
                this.userControlMFPList1.SetUpdateSortSettings(false);
            }
            return flag;
        }

        /// <summary>
        /// Lets the register control ask the same wizard-completeness question used when the form
        /// closes.
        /// </summary>
        private APMessage userControlMFPRegister1_CanSaveEvent(object sender, EventArgs e) {
            return this.CanSave();
        }

        /// <summary>
        /// On this form the MFP register control's sort check always answers false.
        /// </summary>
        private bool userControlMFPRegister1_IsSortSet(object sender, IsSortSetEventArgs e) {
            return false;
        }

        /// <summary>
        /// Any change to the error-notice option updates the Save gate and marks the settings as
        /// unsaved.
        /// </summary>
        private void userControlNoticeRegister1_ChangeErrorNoticeValid(object sender, bool check) {
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        private void userControlNoticeRegister1_ChangedCheckValied(object sender, bool check) {
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// A notice may be deleted only if no use button, scan entry notice list, other file, box,
        /// TSI or transfer entry refers to its id. The first reference found returns false.
        /// </summary>
        private bool userControlNoticeRegister1_CanDeleteNoticeInfo(object sender, NoticeInfoDeleteEventArgs e) {
            if (this.panelAccess.SelectUseButton() != null) {
                foreach (UseButton button in this.panelAccess.SelectUseButton()) {
                    if (button.NoticeInfoID == e.NoticeInfo.NoticeInfoID) {
                        return false;
                    }
                }
            }
            // Scan entries hold a list of notices, so each entry's whole list is searched.
            if (this.sortAccess.ScanSortSetting.ScanSortList != null) {
                foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList) {
                    foreach (DRADEVIO.SortDataModels.Sort.NoticeInfo info2 in info.NoticeList) {
                        if (info2.NoticeInfoID == e.NoticeInfo.NoticeInfoID) {
                            return false;
                        }
                    }
                }
            }
            if (this.sortAccess.OtherSortSetting.OtherFileList != null) {
                foreach (OtherFileinfo info3 in this.sortAccess.OtherSortSetting.OtherFileList) {
                    if (info3.NoticeInfoID == e.NoticeInfo.NoticeInfoID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.BoxSortSetting.BoxSortList != null) {
                foreach (BoxSortInfo info4 in this.sortAccess.BoxSortSetting.BoxSortList) {
                    if (info4.NoticeInfoID == e.NoticeInfo.NoticeInfoID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.FAXTSISortSetting.FAXTSISortList != null) {
                foreach (FAXTSISortInfo info5 in this.sortAccess.FAXTSISortSetting.FAXTSISortList) {
                    if (info5.NoticeInfoID == e.NoticeInfo.NoticeInfoID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null) {
                foreach (FAXTransferSortInfo info6 in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList) {
                    if (info6.NoticeInfoID == e.NoticeInfo.NoticeInfoID) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Assigns the added notice to every selected box entry, then redraws the list and rechecks
        /// the Save gate.
        /// </summary>
        private void userControlNoticeRegister1_NoticeInfoAddEvent(object sender, NoticeInfoAddEventArgs e) {
            foreach (BoxSortInfo info in this.userControlBoxList1.GetSelectedBoxSortInfos()) {
                info.NoticeInfoID = e.NoticeInfo.NoticeInfoID;
            }
            this.userControlBoxList1.RefreshBoxList();
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Resets the selected boxes' notice to the fixed value NOTICE_NON, not to an empty string.
        /// </summary>
        private void userControlNoticeRegister1_NoticeInfoUndoEvent(object sender, EventArgs e) {
            foreach (BoxSortInfo info in this.userControlBoxList1.GetSelectedBoxSortInfos()) {
                info.NoticeInfoID = "NOTICE_NON";
            }
            this.userControlBoxList1.RefreshBoxList();
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// The box list takes the edited notice list. It is redrawn only when an existing notice
        /// was edited, since only then can shown names change.
        /// </summary>
        private void userControlNoticeRegister1_UpdateNoticeInfoEvent(object sender, UpdateNoticeInfoEventArgs e) {
            this.userControlBoxList1.SetNoticeList(e.NoticeInfoList);
            if (e.OriginalNoticeInfo != null) {
                this.userControlBoxList1.RefreshBoxList();
            }
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Toggling rename changes the rename gate, so Next and the radio buttons are recomputed.
        /// </summary>
        private void userControlRenameRuleRegister1_ChangedCheckValied(object sender, bool check) {
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// A rename rule may be deleted only when no box entry uses it as its file rename id. Other
        /// sort lists are not searched here.
        /// </summary>
        private bool userControlRenameRuleRegister1_CanDeleteRenameRule(object sender, RenameRuleDeleteEventArgs e) {
            if (this.sortAccess.BoxSortSetting.BoxSortList != null) {
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList) {
                    if (info.ReNameIDFile == e.RenameRule.ID) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Assigns the rule and its folder relation to every selected box entry; the folder list is
        /// assigned the relation's RenameIDFolderList2.
        /// </summary>
        private void userControlRenameRuleRegister1_RenameRuleAddEvent(object sender, RenameRuleAddEventArgs e) {
            foreach (BoxSortInfo info in this.userControlBoxList1.GetSelectedBoxSortInfos()) {
                info.ReNameIDFile = e.RenameRule.ID;
                info.IsReNameFolder = e.Relation.IsReNameFolder;
                info.ReNameIDFolder = e.Relation.ReNameIDFolder;
                info.ReNameIDFolderList = e.Relation.RenameIDFolderList2;
            }
            this.userControlBoxList1.RefreshBoxList();
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Clears the selected boxes' rename settings. IsReNameFolder is reset to true, and each
        /// entry gets a new empty folder list.
        /// </summary>
        private void userControlRenameRuleRegister1_RenameRuleUndoEvent(object sender, EventArgs e) {
            foreach (BoxSortInfo info in this.userControlBoxList1.GetSelectedBoxSortInfos()) {
                info.ReNameIDFile = "";
                info.IsReNameFolder = true;
                info.ReNameIDFolder = "";
                info.ReNameIDFolderList = new List<string>();
            }
            this.userControlBoxList1.RefreshBoxList();
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// On an edited rule, the entries using the original rule's ID take over the new relation's
        /// folder settings; their file id is not changed.
        /// </summary>
        private void userControlRenameRuleRegister1_UpdateRenameRuleEvent(object sender, UpdateRenameRuleEventArgs e) {
            this.userControlBoxList1.SetRenameList(e.RenameRuleList);
            // Null means a new rule was added, so no existing entry needs updating.
            if (e.OriginalRenameRule != null) {
                List<BoxSortInfo> list = new List<BoxSortInfo>();
                foreach (BoxSortInfo info in this.userControlBoxList1.GetBoxSortInfoList()) {
                    if (info.ReNameIDFile == e.OriginalRenameRule.ID) {
                        info.IsReNameFolder = e.RenameRelation.IsReNameFolder;
                        info.ReNameIDFolder = e.RenameRelation.ReNameIDFolder;
                        info.ReNameIDFolderList = e.RenameRelation.RenameIDFolderList2;
                        list.Add(info);
                    }
                }
                this.userControlBoxList1.RefreshBoxList();
            }
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// A sort rule may be deleted only if no use button, scan, other file, box, TSI or transfer
        /// entry refers to its id.
        /// </summary>
        private bool userControlSortRegister1_CanDeleteSortInfo(object sender, SortInfoDeleteEventArgs e) {
            if (this.panelAccess.SelectUseButton() != null) {
                foreach (UseButton button in this.panelAccess.SelectUseButton()) {
                    if (button.SortInfoID == e.SortInfo.ID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.ScanSortSetting.ScanSortList != null) {
                foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList) {
                    if (info.SortInfoID == e.SortInfo.ID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.OtherSortSetting.OtherFileList != null) {
                foreach (OtherFileinfo info2 in this.sortAccess.OtherSortSetting.OtherFileList) {
                    if (info2.SortInfoID == e.SortInfo.ID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.BoxSortSetting.BoxSortList != null) {
                foreach (BoxSortInfo info3 in this.sortAccess.BoxSortSetting.BoxSortList) {
                    if (info3.SortInfoID == e.SortInfo.ID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.FAXTSISortSetting.FAXTSISortList != null) {
                foreach (FAXTSISortInfo info4 in this.sortAccess.FAXTSISortSetting.FAXTSISortList) {
                    if (info4.SortInfoID == e.SortInfo.ID) {
                        return false;
                    }
                }
            }
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null) {
                foreach (FAXTransferSortInfo info5 in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList) {
                    if (info5.SortInfoID == e.SortInfo.ID) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Assigns the sort rule to every selected box entry. The sort gate requires every entry to
        /// have one, so Next is recomputed.
        /// </summary>
        private void userControlSortRegister1_SortInfoAddEvent(object sender, SortInfoAddEventArgs e) {
            foreach (BoxSortInfo info in this.userControlBoxList1.GetSelectedBoxSortInfos()) {
                info.SortInfoID = e.SortInfo.ID;
            }
            this.userControlBoxList1.RefreshBoxList();
            this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// Clears the selected boxes' sort id to an empty string, which can make the sort gate fail
        /// again.
        /// </summary>
        private void userControlSortRegister1_SortInfoUndoEvent(object sender, EventArgs e) {
            foreach (BoxSortInfo info in this.userControlBoxList1.GetSelectedBoxSortInfos()) {
                info.SortInfoID = "";
            }
            this.userControlBoxList1.RefreshBoxList();
            this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// The box list takes the edited sort list. It is redrawn only when an existing rule was
        /// edited.
        /// </summary>
        private void userControlSortRegister1_UpdateSortInfoEvent(object sender, UpdateSortInfoEventArgs e) {
            this.userControlBoxList1.SetSortList(e.SortInfoList);
            if (e.OriginalSortInfo != null) {
                this.userControlBoxList1.RefreshBoxList();
            }
            this.m_isUpdateSettings = true;
            this.userControlMFPList1.SetUpdateSortSettings(true);
        }
    }
}
