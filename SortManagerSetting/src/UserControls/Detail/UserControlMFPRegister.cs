/*
 * Shows the selected MFP entry in read-only boxes and runs the actions on it: new, edit, delete,
 * copy and undo, the FAX destination, the box-check interval, the box check, and registering,
 * deleting or synchronising the application on devices. Before showing the control, the host hands
 * in the list, the current entry, the search settings and the panel data access through the
 * setters, sets Type and calls InitStrings. Load then hides and shifts controls to suit that Type.
 * Dialog results flow back into m_MFPInfoList or m_MFPInfo and are reported outward through
 * events, whose handlers do the saving and list refreshing. After most actions the
 * Change...Enabled methods recompute button availability from the current entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.MFPSpec;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortManagerApSetup.DataModels;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Box;
using SortManagerSetting.Forms.Common.Box;
using SortManagerSetting.Forms.Common.MFP;
using SortManagerSetting.Forms.Fax;
using SortManagerSetting.Forms.Scan;
using SortManagerSetting.Utility;
using DRADEVIO.SortDataModels.Message;

namespace SortManagerSetting.UserControls.Detail
{
	/// <summary>
	/// This shows the detail of one selected MFP with the actions on it. It owns no persistence:
	/// saving, list refresh and applying changes are all delegated to the events below, and a
	/// missing handler simply skips that step.
	/// </summary>
	public class UserControlMFPRegister : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// These are resolved once when the type is first used, so the singleton must be set up
		/// before any instance is created.
		/// </summary>
		private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
		/// <summary>
		/// Every prompt in this control is looked up by group "102" and a number. Where the result
		/// is compared with DialogResult.Yes, that message acts as a confirmation, and any other
		/// answer stops the action.
		/// </summary>
		private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// Passed unchanged to every APRegistration call. It is set only through
        /// SetPanelControlDataAccess, so register, delete and sync receive null if the host never
        /// calls it.
        /// </summary>
        private PanelControlDataAccess m_PanelControlTmpData = null;
        /// <summary>
        /// Read by Load to choose which controls to hide and how far to shift the rest, and also
        /// passed to each frmMFP dialog. It must therefore be set before the control is first
        /// shown.
        /// </summary>
        private EnumCheckFolderType m_type;
        /// <summary>
        /// The whole MFP list. New, Edit and Copy may replace this reference with the list the
        /// dialog returns, and Delete removes from it in place. Handlers always receive the current
        /// reference in their event args.
        /// </summary>
        private List<MFPInfo> m_MFPInfoList = new List<MFPInfo>();
        /// <summary>
        /// The entry shown in the detail area; null means nothing is selected. Delete, Copy, FAX
        /// setting, Interval and Box check read it without a null test and depend on their buttons
        /// being disabled while it is null.
        /// </summary>
        private MFPInfo m_MFPInfo = null;
        /// <summary>
        /// Handed to every frmMFP dialog. After New and Edit, the dialog's values are merged into
        /// this same object instead of replacing it.
        /// </summary>
        private SearchSetting m_SearchSetting = null;
        /// <summary>
        /// Only passed through to frmMFP; nothing in this control reads or changes its contents.
        /// </summary>
        private MFPSearchSetting m_MFPSearchSetting = null;
        /// <summary>
        /// Only passed through to frmMFP. The host sets it through UseButtonList.
        /// </summary>
        private List<UseButton> m_UseButtonList = null;
        /// <summary>
        /// Raised after New, Edit, Delete, FAX setting and interval changes. InfoList is the
        /// current list and UpdateList names what changed: DeviceIDs in the Delete, FAX and
        /// interval paths, and the dialog's own update list for New and Edit. Delete also fills
        /// DeletedMFPInfo, and the FAX path sets IsUpdateFAXTransferSetting.
        /// </summary>
        public delegate void MFPInfoListUpdateEventHandler(object sender, MFPinfoListEventArgs e);
        public event MFPInfoListUpdateEventHandler MFPInfoListUpdateEvent;

        /// <summary>
        /// Raised only when the copy dialog returns OK. The args carry the new list, the last list
        /// element as the new entry, and m_MFPInfo as the source.
        /// </summary>
        public delegate void MFPInfoListCopyEventHandler(object sender, MFPinfoListCopyEventArgs e);
        public event MFPInfoListCopyEventHandler MFPInfoListCopyEvent;

        /// <summary>
        /// Raised by Undo with the current entry. This control changes nothing itself, so any reset
        /// is the handler's work.
        /// </summary>
        public delegate void MFPInfoUndoEventHandler(object sender, MFPinfoUndoEventArgs e);
        public event MFPInfoUndoEventHandler MFPInfoUndoEvent;

        /// <summary>
        /// Both events return false when saving failed. SaveEventWithoutRestart runs before Copy
        /// and Register, and a false result aborts them. SaveEvent runs after register, delete and
        /// sync, where a false result is only logged.
        /// </summary>
        public delegate bool SaveEventHandler(object sender, EventArgs e);
        public event SaveEventHandler SaveEvent;
        public event SaveEventHandler SaveEventWithoutRestart;

        /// <summary>
        /// A non-null message means saving is not allowed. The caller shows it and aborts.
        /// </summary>
        public delegate APMessage CanSaveEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Consulted by Copy, Register, application Delete and Sync before any save or device call.
        /// With no handler attached, that check is skipped.
        /// </summary>
        public event CanSaveEventHandler CanSaveEvent;

        /// <summary>
        /// Raised only when the name dialog returns OK, carrying the text that was just written
        /// into txtApplicationName.
        /// </summary>
        public delegate void ApplicationNameUpdateEventHandler(object sender, ApplicationNameEventArgs e);
        public event ApplicationNameUpdateEventHandler ApplicationNameUpdateEvent;

        /// <summary>
        /// Asked by Box check whether sorting is set for the device. With no handler attached, the
        /// check passes.
        /// </summary>
        public delegate bool IsSortSetHandler(object sender, IsSortSetEventArgs e);
        public event IsSortSetHandler IsSortSet;

        /// <summary>
        /// A false result blocks Box check with message 20. With no handler attached, this check is
        /// skipped.
        /// </summary>
        public delegate bool IsSavedBoxSettingHandler();
        public event IsSavedBoxSettingHandler IsSavedBoxSetting;

        public delegate void RefreshMFPListHandler();
        /// <summary>
        /// Raised after register, delete or sync has attempted its save.
        /// </summary>
        public event RefreshMFPListHandler RefreshMFPList;

        /// <summary>
        /// Read by Load when it lays out the control. A later change does not redo the layout, but
        /// dialogs opened afterwards receive the new value.
        /// </summary>
        public EnumCheckFolderType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Only the reference is stored; this control never adds to or removes from the list.
        /// </summary>
        public List<UseButton> UseButtonList
        {
            get { return m_UseButtonList; }
            set { m_UseButtonList = value; }
        }

        private System.ComponentModel.IContainer components;

        private Button btnNew;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnCopy;
        private Button btnUndo;
        private GroupBox grbMFPDetail;
        private Label lblMFPName;
        private Label lblIPAddress;
        private Label lblMFPType;
        private Label lblColorType;
        private Button btnInterval;
        private Label lblAdminPassword;
        private Label lblInterval;
        private Button btnBoxCheck;
        private Button btnFAXSetting;
        private GroupBox grbFax1;
        private Label lblEmployee1;
        private Label lblSection1;
        private Label lblNote1;
        private Label lblFaxID1;
        private TextBox txtMFPType;
        private TextBox txtMFPName;
        private TextBox txtAdminPassword;
        private TextBox txtColorType;
        private GroupBox grbFax2;
        private TextBox txtEmployee2;
        private TextBox txtSection2;
        private TextBox txtNote2;
        private TextBox txtFax2;
        private Label lblEmployee2;
        private Label lblSection2;
        private Label lblNote2;
        private Label lblFaxID2;
        private TextBox txtEmployee1;
        private TextBox txtSection1;
        private TextBox txtNote1;
        private TextBox txtFax1;
        /// <summary>
        /// Public, so the host can read or fill the name directly. Users change it only through
        /// btnApplicationName, because the box is ReadOnly.
        /// </summary>
        public TextBox txtApplicationName;
        private Label lblApplicationName;
        private Button btnApplicationName;
        private Button btnApplicationRegister;
        private Button btnApplicationDelete;
        private Button btnSynchronized;
        /// <summary>
        /// Public, so the host can replace the caption that InitStrings sets.
        /// </summary>
        public Label lblCaption;
        /// <summary>
        /// Read-only. Only RefreshMFPDetail and btnInterval_Click write to it, and
        /// btnInterval_Click reads its IntValue back when storing the interval.
        /// </summary>
        private UserControls.Custom.UserControlNumericTextBox txtInterval;
        /// <summary>
        /// Read-only display of the entry's IP address. RefreshMFPDetail clears it before filling
        /// it.
        /// </summary>
        private UserControls.Custom.UserControlIPAddressTextBox userControlIPAddressTextBox1;

        /// <summary>
        /// Builds the controls only. No data is shown and captions stay as placeholders until the
        /// host calls the setters and InitStrings.
        /// </summary>
        public UserControlMFPRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer texts are placeholders. This must be called for the localized captions to
        /// appear, and Load does not call it.
        /// </summary>
        public void InitStrings()
        {
            grbMFPDetail.Text = rm.GetString("STR102_GRB_1");
            grbFax1.Text = rm.GetString("STR102_GRB_2");
            grbFax2.Text = rm.GetString("STR102_GRB_3");
            lblCaption.Text = rm.GetString("STR102_LBL_1");
            lblMFPName.Text = rm.GetString("STR102_LBL_2");
            lblIPAddress.Text = rm.GetString("STR102_LBL_3");
            lblColorType.Text = rm.GetString("STR102_LBL_7");
            lblAdminPassword.Text = rm.GetString("STR102_LBL_8");
            lblApplicationName.Text = rm.GetString("STR102_LBL_9");
            lblMFPType.Text = rm.GetString("STR102_LBL_10");
            lblInterval.Text = rm.GetString("STR102_LBL_11");
            lblFaxID1.Text = rm.GetString("STR102_LBL_12");
            lblNote1.Text = rm.GetString("STR102_LBL_13");
            lblSection1.Text = rm.GetString("STR102_LBL_14");
            lblEmployee1.Text = rm.GetString("STR102_LBL_15");
            lblFaxID2.Text = rm.GetString("STR102_LBL_16");
            lblNote2.Text = rm.GetString("STR102_LBL_17");
            lblSection2.Text = rm.GetString("STR102_LBL_18");
            lblEmployee2.Text = rm.GetString("STR102_LBL_19");
            btnNew.Text = rm.GetString("STR102_BTN_1");
            btnEdit.Text = rm.GetString("STR102_BTN_2");
            btnDelete.Text = rm.GetString("STR102_BTN_3");
            btnCopy.Text = rm.GetString("STR102_BTN_4");
            btnUndo.Text = rm.GetString("STR102_BTN_5");
            btnApplicationName.Text = rm.GetString("STR102_BTN_6");
            btnApplicationRegister.Text = rm.GetString("STR102_BTN_7");
            btnApplicationDelete.Text = rm.GetString("STR102_BTN_8");
            btnSynchronized.Text = rm.GetString("STR102_BTN_9");
            btnInterval.Text = rm.GetString("STR102_BTN_10");
            btnFAXSetting.Text = rm.GetString("STR102_BTN_11");
            btnBoxCheck.Text = rm.GetString("STR102_BTN_12");
        }

        /// <summary>
        /// Returns the live list, not a copy. A caller holding it sees Delete's in-place removals,
        /// but not a list replaced by New, Edit or Copy unless it asks again.
        /// </summary>
        public List<MFPInfo> GetMFPInfoList()
        {
            return m_MFPInfoList;
        }

        /// <summary>
        /// Only stores the reference, with no redraw and no button update. The item-limit checks in
        /// New and Copy see the new count at once.
        /// </summary>
        public void SetMFPInfoList(List<MFPInfo> value)
        {
            m_MFPInfoList = value;
        }

        public MFPInfo GetMFPInfo()
        {
            return m_MFPInfo;
        }

        /// <summary>
        /// Setting the entry redraws the detail and button states. Setting the list does not.
        /// </summary>
        public void SetMFPInfo(MFPInfo value)
        {
            m_MFPInfo = value;
            RefreshMFPDetail();
        }

        public void SetPanelControlDataAccess(PanelControlDataAccess value)
        {
            m_PanelControlTmpData = value;
        }

        public SearchSetting GetSearchSetting()
        {
            return m_SearchSetting;
        }

        /// <summary>
        /// Must receive a non-null object before New or Edit runs, because their merge writes into
        /// it.
        /// </summary>
        public void SetSearchSetting(SearchSetting value)
        {
            m_SearchSetting = value;
        }

        public MFPSearchSetting GetMFPSearchSetting()
        {
            return m_MFPSearchSetting;
        }

        public void SetMFPSearchSetting(MFPSearchSetting value)
        {
            m_MFPSearchSetting = value;
        }

        /// <summary>
        /// This is a public entry to registration. It runs the same confirmation and checks as the
        /// button.
        /// </summary>
        public void execBtnApplicationRegisterClickEvent(object sender, EventArgs e)
        {
            this.btnApplicationRegister_Click(sender, e);
        }

        private void UserControlMFPRegister_Load(object sender, System.EventArgs e)
        {
            // This reads Parent, so the control must already be placed in a container when Load
            // fires.
            grbMFPDetail.Width = this.Parent.Size.Width - 12;
            // Each branch hides the controls its type does not use, then shifts the remaining ones
            // up by a distance measured between designer positions. Those distances are read
            // before anything moves. A Type not listed here leaves every control visible at its
            // designer position.
            if (m_type == EnumCheckFolderType.Scan)
            {
                // The application name and register, delete and sync controls belong to the user
                // control itself, not to grbMFPDetail. Shrinking the group does not move them, so
                // they are shifted one by one below.
                btnUndo.Visible = false;
                lblMFPType.Visible = false;
                txtMFPType.Visible = false;
                btnInterval.Visible = false;
                lblInterval.Visible = false;
                txtInterval.Visible = false;
                grbFax1.Visible = false;
                grbFax2.Visible = false;
                btnFAXSetting.Visible = false;
                btnBoxCheck.Visible = false;
                // This uses the designer values: 253 - 118 = 135. The group shrinks to 118 and the
                // application controls move up 135, for example the name box from 317 to 182. The
                // offset is read before anything is moved.
                int height = grbMFPDetail.Height - grbFax1.Location.Y;
                grbMFPDetail.Height = grbMFPDetail.Height - height;
                lblApplicationName.Location = new Point(lblApplicationName.Location.X, lblApplicationName.Location.Y - height);
                txtApplicationName.Location = new Point(txtApplicationName.Location.X, txtApplicationName.Location.Y - height);
                btnApplicationName.Location = new Point(btnApplicationName.Location.X, btnApplicationName.Location.Y - height);
                btnApplicationRegister.Location = new Point(btnApplicationRegister.Location.X, btnApplicationRegister.Location.Y - height);
                btnApplicationDelete.Location = new Point(btnApplicationDelete.Location.X, btnApplicationDelete.Location.Y - height);
                btnSynchronized.Location = new Point(btnSynchronized.Location.X, btnSynchronized.Location.Y - height);
            }
            else if (m_type == EnumCheckFolderType.Facsimile)
            {
                // Facsimile and Copy hide the same set of controls and use the same shift. The
                // only difference is that Facsimile also hides btnUndo.
                btnUndo.Visible = false;
                lblColorType.Visible = false;
                txtColorType.Visible = false;
                lblAdminPassword.Visible = false;
                txtAdminPassword.Visible = false;
                lblApplicationName.Visible = false;
                txtApplicationName.Visible = false;
                btnApplicationName.Visible = false;
                btnApplicationRegister.Visible = false;
                btnApplicationDelete.Visible = false;
                btnSynchronized.Visible = false;
                grbFax1.Visible = false;
                grbFax2.Visible = false;
                btnFAXSetting.Visible = false;
                btnBoxCheck.Visible = false;
                // With the designer values, 224 - 93 = 131. The interval row moves up to where the
                // admin password row was, and the group shrinks from 253 to 122.
                int height = btnInterval.Location.Y - txtAdminPassword.Location.Y;
                grbMFPDetail.Height = grbMFPDetail.Height - height;
                btnInterval.Location = new Point(btnInterval.Location.X, btnInterval.Location.Y - height);
                lblInterval.Location = new Point(lblInterval.Location.X, lblInterval.Location.Y - height);
                txtInterval.Location = new Point(txtInterval.Location.X, txtInterval.Location.Y - height);
            }
            else if (m_type == EnumCheckFolderType.Copy)
            {
                // Same hides and shift as Facsimile, except that btnUndo is left at its designer
                // visibility and stays visible.
                lblColorType.Visible = false;
                txtColorType.Visible = false;
                lblAdminPassword.Visible = false;
                txtAdminPassword.Visible = false;
                lblApplicationName.Visible = false;
                txtApplicationName.Visible = false;
                btnApplicationName.Visible = false;
                btnApplicationRegister.Visible = false;
                btnApplicationDelete.Visible = false;
                btnSynchronized.Visible = false;
                grbFax1.Visible = false;
                grbFax2.Visible = false;
                btnFAXSetting.Visible = false;
                btnBoxCheck.Visible = false;
                // With the designer values this is again 224 - 93 = 131. The interval row moves up
                // to where the admin password row sat.
                int height = btnInterval.Location.Y - txtAdminPassword.Location.Y;
                grbMFPDetail.Height = grbMFPDetail.Height - height;
                btnInterval.Location = new Point(btnInterval.Location.X, btnInterval.Location.Y - height);
                lblInterval.Location = new Point(lblInterval.Location.X, lblInterval.Location.Y - height);
                txtInterval.Location = new Point(txtInterval.Location.X, txtInterval.Location.Y - height);
            }
            else if (m_type == EnumCheckFolderType.Panel)
            {
                // Panel is the only type that keeps both fax receiver groups along with the FAX
                // setting and Box check buttons. It also sets btnUndo visible explicitly.
                btnUndo.Visible = true;
                lblColorType.Visible = false;
                txtColorType.Visible = false;
                lblAdminPassword.Visible = false;
                txtAdminPassword.Visible = false;
                lblApplicationName.Visible = false;
                txtApplicationName.Visible = false;
                btnApplicationName.Visible = false;
                btnApplicationRegister.Visible = false;
                btnApplicationDelete.Visible = false;
                btnSynchronized.Visible = false;
                btnInterval.Visible = false;
                lblInterval.Visible = false;
                txtInterval.Visible = false;
                // With the designer values, 118 - 93 = 25. The fax groups and their buttons move
                // up to the admin password row, and the group height becomes 228.
                int height = grbFax1.Location.Y - txtAdminPassword.Location.Y;
                grbMFPDetail.Height = grbMFPDetail.Height - height;
                grbFax1.Location = new Point(grbFax1.Location.X, grbFax1.Location.Y - height);
                grbFax2.Location = new Point(grbFax2.Location.X, grbFax2.Location.Y - height);
                btnFAXSetting.Location = new Point(btnFAXSetting.Location.X, btnFAXSetting.Location.Y - height);
                btnBoxCheck.Location = new Point(btnBoxCheck.Location.X, btnBoxCheck.Location.Y - height);
            }

            // Button states depend on the entry set before Load, so they are computed again after
            // the layout is adjusted.
            ChangeMFPButtonEnabled();
            ChangeBoxCheckButtonEnabled();
            ChangeFaxSettingButtonEnabled();
            // Resets the IP box background from the designer's SystemColors.Window to Color.Empty,
            // the same value RefreshMFPDetail gives the type and colour boxes.
            userControlIPAddressTextBox1.TextBackColor = Color.Empty;
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // A new entry is refused once the list holds MaxMFPItems. The limit value is formatted
            // into the message.
            if (m_MFPInfoList != null && m_MFPInfoList.Count >= InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMFPItems)
            {
                APMessage aPMessage = msg.GetMessage("102", 16);
                // The limit is formatted into the message text. For example, with MaxMFPItems of
                // 10 and ten entries, Count 10 >= 10, so the limit is shown and the dialog never
                // opens.
                aPMessage.Message = string.Format(aPMessage.Message, InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMFPItems);
                MessageControl.OutPutMessage(aPMessage);
                return;
            }

            // A blank MFPInfo is the dialog's starting point. The list the dialog returns through
            // GetInfoList is what replaces m_MFPInfoList on OK.
            MFPInfo empty = new MFPInfo();
            frmMFP frmMFP = new frmMFP(empty, m_MFPInfoList, m_SearchSetting, m_type, m_UseButtonList, m_MFPSearchSetting);
            // The dialog may report changes even when cancelled. The list is replaced only on OK,
            // but the search setting and the update event are applied in either case.
            if (frmMFP.ShowDialog() == DialogResult.OK || frmMFP.IsUpdate())
            {
                // DialogResult is read again from the form because the ShowDialog result was not
                // kept. An update without OK also reaches this point.
                if (frmMFP.DialogResult == DialogResult.OK)
                {
                    m_MFPInfoList = frmMFP.GetInfoList();
                }
                // The search setting is merged before the event is raised, so handlers already see
                // the dialog's values.
                UpdateSearchSetting(frmMFP.GetSearchSetting());
                if (MFPInfoListUpdateEvent != null)
                {
                    MFPinfoListEventArgs e2 = new MFPinfoListEventArgs();
                    e2.InfoList = m_MFPInfoList;
                    e2.UpdateList = frmMFP.GetUpdateList();
                    MFPInfoListUpdateEvent(this, e2);
                }
            }

            // A form shown with ShowDialog is only hidden when it closes, so it is disposed here
            // explicitly.
            frmMFP.Dispose();
            // m_MFPInfo is not changed by New, so these states mostly stay as they were; they are
            // recomputed all the same.
            ChangeMFPButtonEnabled();
            ChangeBoxCheckButtonEnabled();
            ChangeFaxSettingButtonEnabled();
        }

        /// <summary>
        /// Edits the current entry. Unlike New, there is no item-limit check, and button states are
        /// not recomputed afterwards.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            frmMFP frmMFP = new frmMFP(m_MFPInfo, m_MFPInfoList, m_SearchSetting, m_type, m_UseButtonList, m_MFPSearchSetting);
            // Unlike New, the returned list is taken on either outcome.
            if (frmMFP.ShowDialog() == DialogResult.OK || frmMFP.IsUpdate())
            {
                m_MFPInfoList = frmMFP.GetInfoList();
                UpdateSearchSetting(frmMFP.GetSearchSetting());
                MFPinfoListEventArgs e2 = new MFPinfoListEventArgs();
                e2.InfoList = m_MFPInfoList;
                e2.UpdateList = frmMFP.GetUpdateList();
                if (MFPInfoListUpdateEvent != null)
                {
                    MFPInfoListUpdateEvent(this, e2);
                }
            }

            frmMFP.Dispose();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Message 17 is the delete confirmation. Any answer other than Yes stops before the
            // list is touched.
            if (MessageControl.OutPutMessage(msg.GetMessage("102", 17)) != DialogResult.Yes)
            {
                return;
            }
            // Registered MFPs cannot be deleted here. The check comes after the confirmation, so
            // the user confirms first and is then refused.
            if (m_MFPInfo.RegistrationState == EnumRegistrationState.Registered)
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 18));
                return;
            }
            // Entries are matched by DeviceID rather than by object identity, so this still works
            // when m_MFPInfo is a separate object from the list entry. An empty DeviceID matches
            // the first entry that also has an empty one.
            foreach (MFPInfo mFPInfo in m_MFPInfoList)
            {
                if (mFPInfo.DeviceID == m_MFPInfo.DeviceID)
                {
                    // The break right after Remove is required. Enumerating a List after modifying
                    // it throws InvalidOperationException. Only the first entry with a matching
                    // DeviceID is removed.
                    m_MFPInfoList.Remove(mFPInfo);
                    break;
                }
            }

            // UpdateList carries the removed DeviceID, and DeletedMFPInfo carries the removed
            // entry, because it is no longer in InfoList.
            MFPinfoListEventArgs mFPinfoListEventArgs = new MFPinfoListEventArgs();
            mFPinfoListEventArgs.InfoList = m_MFPInfoList;
            mFPinfoListEventArgs.UpdateList = new List<string>();
            mFPinfoListEventArgs.UpdateList.Add(m_MFPInfo.DeviceID);
            mFPinfoListEventArgs.DeletedMFPInfo = m_MFPInfo;
            if (MFPInfoListUpdateEvent != null)
            {
                MFPInfoListUpdateEvent(this, mFPinfoListEventArgs);
            }

            // m_MFPInfo still refers to the removed entry, so these buttons stay enabled until the
            // host selects another entry through SetMFPInfo.
            ChangeMFPButtonEnabled();
            ChangeBoxCheckButtonEnabled();
            ChangeFaxSettingButtonEnabled();
        }

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            if (MessageControl.OutPutMessage(msg.GetMessage("102", 25)) != DialogResult.Yes)
            {
                return;
            }
            if (CanSaveEvent != null)
            {
                APMessage aPMessage = CanSaveEvent(sender, e);
                if (aPMessage != null)
                {
                    MessageControl.OutPutMessage(aPMessage);
                    return;
                }
            }
            // Copying saves the current settings first, so a failed save stops the copy before any
            // dialog opens. The item limit is checked only after that save.
            if (SaveEventWithoutRestart != null && !SaveEventWithoutRestart(sender, e))
            {
                // Message 3 reports the failed save. Register shows the same message when its
                // pre-save fails.
                MessageControl.OutPutMessage(msg.GetMessage("102", 3));
                return;
            }

            if (m_MFPInfoList != null && m_MFPInfoList.Count >= InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMFPItems)
            {
                APMessage aPMessage2 = msg.GetMessage("102", 16);
                aPMessage2.Message = string.Format(aPMessage2.Message, InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMFPItems);
                MessageControl.OutPutMessage(aPMessage2);
                return;
            }
            // The result of DeepCopy is cast back to MFPInfo. Only the state, DeviceID and name
            // are reset before the dialog opens.
            MFPInfo mFPInfo = (MFPInfo)InternalDataControlSingleton.GetInstance().DeepCopy(m_MFPInfo);
            // The copy starts unregistered and with an empty DeviceID, so it is not treated as the
            // same device as its source.
            mFPInfo.RegistrationState = EnumRegistrationState.NotRegistered;
            mFPInfo.DeviceID = "";
            // There is no upper bound. The loop ends because the list is finite, so some counter
            // value eventually gives a name no entry has.
            for (int i = 0; ; i++)
            {
                string text;
                if (i == 0)
                {
                    // mFPInfo.MFPName still holds the source name on every pass, because it is
                    // assigned only when the loop exits, so counters never pile up. For example,
                    // if prefix + name and prefix + "１" + name are both taken, i = 2 gives the
                    // first free name.
                    text = rm.GetString("STR102_ELS_1") + mFPInfo.MFPName;
                }
                else
                {
                    // From the second try on, a counter goes between the prefix and the name. It
                    // is converted to full-width digits, so i = 2 yields the prefix + "２" + name,
                    // not an ASCII "2".
                    text = rm.GetString("STR102_ELS_1") + Microsoft.VisualBasic.Strings.StrConv(i.ToString(), Microsoft.VisualBasic.VbStrConv.Wide, 0) + mFPInfo.MFPName;
                }
                bool flag = false;
                // No break after a match. The flag only records whether any entry already uses the
                // candidate name.
                foreach (MFPInfo mFPInfo2 in m_MFPInfoList)
                {
                    // Exact, case-sensitive comparison against every existing name, including the
                    // source entry itself.
                    if (mFPInfo2.MFPName == text)
                    {
                        flag = true;
                    }
                }
                if (!flag)
                {
                    // Assigning the name and breaking here is the only way out of the loop, so the
                    // copy's name is fixed before the dialog opens.
                    mFPInfo.MFPName = text;
                    break;
                }
            }

            // The dialog gets the renamed copy and the current list. Only OK leads to the copy
            // event; an update without OK is ignored here, unlike in New and Edit.
            frmMFP frmMFP = new frmMFP(mFPInfo, m_MFPInfoList, m_SearchSetting, m_type, m_UseButtonList, m_MFPSearchSetting);
            if (frmMFP.ShowDialog() == DialogResult.OK)
            {
                m_MFPInfoList = frmMFP.GetInfoList();
                if (MFPInfoListCopyEvent != null)
                {
                    MFPinfoListCopyEventArgs mFPinfoListCopyEventArgs = new MFPinfoListCopyEventArgs();
                    mFPinfoListCopyEventArgs.InfoList = m_MFPInfoList;
                    // This takes the last element as the new copy. It relies on the dialog
                    // returning the list with the added entry at the end.
                    mFPinfoListCopyEventArgs.UpdateMFPInfo = m_MFPInfoList[m_MFPInfoList.Count - 1];
                    mFPinfoListCopyEventArgs.OriginalMFPInfo = m_MFPInfo;
                    MFPInfoListCopyEvent(this, mFPinfoListCopyEventArgs);
                }
            }

            frmMFP.Dispose();
            ChangeMFPButtonEnabled();
            ChangeBoxCheckButtonEnabled();
            ChangeFaxSettingButtonEnabled();
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            // The args are built even with no handler attached. Info is the current entry
            // reference, so handlers may change it in place.
            MFPinfoUndoEventArgs mFPinfoUndoEventArgs = new MFPinfoUndoEventArgs();
            mFPinfoUndoEventArgs.Info = m_MFPInfo;
            if (MFPInfoUndoEvent != null)
            {
                MFPInfoUndoEvent(this, mFPinfoUndoEventArgs);
            }

            // States are recomputed after the undo handlers run, because they may have changed the
            // current entry.
            ChangeMFPButtonEnabled();
            ChangeBoxCheckButtonEnabled();
            ChangeFaxSettingButtonEnabled();
        }

        private void btnApplicationName_Click(object sender, System.EventArgs e)
        {
            // The dialog opens with the name currently shown.
            frmApplication frmApplication = new frmApplication(txtApplicationName.Text);
            if (frmApplication.ShowDialog() == DialogResult.OK)
            {
                ApplicationNameEventArgs applicationNameEventArgs = new ApplicationNameEventArgs();
                // On OK the box is updated before the event is raised, so handlers may read either
                // the box or the args.
                txtApplicationName.Text = frmApplication.GetApplicationName();
                applicationNameEventArgs.Name = txtApplicationName.Text;
                if (ApplicationNameUpdateEvent != null)
                {
                    ApplicationNameUpdateEvent(this, applicationNameEventArgs);
                }
            }

            frmApplication.Dispose();
        }

        private void btnApplicationRegister_Click(object sender, System.EventArgs e)
        {
            // The confirmation (message 1) comes first, so a user who declines sees no validation
            // messages.
            if (MessageControl.OutPutMessage(msg.GetMessage("102", 1)) != DialogResult.Yes)
            {
                return;
            }
            // Registration needs a named entry and at least one button in the first registration
            // entry. Empty lists are refused before anything is saved.
            if (m_MFPInfo == null || m_MFPInfo.MFPName == null || m_MFPInfo.MFPName == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 2));
                return;
            }

            // Only RegistrationList[0] is checked for buttons; later entries may be empty. Reading
            // Count here needs RegistrationList itself to be non-null.
            if (m_MFPInfo.RegistrationList.Count == 0 || m_MFPInfo.RegistrationList[0].UseButtonList.Count == 0)
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 24));
                return;
            }
            if (CanSaveEvent != null)
            {
                APMessage aPMessage = CanSaveEvent(sender, e);
                if (aPMessage != null)
                {
                    MessageControl.OutPutMessage(aPMessage);
                    return;
                }
            }
            // Settings are saved before talking to the device. If the save fails, nothing is sent.
            if (SaveEventWithoutRestart != null && !SaveEventWithoutRestart(sender, e))
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 3));
                return;
            }

            // Show returns at once, and APRegist then runs on the same thread until it returns.
            // The dialog is closed right after that.
            ProgressDialog progressDialog = new ProgressDialog();
            // The cast requires this control to sit exactly three parents below a Form. Any other
            // nesting throws here.
            progressDialog.Show((Form)Parent.Parent.Parent);
            progressDialog.Title = rm.GetString("STR102_PRO_4");
            progressDialog.Message = rm.GetString("STR102_PRO_1");
            APRegistration aPRegistration = new APRegistration();
            // The dictionary must hold EnumRegistResult, RegAPStatus when the result is a failure,
            // and ApNo when rolling back or succeeding. The Dictionary indexer throws
            // KeyNotFoundException for a missing key.
            Dictionary<string, int> dictionary = aPRegistration.APRegist(m_MFPInfo, ConstDefinitions.APID, m_PanelControlTmpData);
            int result = dictionary["EnumRegistResult"];
            // Closed before the rollback and before any message, so at most one progress dialog is
            // open at a time.
            progressDialog.Close();

            // Roll back only when the result is neither 0 nor 3 and RegAPStatus reports 1. The
            // delete targets the ApNo slot returned by the same APRegist call, so it does not
            // depend on looking the application up by name.
            if (result != 0 && result != 3 && dictionary["RegAPStatus"] == 1)
            {
                // Example: result 2 with RegAPStatus 1 triggers this delete. Result 3 with
                // RegAPStatus 1 does not, and no result triggers it when RegAPStatus is 0.
                ProgressDialog deleteDialog = new ProgressDialog();
                deleteDialog.Show((Form)Parent.Parent.Parent);
                deleteDialog.Title = rm.GetString("STR102_PRO_5");
                deleteDialog.Message = rm.GetString("STR102_PRO_2");
                // ApNo is held as an int in the dictionary and narrowed to short for this call.
                int deleteResult = aPRegistration.APDeleteApNoSpecification(m_MFPInfo.MFPName, ConstDefinitions.APID, m_PanelControlTmpData, (short)dictionary["ApNo"]);
                deleteDialog.Close();
                if (deleteResult != 0)
                {
                    // The device may still hold the application from the failed attempt. This is
                    // logged and shown to the user. The switch below still reports the original
                    // failure.
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace, "無効なアプリケーションが登録されてしまった可能性があるため、「MFP登録済みAP削除ツール」を使用してアプリケーションを削除してください。");
                    MessageControl.OutPutMessage(msg.GetMessage("102", 41));
                }
            }

            // Only codes 1 to 13 are treated as failures. Any other value, including 0, falls
            // through to the success message and marks the entry Registered.
            switch (result)
            {
                case 1:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 7));
                    return;
                case 2:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 31));
                    return;
                case 3:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 6));
                    return;
                case 4:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 4));
                    return;
                case 5:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 33));
                    return;
                case 6:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 34));
                    return;
                case 7:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 35));
                    return;
                case 8:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 42));
                    return;
                case 9:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 36));
                    return;
                case 10:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 37));
                    return;
                case 11:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 38));
                    return;
                case 12:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 39));
                    return;
                case 13:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 40));
                    return;
            }

            // Message 5 reports success before the state change and save below, so it appears even
            // if that save then fails.
            MessageControl.OutPutMessage(msg.GetMessage("102", 5));
            // The state is set only after the device accepted the registration. A failed save
            // afterwards is only logged, so the device and the stored data can differ.
            m_MFPInfo.RegistrationState = EnumRegistrationState.Registered;
            // The sort service finds the registration by the number the MFP gave it and the MFP's node.
            m_MFPInfo.RegistrationList.ForEach(r => { r.APID = ConstDefinitions.APID; r.APNo = dictionary["ApNo"]; r.MACAddress = m_MFPInfo.MACAddress; });
            // This is the plain save, not the without-restart save used before the device call.
            if (SaveEvent != null && !SaveEvent(sender, e))
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, "データ保存に失敗しました。");
            }

            // The list is refreshed only on success, because each failure case in the switch
            // returns before this point.
            if (RefreshMFPList != null)
            {
                RefreshMFPList();
            }
        }

        private void btnApplicationDelete_Click(object sender, System.EventArgs e)
        {
            if (MessageControl.OutPutMessage(msg.GetMessage("102", 8)) != DialogResult.Yes)
            {
                return;
            }
            // Unlike Register, RegistrationList is not checked. APDelete is given only the MFP
            // name, the APID and the panel data.
            if (m_MFPInfo == null || m_MFPInfo.MFPName == null || m_MFPInfo.MFPName == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 2));
                return;
            }

            // No SaveEventWithoutRestart runs here, so pending edits are not written before the
            // device call.
            if (CanSaveEvent != null)
            {
                APMessage aPMessage = CanSaveEvent(sender, e);
                if (aPMessage != null)
                {
                    MessageControl.OutPutMessage(aPMessage);
                    return;
                }
            }

            ProgressDialog progressDialog = new ProgressDialog();
            progressDialog.Show((Form)Parent.Parent.Parent);
            progressDialog.Title = rm.GetString("STR102_PRO_5");
            progressDialog.Message = rm.GetString("STR102_PRO_2");
            APRegistration aPRegistration = new APRegistration();
            // Codes 1, 2 and 3 are failures. Any other value is taken as success and marks the
            // entry NotRegistered.
            int num = aPRegistration.APDelete(m_MFPInfo.MFPName, ConstDefinitions.APID, m_PanelControlTmpData);
            progressDialog.Close();
            // Example: APDelete returning 0 or 4 falls through to the success message. Returning 3
            // shows message 9 and leaves the state untouched.
            switch (num)
            {
                case 3:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 9));
                    return;
                case 2:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 32));
                    return;
                case 1:
                    MessageControl.OutPutMessage(msg.GetMessage("102", 11));
                    return;
            }

            MessageControl.OutPutMessage(msg.GetMessage("102", 10));
            // Only RegistrationState changes. The APID, APNo and MACAddress written into
            // RegistrationList at registration stay as they were.
            m_MFPInfo.RegistrationState = EnumRegistrationState.NotRegistered;
            if (SaveEvent != null && !SaveEvent(sender, e))
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, "データ保存に失敗しました。");
            }

            // As with Register, the list is refreshed only after success.
            if (RefreshMFPList != null)
            {
                RefreshMFPList();
            }
        }

		/// <summary>
		/// This queries every MFP in the list, not only the selected one. Entries whose state
		/// cannot be read keep their old RegistrationState.
		/// </summary>
		private void btnSynchronized_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageControl.OutPutMessage(UserControlMFPRegister.msg.GetMessage("102", 12));
			if (dialogResult != DialogResult.Yes)
			{
				return;
			}
			// An empty list reuses message 2, the same message the other actions show for a
			// missing MFP name.
			if (this.m_MFPInfoList == null || this.m_MFPInfoList.Count == 0)
			{
				MessageControl.OutPutMessage(UserControlMFPRegister.msg.GetMessage("102", 2));
				return;
			}
			// Unlike Register, no SaveEventWithoutRestart runs before the device queries.
			if (this.CanSaveEvent != null)
			{
				APMessage aPMessage = this.CanSaveEvent(sender, e);
				if (aPMessage != null)
				{
					MessageControl.OutPutMessage(aPMessage);
					return;
				}
			}
			ProgressDialog progressDialog = new ProgressDialog();
			progressDialog.Show((Form)this.Parent.Parent.Parent);
			progressDialog.Title = UserControlMFPRegister.rm.GetString("STR102_PRO_6");
			progressDialog.Message = UserControlMFPRegister.rm.GetString("STR102_PRO_3");
			APRegistration aPRegistration = new APRegistration();
			// Collects the names of devices whose state could not be read. An empty string
			// afterwards means every query succeeded.
			string text = "";
			foreach (MFPInfo current in this.m_MFPInfoList)
			{
				// One call per entry, in list order, with the progress dialog open for the whole
				// loop. The wait therefore grows with the length of the list.
				int? aPState = aPRegistration.GetAPState(current.MFPName, ConstDefinitions.APID, this.m_PanelControlTmpData);
				if (aPState.HasValue)
				{
					// The integer from the device maps straight onto the EnumRegistrationState
					// values.
					current.RegistrationState = (EnumRegistrationState)aPState.Value;
				}
				else
				{
					if (text == "")
					{
						text = current.MFPName;
					}
					else
					{
						// Failed names are joined with commas, for example "A,B", and formatted
						// into one message.
						text = text + "," + current.MFPName;
					}
				}
			}
			progressDialog.Close();
			// Exactly one of message 14, which lists the failed names, or message 13 is shown.
			if (text != "")
			{
				APMessage aPMessage2 = UserControlMFPRegister.msg.GetMessage("102", 14);
				aPMessage2.Message = string.Format(aPMessage2.Message, text);
				MessageControl.OutPutMessage(aPMessage2);
			}
			else
			{
				MessageControl.OutPutMessage(UserControlMFPRegister.msg.GetMessage("102", 13));
			}
			// The save runs even when some devices failed, so the states that were read are still
			// kept.
			if (this.SaveEvent != null && !this.SaveEvent(sender, e))
			{
				InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, "データ保存に失敗しました。");
			}
			// The refresh runs whether or not any device failed or the save failed.
			if (this.RefreshMFPList != null)
			{
				this.RefreshMFPList();
			}
		}

        private void btnFAXSetting_Click(object sender, System.EventArgs e)
        {
            frmDestination frmDestination = new frmDestination(m_MFPInfo, m_MFPInfoList);
            if (frmDestination.ShowDialog() == DialogResult.OK)
            {
                // The dialog's result replaces the current entry. UpdateList collects every list
                // entry sharing its DeviceID, and the flag tells handlers the FAX transfer setting
                // changed.
                m_MFPInfo = frmDestination.GetInfo();
                // A DeviceID is added once for each matching entry, not once overall. For example,
                // two entries sharing DeviceID "D1" give UpdateList ["D1", "D1"].
                List<string> list = new List<string>();
                foreach (MFPInfo mFPInfo in m_MFPInfoList)
                {
                    if (mFPInfo.DeviceID == m_MFPInfo.DeviceID)
                    {
                        list.Add(mFPInfo.DeviceID);
                    }
                }

                if (MFPInfoListUpdateEvent != null)
                {
                    MFPinfoListEventArgs mFPinfoListEventArgs = new MFPinfoListEventArgs();
                    mFPinfoListEventArgs.InfoList = m_MFPInfoList;
                    mFPinfoListEventArgs.UpdateList = list;
                    mFPinfoListEventArgs.IsUpdateFAXTransferSetting = true;
                    MFPInfoListUpdateEvent(this, mFPinfoListEventArgs);
                }
            }

            // Only the box-check state is recomputed after this dialog. Undo and FAX setting keep
            // their previous states.
            frmDestination.Dispose();
            ChangeBoxCheckButtonEnabled();
        }

        private void btnInterval_Click(object sender, System.EventArgs e)
        {
            // The designer limits txtInterval to 0 to 255. The new value is written to the box and
            // read back through IntValue before it is stored on the entry.
            frmInterval frmInterval = new frmInterval(txtInterval.IntValue);
            if (frmInterval.ShowDialog() == DialogResult.OK)
            {
                txtInterval.Text = frmInterval.GetInterval().ToString();
                // This changes the current entry in place. The list is passed to handlers
                // unchanged.
                m_MFPInfo.BOXCheckInterval = txtInterval.IntValue;
                // Same DeviceID collection as in the FAX setting path, but
                // IsUpdateFAXTransferSetting is not set here.
                List<string> list = new List<string>();
                foreach (MFPInfo mFPInfo in m_MFPInfoList)
                {
                    if (mFPInfo.DeviceID == m_MFPInfo.DeviceID)
                    {
                        list.Add(mFPInfo.DeviceID);
                    }
                }

                if (MFPInfoListUpdateEvent != null)
                {
                    MFPinfoListEventArgs mFPinfoListEventArgs = new MFPinfoListEventArgs();
                    mFPinfoListEventArgs.InfoList = m_MFPInfoList;
                    mFPinfoListEventArgs.UpdateList = list;
                    MFPInfoListUpdateEvent(this, mFPinfoListEventArgs);
                }
            }

            frmInterval.Dispose();
        }

        private void btnBoxCheck_Click(object sender, System.EventArgs e)
        {
            // Sorting must be set for this device under the "FAX_DEFAULT" sender ID before a box
            // check can run.
            if (IsSortSet != null)
            {
                IsSortSetEventArgs isSortSetEventArgs = new IsSortSetEventArgs();
                isSortSetEventArgs.DeviceID = m_MFPInfo.DeviceID;
                isSortSetEventArgs.FAXSenderID = "FAX_DEFAULT";
                if (!IsSortSet(sender, isSortSetEventArgs))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("102", 19));
                    return;
                }
            }
            if (IsSavedBoxSetting != null && !IsSavedBoxSetting())
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 20));
                return;
            }
            // The service check comes after the two handler checks, so their messages take
            // precedence.
            if (!ServiceUtil.IsServiceAlive())
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 21));
                return;
            }
            // A box check needs the running service to have started at or after the last save. A
            // missing start time, or one earlier than the save (CompareTo < 0), is rejected.
            if (!ServiceUtil.GetLastTimeServiceStart().HasValue || ServiceUtil.GetLastTimeServiceStart().Value.CompareTo(InternalDataControlSingleton.GetInstance().GetLastTimeSave()) < 0)
            {
                MessageControl.OutPutMessage(msg.GetMessage("102", 22));
                return;
            }
            // frmBoxProgress receives the current entry and 0. It is shown modally and disposed as
            // soon as it closes.
            frmBoxProgress frmBoxProgress = new frmBoxProgress(m_MFPInfo, 0);
            frmBoxProgress.ShowDialog();
            frmBoxProgress.Dispose();
        }

        private void RefreshMFPDetail()
        {
            // Every field is cleared first. Nothing stale remains when there is no entry, when
            // FAXReceiverList is null, or when it has fewer than two receivers.
            txtMFPName.Text = "";
            userControlIPAddressTextBox1.IPAddress = "";
            txtMFPType.Text = "";
            txtMFPType.BackColor = Color.Empty;
            txtColorType.Text = "";
            txtColorType.BackColor = Color.Empty;
            txtAdminPassword.Text = "";
            txtInterval.Text = "";
            txtFax1.Text = "";
            txtNote1.Text = "";
            txtSection1.Text = "";
            txtEmployee1.Text = "";
            txtFax2.Text = "";
            txtNote2.Text = "";
            txtSection2.Text = "";
            txtEmployee2.Text = "";
            if (m_MFPInfo != null)
            {
                txtMFPName.Text = m_MFPInfo.MFPName;
                userControlIPAddressTextBox1.IPAddress = m_MFPInfo.IPAddress;
                // The type name comes from the spec table, looked up by MFPSpecKey, and is not
                // stored on the entry itself.
                MFPSpecInfo mayBaseMFPSpecInfo = InternalDataControlSingleton.GetInstance().MFPSpecDataAccess.GetMFPSpecInfo(m_MFPInfo.MFPSpecKey);
                // An unknown spec key or an unrecognised color type leaves the field empty and
                // marks it with the incomplete color.
                if (mayBaseMFPSpecInfo != null)
                {
                    txtMFPType.Text = mayBaseMFPSpecInfo.SelectName;
                }
                else
                {
                    txtMFPType.BackColor = ConstDefinitions.BACKCOLOR_MFP_INCOMPLETE;
                }

                if (m_MFPInfo.ColorType == EnumColorType.MonoColor)
                {
                    txtColorType.Text = rm.GetString("STR102_RET_1");
                }
                else if (m_MFPInfo.ColorType == EnumColorType.FullColor)
                {
                    txtColorType.Text = rm.GetString("STR102_RET_2");
                }
                else
                {
                    txtColorType.BackColor = ConstDefinitions.BACKCOLOR_MFP_INCOMPLETE;
                }

                // The designer sets PasswordChar to '*', so only the length of the password is
                // visible.
                txtAdminPassword.Text = m_MFPInfo.AdminPass;
                // Shown as decimal text. btnInterval later opens its dialog with this value, read
                // through IntValue.
                txtInterval.Text = m_MFPInfo.BOXCheckInterval.ToString();
                // Only the first two FAX receivers are shown. Further entries are ignored by this
                // view.
                if (m_MFPInfo.FAXReceiverList != null)
                {
                    if (m_MFPInfo.FAXReceiverList.Count > 0)
                    {
                        txtFax1.Text = m_MFPInfo.FAXReceiverList[0].FAXID;
                        txtNote1.Text = m_MFPInfo.FAXReceiverList[0].Note;
                        txtSection1.Text = m_MFPInfo.FAXReceiverList[0].SectionName;
                        txtEmployee1.Text = m_MFPInfo.FAXReceiverList[0].EmployeeName;
                    }
                    else
                    {
                        txtFax1.Text = "";
                        txtNote1.Text = "";
                        txtSection1.Text = "";
                        txtEmployee1.Text = "";
                    }

                    if (m_MFPInfo.FAXReceiverList.Count > 1)
                    {
                        txtFax2.Text = m_MFPInfo.FAXReceiverList[1].FAXID;
                        txtNote2.Text = m_MFPInfo.FAXReceiverList[1].Note;
                        txtSection2.Text = m_MFPInfo.FAXReceiverList[1].SectionName;
                        txtEmployee2.Text = m_MFPInfo.FAXReceiverList[1].EmployeeName;
                    }
                    else
                    {
                        txtFax2.Text = "";
                        txtNote2.Text = "";
                        txtSection2.Text = "";
                        txtEmployee2.Text = "";
                    }
                }
            }

            // Recomputed last, so the button states match the entry just shown, including a null
            // entry.
            ChangeMFPButtonEnabled();
            ChangeBoxCheckButtonEnabled();
            ChangeFaxSettingButtonEnabled();
        }

        /// <summary>
        /// Only a null entry or an MFPName equal to "" disables these buttons; a null MFPName
        /// counts as named here. btnNew is never touched, so it stays usable with nothing selected.
        /// </summary>
        private void ChangeMFPButtonEnabled()
        {
            if (m_MFPInfo == null || m_MFPInfo.MFPName == "")
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnCopy.Enabled = false;
                btnUndo.Enabled = false;
                btnInterval.Enabled = false;
                return;
            }

            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnCopy.Enabled = true;
            btnInterval.Enabled = true;
            // Undo is available when a FAX transfer setting exists, or when box 0 is marked as
            // used.
            if (m_MFPInfo.FAXTransferSetting != null)
            {
                btnUndo.Enabled = true;
                return;
            }

            btnUndo.Enabled = false;
            // BOXList is enumerated without a null check whenever FAXTransferSetting is null. Only
            // box number 0 counts: box 1 checked with box 0 unchecked leaves Undo disabled.
            foreach (BOXInfo current in m_MFPInfo.BOXList)
            {
                if (current.BOXNo == 0 && current.BOXUsed == EnumBOXUsed.Checked)
                {
                    btnUndo.Enabled = true;
                    break;
                }
            }
        }

        private void ChangeBoxCheckButtonEnabled()
        {
            // Box check is enabled only for a named entry whose FAX transfer type is SGD.
            if (m_MFPInfo != null && m_MFPInfo.MFPName != "" && m_MFPInfo.FAXTransferSetting != null && m_MFPInfo.FAXTransferSetting.FAXTransferType == EnumFAXTransferType.SGD)
            {
                btnBoxCheck.Enabled = true;
            }
            else
            {
                btnBoxCheck.Enabled = false;
            }
        }

		private void ChangeFaxSettingButtonEnabled()
		{
			if (this.m_MFPInfo == null || this.m_MFPInfo.MFPName == "")
			{
				this.btnFAXSetting.Enabled = false;
				return;
			}
			// Example: with box 0 checked and no FAX transfer setting, Undo is enabled and FAX
			// setting is disabled.
			this.btnFAXSetting.Enabled = true;
			// FAX setting is unavailable while box 0 is marked as used. This is the opposite of
			// the Undo rule above.
			foreach (BOXInfo current in this.m_MFPInfo.BOXList)
			{
				if (current.BOXNo == 0 && current.BOXUsed == EnumBOXUsed.Checked)
				{
					this.btnFAXSetting.Enabled = false;
					break;
				}
			}
		}

        /// <summary>
        /// Fields are copied into the existing instance instead of replacing the reference, so
        /// other holders of the same SearchSetting see the change. m_SearchSetting must not be
        /// null.
        /// </summary>
        private void UpdateSearchSetting(SearchSetting searchSetting)
        {
            // Seven fields are copied. Any other SearchSetting field keeps its previous value.
            m_SearchSetting.IsVersion1 = searchSetting.IsVersion1;
            m_SearchSetting.Community = searchSetting.Community;
            m_SearchSetting.UserName = searchSetting.UserName;
            m_SearchSetting.ContextName = searchSetting.ContextName;
            m_SearchSetting.PortNo = searchSetting.PortNo;
            m_SearchSetting.IPAddress = searchSetting.IPAddress;
            m_SearchSetting.SubnetMask = searchSetting.SubnetMask;
        }

        /// <summary>
        /// Disposes the designer container when present, then lets the base control dispose itself
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Load measures its shifts from these positions, so moving a control here
        /// changes those distances. Each of the twelve buttons and Load get their handlers wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
			this.lblCaption = new System.Windows.Forms.Label();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.grbMFPDetail = new System.Windows.Forms.GroupBox();
			this.userControlIPAddressTextBox1 = new SortManagerSetting.UserControls.Custom.UserControlIPAddressTextBox();
			this.txtInterval = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
			this.grbFax2 = new System.Windows.Forms.GroupBox();
			this.txtEmployee2 = new System.Windows.Forms.TextBox();
			this.txtSection2 = new System.Windows.Forms.TextBox();
			this.txtNote2 = new System.Windows.Forms.TextBox();
			this.txtFax2 = new System.Windows.Forms.TextBox();
			this.lblEmployee2 = new System.Windows.Forms.Label();
			this.lblSection2 = new System.Windows.Forms.Label();
			this.lblNote2 = new System.Windows.Forms.Label();
			this.lblFaxID2 = new System.Windows.Forms.Label();
			this.txtAdminPassword = new System.Windows.Forms.TextBox();
			this.txtColorType = new System.Windows.Forms.TextBox();
			this.txtMFPType = new System.Windows.Forms.TextBox();
			this.txtMFPName = new System.Windows.Forms.TextBox();
			this.grbFax1 = new System.Windows.Forms.GroupBox();
			this.txtEmployee1 = new System.Windows.Forms.TextBox();
			this.txtSection1 = new System.Windows.Forms.TextBox();
			this.txtNote1 = new System.Windows.Forms.TextBox();
			this.txtFax1 = new System.Windows.Forms.TextBox();
			this.lblEmployee1 = new System.Windows.Forms.Label();
			this.lblSection1 = new System.Windows.Forms.Label();
			this.lblNote1 = new System.Windows.Forms.Label();
			this.lblFaxID1 = new System.Windows.Forms.Label();
			this.btnFAXSetting = new System.Windows.Forms.Button();
			this.lblInterval = new System.Windows.Forms.Label();
			this.btnBoxCheck = new System.Windows.Forms.Button();
			this.btnInterval = new System.Windows.Forms.Button();
			this.lblAdminPassword = new System.Windows.Forms.Label();
			this.lblMFPType = new System.Windows.Forms.Label();
			this.lblColorType = new System.Windows.Forms.Label();
			this.lblIPAddress = new System.Windows.Forms.Label();
			this.lblMFPName = new System.Windows.Forms.Label();
			this.txtApplicationName = new System.Windows.Forms.TextBox();
			this.lblApplicationName = new System.Windows.Forms.Label();
			this.btnApplicationName = new System.Windows.Forms.Button();
			this.btnApplicationRegister = new System.Windows.Forms.Button();
			this.btnApplicationDelete = new System.Windows.Forms.Button();
			this.btnSynchronized = new System.Windows.Forms.Button();
			this.grbMFPDetail.SuspendLayout();
			this.grbFax2.SuspendLayout();
			this.grbFax1.SuspendLayout();
			base.SuspendLayout();
			this.lblCaption.Font = new System.Drawing.Font("MS UI Gothic", 16f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.lblCaption.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblCaption.Location = new System.Drawing.Point(0, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(1000, 30);
			this.lblCaption.TabIndex = 0;
			this.lblCaption.Text = "lblCaption";
			this.btnNew.Location = new System.Drawing.Point(0, 29);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "btnNew";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			this.btnEdit.Location = new System.Drawing.Point(81, 29);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnDelete.Location = new System.Drawing.Point(162, 29);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnCopy.Location = new System.Drawing.Point(243, 29);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(160, 23);
			this.btnCopy.TabIndex = 4;
			this.btnCopy.Text = "btnCopy";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			this.btnUndo.Location = new System.Drawing.Point(409, 29);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(75, 23);
			this.btnUndo.TabIndex = 5;
			this.btnUndo.Text = "btnUndo";
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			this.grbMFPDetail.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.grbMFPDetail.Controls.Add(this.userControlIPAddressTextBox1);
			this.grbMFPDetail.Controls.Add(this.txtInterval);
			this.grbMFPDetail.Controls.Add(this.grbFax2);
			this.grbMFPDetail.Controls.Add(this.txtAdminPassword);
			this.grbMFPDetail.Controls.Add(this.txtColorType);
			this.grbMFPDetail.Controls.Add(this.txtMFPType);
			this.grbMFPDetail.Controls.Add(this.txtMFPName);
			this.grbMFPDetail.Controls.Add(this.grbFax1);
			this.grbMFPDetail.Controls.Add(this.btnFAXSetting);
			this.grbMFPDetail.Controls.Add(this.lblInterval);
			this.grbMFPDetail.Controls.Add(this.btnBoxCheck);
			this.grbMFPDetail.Controls.Add(this.btnInterval);
			this.grbMFPDetail.Controls.Add(this.lblAdminPassword);
			this.grbMFPDetail.Controls.Add(this.lblMFPType);
			this.grbMFPDetail.Controls.Add(this.lblColorType);
			this.grbMFPDetail.Controls.Add(this.lblIPAddress);
			this.grbMFPDetail.Controls.Add(this.lblMFPName);
			this.grbMFPDetail.Location = new System.Drawing.Point(3, 58);
			this.grbMFPDetail.Name = "grbMFPDetail";
			this.grbMFPDetail.Size = new System.Drawing.Size(640, 253);
			this.grbMFPDetail.TabIndex = 6;
			this.grbMFPDetail.TabStop = false;
			this.grbMFPDetail.Text = "grbMFPDetail";
			this.userControlIPAddressTextBox1.IPAddress = "...";
			this.userControlIPAddressTextBox1.Location = new System.Drawing.Point(126, 43);
			this.userControlIPAddressTextBox1.Name = "userControlIPAddressTextBox1";
			this.userControlIPAddressTextBox1.ReadOnly = true;
			this.userControlIPAddressTextBox1.Size = new System.Drawing.Size(199, 22);
			this.userControlIPAddressTextBox1.TabIndex = 22;
			this.userControlIPAddressTextBox1.TabStop = false;
			this.userControlIPAddressTextBox1.TextBackColor = System.Drawing.SystemColors.Window;
			this.txtInterval.ImeMode = ImeMode.Disable;
			this.txtInterval.Location = new System.Drawing.Point(288, 226);
			this.txtInterval.MaxValue = new long?(255L);
			this.txtInterval.MinValue = new long?(0L);
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.ReadOnly = true;
			this.txtInterval.Size = new System.Drawing.Size(37, 19);
			this.txtInterval.TabIndex = 21;
			this.txtInterval.TabStop = false;
			this.txtInterval.TextAlign = HorizontalAlignment.Right;
			this.grbFax2.Controls.Add(this.txtEmployee2);
			this.grbFax2.Controls.Add(this.txtSection2);
			this.grbFax2.Controls.Add(this.txtNote2);
			this.grbFax2.Controls.Add(this.txtFax2);
			this.grbFax2.Controls.Add(this.lblEmployee2);
			this.grbFax2.Controls.Add(this.lblSection2);
			this.grbFax2.Controls.Add(this.lblNote2);
			this.grbFax2.Controls.Add(this.lblFaxID2);
			this.grbFax2.Location = new System.Drawing.Point(272, 118);
			this.grbFax2.Name = "grbFax2";
			this.grbFax2.Size = new System.Drawing.Size(260, 100);
			this.grbFax2.TabIndex = 18;
			this.grbFax2.TabStop = false;
			this.grbFax2.Text = "grbFax2";
			this.txtEmployee2.Location = new System.Drawing.Point(85, 72);
			this.txtEmployee2.Name = "txtEmployee2";
			this.txtEmployee2.ReadOnly = true;
			this.txtEmployee2.Size = new System.Drawing.Size(150, 19);
			this.txtEmployee2.TabIndex = 17;
			this.txtEmployee2.TabStop = false;
			this.txtSection2.Location = new System.Drawing.Point(85, 52);
			this.txtSection2.Name = "txtSection2";
			this.txtSection2.ReadOnly = true;
			this.txtSection2.Size = new System.Drawing.Size(150, 19);
			this.txtSection2.TabIndex = 16;
			this.txtSection2.TabStop = false;
			this.txtNote2.Location = new System.Drawing.Point(85, 32);
			this.txtNote2.Name = "txtNote2";
			this.txtNote2.ReadOnly = true;
			this.txtNote2.Size = new System.Drawing.Size(150, 19);
			this.txtNote2.TabIndex = 15;
			this.txtNote2.TabStop = false;
			this.txtFax2.Location = new System.Drawing.Point(85, 12);
			this.txtFax2.Name = "txtFax2";
			this.txtFax2.ReadOnly = true;
			this.txtFax2.Size = new System.Drawing.Size(150, 19);
			this.txtFax2.TabIndex = 14;
			this.txtFax2.TabStop = false;
			this.lblEmployee2.Location = new System.Drawing.Point(6, 75);
			this.lblEmployee2.Name = "lblEmployee2";
			this.lblEmployee2.Size = new System.Drawing.Size(60, 12);
			this.lblEmployee2.TabIndex = 13;
			this.lblEmployee2.Text = "lblEmployee2";
			this.lblSection2.Location = new System.Drawing.Point(6, 55);
			this.lblSection2.Name = "lblSection2";
			this.lblSection2.Size = new System.Drawing.Size(60, 12);
			this.lblSection2.TabIndex = 12;
			this.lblSection2.Text = "lblSection2";
			this.lblNote2.Location = new System.Drawing.Point(6, 35);
			this.lblNote2.Name = "lblNote2";
			this.lblNote2.Size = new System.Drawing.Size(60, 12);
			this.lblNote2.TabIndex = 11;
			this.lblNote2.Text = "lblNote2";
			this.lblFaxID2.Location = new System.Drawing.Point(6, 15);
			this.lblFaxID2.Name = "lblFaxID2";
			this.lblFaxID2.Size = new System.Drawing.Size(60, 12);
			this.lblFaxID2.TabIndex = 10;
			this.lblFaxID2.Text = "lblFaxID2";
			this.txtAdminPassword.Location = new System.Drawing.Point(126, 93);
			this.txtAdminPassword.Name = "txtAdminPassword";
			this.txtAdminPassword.PasswordChar = '*';
			this.txtAdminPassword.ReadOnly = true;
			this.txtAdminPassword.Size = new System.Drawing.Size(250, 19);
			this.txtAdminPassword.TabIndex = 20;
			this.txtAdminPassword.TabStop = false;
			this.txtColorType.Location = new System.Drawing.Point(126, 68);
			this.txtColorType.Name = "txtColorType";
			this.txtColorType.ReadOnly = true;
			this.txtColorType.Size = new System.Drawing.Size(250, 19);
			this.txtColorType.TabIndex = 19;
			this.txtColorType.TabStop = false;
			this.txtMFPType.Location = new System.Drawing.Point(126, 69);
			this.txtMFPType.Name = "txtMFPType";
			this.txtMFPType.ReadOnly = true;
			this.txtMFPType.Size = new System.Drawing.Size(250, 19);
			this.txtMFPType.TabIndex = 11;
			this.txtMFPType.TabStop = false;
			this.txtMFPName.Location = new System.Drawing.Point(126, 18);
			this.txtMFPName.Name = "txtMFPName";
			this.txtMFPName.ReadOnly = true;
			this.txtMFPName.Size = new System.Drawing.Size(250, 19);
			this.txtMFPName.TabIndex = 10;
			this.txtMFPName.TabStop = false;
			this.grbFax1.Controls.Add(this.txtEmployee1);
			this.grbFax1.Controls.Add(this.txtSection1);
			this.grbFax1.Controls.Add(this.txtNote1);
			this.grbFax1.Controls.Add(this.txtFax1);
			this.grbFax1.Controls.Add(this.lblEmployee1);
			this.grbFax1.Controls.Add(this.lblSection1);
			this.grbFax1.Controls.Add(this.lblNote1);
			this.grbFax1.Controls.Add(this.lblFaxID1);
			this.grbFax1.Location = new System.Drawing.Point(6, 118);
			this.grbFax1.Name = "grbFax1";
			this.grbFax1.Size = new System.Drawing.Size(260, 100);
			this.grbFax1.TabIndex = 9;
			this.grbFax1.TabStop = false;
			this.grbFax1.Text = "grbFax1";
			this.txtEmployee1.Location = new System.Drawing.Point(85, 72);
			this.txtEmployee1.Name = "txtEmployee1";
			this.txtEmployee1.ReadOnly = true;
			this.txtEmployee1.Size = new System.Drawing.Size(150, 19);
			this.txtEmployee1.TabIndex = 17;
			this.txtEmployee1.TabStop = false;
			this.txtSection1.Location = new System.Drawing.Point(85, 52);
			this.txtSection1.Name = "txtSection1";
			this.txtSection1.ReadOnly = true;
			this.txtSection1.Size = new System.Drawing.Size(150, 19);
			this.txtSection1.TabIndex = 16;
			this.txtSection1.TabStop = false;
			this.txtNote1.Location = new System.Drawing.Point(85, 32);
			this.txtNote1.Name = "txtNote1";
			this.txtNote1.ReadOnly = true;
			this.txtNote1.Size = new System.Drawing.Size(150, 19);
			this.txtNote1.TabIndex = 15;
			this.txtNote1.TabStop = false;
			this.txtFax1.Location = new System.Drawing.Point(85, 12);
			this.txtFax1.Name = "txtFax1";
			this.txtFax1.ReadOnly = true;
			this.txtFax1.Size = new System.Drawing.Size(150, 19);
			this.txtFax1.TabIndex = 14;
			this.txtFax1.TabStop = false;
			this.lblEmployee1.Location = new System.Drawing.Point(6, 75);
			this.lblEmployee1.Name = "lblEmployee1";
			this.lblEmployee1.Size = new System.Drawing.Size(60, 12);
			this.lblEmployee1.TabIndex = 13;
			this.lblEmployee1.Text = "lblEmployee1";
			this.lblSection1.Location = new System.Drawing.Point(6, 55);
			this.lblSection1.Name = "lblSection1";
			this.lblSection1.Size = new System.Drawing.Size(60, 12);
			this.lblSection1.TabIndex = 12;
			this.lblSection1.Text = "lblSection1";
			this.lblNote1.Location = new System.Drawing.Point(6, 35);
			this.lblNote1.Name = "lblNote1";
			this.lblNote1.Size = new System.Drawing.Size(60, 12);
			this.lblNote1.TabIndex = 11;
			this.lblNote1.Text = "lblNote1";
			this.lblFaxID1.Location = new System.Drawing.Point(6, 15);
			this.lblFaxID1.Name = "lblFaxID1";
			this.lblFaxID1.Size = new System.Drawing.Size(60, 12);
			this.lblFaxID1.TabIndex = 10;
			this.lblFaxID1.Text = "lblFaxID1";
			this.btnFAXSetting.Location = new System.Drawing.Point(6, 224);
			this.btnFAXSetting.Name = "btnFAXSetting";
			this.btnFAXSetting.Size = new System.Drawing.Size(160, 23);
			this.btnFAXSetting.TabIndex = 6;
			this.btnFAXSetting.Text = "btnFAXSetting";
			this.btnFAXSetting.UseVisualStyleBackColor = true;
			this.btnFAXSetting.Click += new System.EventHandler(this.btnFAXSetting_Click);
			this.lblInterval.Location = new System.Drawing.Point(172, 229);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(100, 12);
			this.lblInterval.TabIndex = 8;
			this.lblInterval.Text = "lblInterval";
			this.btnBoxCheck.Location = new System.Drawing.Point(172, 224);
			this.btnBoxCheck.Name = "btnBoxCheck";
			this.btnBoxCheck.Size = new System.Drawing.Size(160, 23);
			this.btnBoxCheck.TabIndex = 7;
			this.btnBoxCheck.Text = "btnCheckBox";
			this.btnBoxCheck.UseVisualStyleBackColor = true;
			this.btnBoxCheck.Click += new System.EventHandler(this.btnBoxCheck_Click);
			this.btnInterval.Location = new System.Drawing.Point(6, 224);
			this.btnInterval.Name = "btnInterval";
			this.btnInterval.Size = new System.Drawing.Size(160, 23);
			this.btnInterval.TabIndex = 5;
			this.btnInterval.Text = "btnInterval";
			this.btnInterval.UseVisualStyleBackColor = true;
			this.btnInterval.Click += new System.EventHandler(this.btnInterval_Click);
			this.lblAdminPassword.Location = new System.Drawing.Point(5, 96);
			this.lblAdminPassword.Name = "lblAdminPassword";
			this.lblAdminPassword.Size = new System.Drawing.Size(100, 12);
			this.lblAdminPassword.TabIndex = 4;
			this.lblAdminPassword.Text = "lblAdminPassword";
			this.lblMFPType.Location = new System.Drawing.Point(5, 71);
			this.lblMFPType.Name = "lblMFPType";
			this.lblMFPType.Size = new System.Drawing.Size(100, 12);
			this.lblMFPType.TabIndex = 3;
			this.lblMFPType.Text = "lblMFPType";
			this.lblColorType.Location = new System.Drawing.Point(5, 72);
			this.lblColorType.Name = "lblColorType";
			this.lblColorType.Size = new System.Drawing.Size(80, 12);
			this.lblColorType.TabIndex = 2;
			this.lblColorType.Text = "lblColorType";
			this.lblIPAddress.Location = new System.Drawing.Point(5, 46);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(100, 12);
			this.lblIPAddress.TabIndex = 1;
			this.lblIPAddress.Text = "lblIPAddress";
			this.lblMFPName.Location = new System.Drawing.Point(5, 21);
			this.lblMFPName.Name = "lblMFPName";
			this.lblMFPName.Size = new System.Drawing.Size(100, 12);
			this.lblMFPName.TabIndex = 0;
			this.lblMFPName.Text = "lblMFPName";
			this.txtApplicationName.Location = new System.Drawing.Point(89, 317);
			this.txtApplicationName.Name = "txtApplicationName";
			this.txtApplicationName.ReadOnly = true;
			this.txtApplicationName.Size = new System.Drawing.Size(250, 19);
			this.txtApplicationName.TabIndex = 22;
			this.txtApplicationName.TabStop = false;
			this.lblApplicationName.Location = new System.Drawing.Point(3, 320);
			this.lblApplicationName.Name = "lblApplicationName";
			this.lblApplicationName.Size = new System.Drawing.Size(80, 12);
			this.lblApplicationName.TabIndex = 21;
			this.lblApplicationName.Text = "lblApplicationName";
			this.btnApplicationName.Location = new System.Drawing.Point(345, 315);
			this.btnApplicationName.Name = "btnApplicationName";
			this.btnApplicationName.Size = new System.Drawing.Size(75, 23);
			this.btnApplicationName.TabIndex = 23;
			this.btnApplicationName.Text = "btnApplicationName";
			this.btnApplicationName.UseVisualStyleBackColor = true;
			this.btnApplicationName.Click += new System.EventHandler(this.btnApplicationName_Click);
			this.btnApplicationRegister.Location = new System.Drawing.Point(3, 342);
			this.btnApplicationRegister.Name = "btnApplicationRegister";
			this.btnApplicationRegister.Size = new System.Drawing.Size(130, 23);
			this.btnApplicationRegister.TabIndex = 21;
			this.btnApplicationRegister.Text = "btnApplicationRegister";
			this.btnApplicationRegister.UseVisualStyleBackColor = true;
			this.btnApplicationRegister.Click += new System.EventHandler(this.btnApplicationRegister_Click);
			this.btnApplicationDelete.Location = new System.Drawing.Point(139, 342);
			this.btnApplicationDelete.Name = "btnApplicationDelete";
			this.btnApplicationDelete.Size = new System.Drawing.Size(130, 23);
			this.btnApplicationDelete.TabIndex = 24;
			this.btnApplicationDelete.Text = "btnApplicationDelete";
			this.btnApplicationDelete.UseVisualStyleBackColor = true;
			this.btnApplicationDelete.Click += new System.EventHandler(this.btnApplicationDelete_Click);
			this.btnSynchronized.Location = new System.Drawing.Point(275, 342);
			this.btnSynchronized.Name = "btnSynchronized";
			this.btnSynchronized.Size = new System.Drawing.Size(130, 23);
			this.btnSynchronized.TabIndex = 25;
			this.btnSynchronized.Text = "btnSynchronized";
			this.btnSynchronized.UseVisualStyleBackColor = true;
			this.btnSynchronized.Click += new System.EventHandler(this.btnSynchronized_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.grbMFPDetail);
			base.Controls.Add(this.btnUndo);
			base.Controls.Add(this.btnCopy);
			base.Controls.Add(this.btnDelete);
			base.Controls.Add(this.btnEdit);
			base.Controls.Add(this.btnNew);
			base.Controls.Add(this.lblCaption);
			base.Controls.Add(this.btnSynchronized);
			base.Controls.Add(this.btnApplicationDelete);
			base.Controls.Add(this.btnApplicationRegister);
			base.Controls.Add(this.btnApplicationName);
			base.Controls.Add(this.txtApplicationName);
			base.Controls.Add(this.lblApplicationName);
			base.Name = "UserControlMFPRegister";
			base.Size = new System.Drawing.Size(644, 368);
			base.Load += new System.EventHandler(this.UserControlMFPRegister_Load);
			this.grbMFPDetail.ResumeLayout(false);
			this.grbMFPDetail.PerformLayout();
			this.grbFax2.ResumeLayout(false);
			this.grbFax2.PerformLayout();
			this.grbFax1.ResumeLayout(false);
			this.grbFax1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
