/*
 * A display-only detail panel for a list of target-folder entries, with add, edit and delete
 * buttons. The owner passes in the entry list, an MFP info list and a selected index through the
 * setter methods. RefreshDetail copies the selected entry into read-only fields and enables Edit
 * and Delete only when there are entries. Each button changes the shared list in place, after a
 * dialog or a confirmation, then raises OtherFileListUpdateEvent with the list and the index to
 * select. No handler calls SetSelectedIndex or RefreshDetail, so the shown fields change only when
 * RefreshDetail is called.
 */
namespace SortManagerSetting.UserControls.Detail
{
    using DRADEVIO.SortDataControls.DataAccess;
    using DRADEVIO.SortDataModels.Message;
    using DRADEVIO.SortDataModels.Panel;
    using DRADEVIO.SortDataModels.Sort;
    using SortManagerSetting.Control;
    using SortManagerSetting.Forms.Other;
    using SortManagerSetting.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class UserControlTargetFolderRegister : UserControl
    {
        private IContainer components;
        public Label lblCaption;
        /// <summary>
        /// Static fields are filled once, when the type is first used, so the singleton must be
        /// ready before then.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// Holds the owner's list by reference, so adds, replacements and removals here change that
        /// same list.
        /// </summary>
        private List<OtherFileinfo> m_OtherFileList;
        private List<MFPInfo> m_MFPInfoList;
        private Button btnNew;
        private Button btnEdit;
        private Button btnDelete;
        private GroupBox grbCheckFolderSetting;
        private Label lblCheckInterval;
        private CheckBox chkIsRealTime;
        /// <summary>
        /// Nothing here checks this index against the list; RefreshDetail, Edit and Delete index
        /// the list with it directly.
        /// </summary>
        private int m_SelectedIndex;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtCheckInterval;
        private SortManagerSetting.UserControls.Custom.UserControlTargetFolder userControlTargetFolder1;

        /// <summary>
        /// Raised only after a confirmed or OK'd change, never on cancel.
        /// </summary>
        public event OtherFileListUpdateEventHandler OtherFileListUpdateEvent;

        public UserControlTargetFolderRegister()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Also passes the call to the embedded folder control so its labels are localized too.
        /// </summary>
        public void InitStrings()
        {
            this.grbCheckFolderSetting.Text = rm.GetString("STR116_GRB_1");
            this.lblCaption.Text = rm.GetString("STR116_LBL_1");
            this.lblCheckInterval.Text = rm.GetString("STR116_LBL_2");
            this.btnNew.Text = rm.GetString("STR116_BTN_1");
            this.btnEdit.Text = rm.GetString("STR116_BTN_2");
            this.btnDelete.Text = rm.GetString("STR116_BTN_3");
            this.chkIsRealTime.Text = rm.GetString("STR116_CHK_1");
            this.userControlTargetFolder1.InitStrings();
        }

        public List<OtherFileinfo> GetOtherFileList() => 
            this.m_OtherFileList;

        /// <summary>
        /// Stores the reference as given; no copy is made.
        /// </summary>
        public void SetOtherFileList(List<OtherFileinfo> otherFileList)
        {
            this.m_OtherFileList = otherFileList;
        }

        public List<MFPInfo> GetMFPInfoList() => 
            this.m_MFPInfoList;

        public void SetMFPInfoList(List<MFPInfo> mfpInfoList)
        {
            this.m_MFPInfoList = mfpInfoList;
        }

        public int GetSelectedIndex() => 
            this.m_SelectedIndex;

        public void SetSelectedIndex(int selectedIndex)
        {
            this.m_SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Edit and Delete act on a selected entry, so a null or empty list disables them, while
        /// New stays enabled.
        /// </summary>
        private void CheckButtonEnable()
        {
            if ((this.m_OtherFileList != null) && (this.m_OtherFileList.Count != 0))
            {
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The interval box accepts at most three characters, within the range 1 to 999.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.grbCheckFolderSetting = new GroupBox();
            this.txtCheckInterval = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblCheckInterval = new Label();
            this.chkIsRealTime = new CheckBox();
            this.userControlTargetFolder1 = new SortManagerSetting.UserControls.Custom.UserControlTargetFolder();
            this.grbCheckFolderSetting.SuspendLayout();
            this.SuspendLayout();
            this.lblCaption.Font = new Font("MS UI Gothic", 16f, FontStyle.Bold);
            this.lblCaption.ForeColor = Color.DarkBlue;
            this.lblCaption.Location = new Point(0, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(0x3e8, 30);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption";
            this.btnNew.Location = new Point(4, 40);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(0x4b, 0x17);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnEdit.Location = new Point(0x55, 40);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x4b, 0x17);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new Point(0xa6, 40);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x4b, 0x17);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.grbCheckFolderSetting.Controls.Add(this.txtCheckInterval);
            this.grbCheckFolderSetting.Controls.Add(this.lblCheckInterval);
            this.grbCheckFolderSetting.Controls.Add(this.chkIsRealTime);
            this.grbCheckFolderSetting.Controls.Add(this.userControlTargetFolder1);
            this.grbCheckFolderSetting.Location = new Point(3, 0x45);
            this.grbCheckFolderSetting.Name = "grbCheckFolderSetting";
            this.grbCheckFolderSetting.Size = new Size(0x272, 0xa6);
            this.grbCheckFolderSetting.TabIndex = 4;
            this.grbCheckFolderSetting.TabStop = false;
            this.grbCheckFolderSetting.Text = "CheckFolderSetting";
            this.txtCheckInterval.ImeMode = ImeMode.Disable;
            this.txtCheckInterval.Location = new Point(230, 0x8d);
            this.txtCheckInterval.MaxLength = 3;
            this.txtCheckInterval.MaxValue = 0x3e7L;
            this.txtCheckInterval.MinValue = 1L;
            this.txtCheckInterval.Name = "txtCheckInterval";
            this.txtCheckInterval.Size = new Size(50, 0x13);
            this.txtCheckInterval.TabIndex = 4;
            this.txtCheckInterval.TabStop = false;
            this.txtCheckInterval.TextAlign = HorizontalAlignment.Right;
            this.lblCheckInterval.AutoSize = true;
            this.lblCheckInterval.Location = new Point(0x8d, 0x90);
            this.lblCheckInterval.Name = "lblCheckInterval";
            this.lblCheckInterval.Size = new Size(0x4b, 12);
            this.lblCheckInterval.TabIndex = 3;
            this.lblCheckInterval.Text = "CheckInterval";
            this.chkIsRealTime.AutoSize = true;
            this.chkIsRealTime.Location = new Point(6, 0x8f);
            this.chkIsRealTime.Name = "chkIsRealTime";
            this.chkIsRealTime.Size = new Size(0x51, 0x10);
            this.chkIsRealTime.TabIndex = 2;
            this.chkIsRealTime.TabStop = false;
            this.chkIsRealTime.Text = "IsRealTime";
            this.chkIsRealTime.UseVisualStyleBackColor = true;
            this.userControlTargetFolder1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.userControlTargetFolder1.Location = new Point(6, 0x12);
            this.userControlTargetFolder1.Name = "userControlTargetFolder1";
            this.userControlTargetFolder1.Size = new Size(0x255, 0x75);
            this.userControlTargetFolder1.TabIndex = 0;
            this.userControlTargetFolder1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.grbCheckFolderSetting);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.btnNew);
            base.Controls.Add(this.lblCaption);
            base.Name = "UserControlTargetFolderRegister";
            base.Size = new Size(0x278, 0x131);
            base.Load += new EventHandler(this.UserControlTargetFolderRegister_Load);
            this.grbCheckFolderSetting.ResumeLayout(false);
            this.grbCheckFolderSetting.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Removes the entry only when message 116/1 is answered Yes; any other answer leaves the
        /// list untouched and raises no event.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            APMessage message = msg.GetMessage("116", 1);
            if (MessageControl.OutPutMessage(message) == DialogResult.Yes)
            {
                this.m_OtherFileList.RemoveAt(this.m_SelectedIndex);
                OtherFileListEventArgs args = new OtherFileListEventArgs {
                    OtherFileList = this.m_OtherFileList
                };
                // Points to the first remaining entry. Deleting the only entry of a one-item list
                // leaves Count 0, so Index becomes -1.
                if (this.m_OtherFileList.Count != 0)
                {
                    args.Index = 0;
                }
                else
                {
                    args.Index = -1;
                }
                // The null check skips raising the event when there are no subscribers.
                if (this.OtherFileListUpdateEvent != null)
                {
                    this.OtherFileListUpdateEvent(this, args);
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The dialog gets a deep copy of the selected entry, so edits reach the list only
            // through the assignment after OK.
            frmTargetFolder frmTargetFolder = new frmTargetFolder((OtherFileinfo) InternalDataControlSingleton.GetInstance().DeepCopy(this.m_OtherFileList[this.m_SelectedIndex]), this.m_OtherFileList, this.m_MFPInfoList);
            if (frmTargetFolder.ShowDialog() == DialogResult.OK)
            {
                // Replaces the entry in place, so the reported index is the same as the selected
                // one.
                this.m_OtherFileList[this.m_SelectedIndex] = frmTargetFolder.GetInfo();
                OtherFileListEventArgs args = new OtherFileListEventArgs {
                    OtherFileList = this.m_OtherFileList,
                    Index = this.m_SelectedIndex
                };
                if (this.OtherFileListUpdateEvent != null)
                {
                    this.OtherFileListUpdateEvent(this, args);
                }
            }
            // Forms shown with ShowDialog are not disposed when closed, so this runs after both OK
            // and cancel.
            frmTargetFolder.Dispose();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The limit is read from the application settings on each click, so a changed setting
            // applies at once.
            int maxTargetFolderItems = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxTargetFolderItems;
            // With 5 entries and a limit of 5, message 116/2 is shown with 5 placed into its text,
            // and no dialog opens.
            if ((this.m_OtherFileList != null) && (this.m_OtherFileList.Count >= maxTargetFolderItems))
            {
                APMessage message = msg.GetMessage("116", 2);
                message.Message = string.Format(message.Message, maxTargetFolderItems);
                MessageControl.OutPutMessage(message);
            }
            else
            {
                frmTargetFolder frmTargetFolder = new frmTargetFolder(this.m_OtherFileList, this.m_MFPInfoList);
                if (frmTargetFolder.ShowDialog() == DialogResult.OK)
                {
                    // The new entry goes at the end; with 3 entries before, it lands at index 3,
                    // which is Count - 1.
                    this.m_OtherFileList.Add(frmTargetFolder.GetInfo());
                    OtherFileListEventArgs args = new OtherFileListEventArgs {
                        OtherFileList = this.m_OtherFileList,
                        Index = this.m_OtherFileList.Count - 1
                    };
                    if (this.OtherFileListUpdateEvent != null)
                    {
                        this.OtherFileListUpdateEvent(this, args);
                    }
                }
                frmTargetFolder.Dispose();
            }
        }

        /// <summary>
        /// An empty or null list clears every field instead of reading an entry.
        /// </summary>
        public void RefreshDetail()
        {
            if ((this.m_OtherFileList != null) && (this.m_OtherFileList.Count != 0))
            {
                // A non-empty CheckFolder is shown as is; otherwise the path is built from the SMB
                // host name and file path.
                if (!string.IsNullOrEmpty(this.m_OtherFileList[this.m_SelectedIndex].CheckFolder))
                {
                    this.userControlTargetFolder1.txtFolderPath.Text = this.m_OtherFileList[this.m_SelectedIndex].CheckFolder;
                }
                else
                {
                    this.userControlTargetFolder1.txtFolderPath.Text = StringUtil.GetFolderPath(this.m_OtherFileList[this.m_SelectedIndex].SMBInfo.HostName, this.m_OtherFileList[this.m_SelectedIndex].SMBInfo.FilePath);
                }
                this.userControlTargetFolder1.txtUserName.Text = this.m_OtherFileList[this.m_SelectedIndex].SMBInfo.UserName;
                this.userControlTargetFolder1.txtPassword.Text = this.m_OtherFileList[this.m_SelectedIndex].SMBInfo.Password;
                this.chkIsRealTime.Checked = this.m_OtherFileList[this.m_SelectedIndex].IsRealTime;
                this.txtCheckInterval.Text = this.m_OtherFileList[this.m_SelectedIndex].CheckInterval.ToString();
            }
            else
            {
                this.userControlTargetFolder1.txtFolderPath.Text = "";
                this.userControlTargetFolder1.txtUserName.Text = "";
                this.userControlTargetFolder1.txtPassword.Text = "";
                this.chkIsRealTime.Checked = false;
                this.txtCheckInterval.Text = "";
            }
            // Button state is worked out again because the list may have gained or lost entries
            // since the last refresh.
            this.CheckButtonEnable();
        }

        /// <summary>
        /// Every field becomes display-only: text boxes read-only, browse and connection-test
        /// buttons hidden, and tab stops removed.
        /// </summary>
        private void UserControlTargetFolderRegister_Load(object sender, EventArgs e)
        {
            this.userControlTargetFolder1.txtFolderPath.ReadOnly = true;
            this.userControlTargetFolder1.txtFolderPath.TabStop = false;
            this.userControlTargetFolder1.btnBrowser.Visible = false;
            this.userControlTargetFolder1.txtUserName.ReadOnly = true;
            this.userControlTargetFolder1.txtUserName.TabStop = false;
            this.userControlTargetFolder1.txtPassword.ReadOnly = true;
            this.userControlTargetFolder1.txtPassword.TabStop = false;
            this.userControlTargetFolder1.btnConnectionTest.Visible = false;
            // Turning AutoCheck off stops clicks from toggling the box, so it only shows the
            // entry's IsRealTime value.
            this.chkIsRealTime.AutoCheck = false;
            this.chkIsRealTime.TabStop = false;
            this.txtCheckInterval.ReadOnly = true;
            this.txtCheckInterval.TabStop = false;
            // Sets the first button state; the list may still be null when the panel loads.
            this.CheckButtonEnable();
        }

        /// <summary>
        /// The event's handler receives this control as sender, along with the updated list and
        /// index.
        /// </summary>
        public delegate void OtherFileListUpdateEventHandler(object sender, OtherFileListEventArgs e);
    }
}
