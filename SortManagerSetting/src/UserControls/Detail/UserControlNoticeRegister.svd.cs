/*
 * Shows folder notice settings in a read-only grid, where each row joins the names, popup targets
 * and mail addresses of the groups that setting refers to. It lets the user create, edit or delete
 * settings through the frmNotice dialog. Two lists are held, settings and groups: the owner
 * supplies them through the setters and reads them back through the getters, and each dialog
 * receives the same list objects. After every change the grid is rebuilt, UpdateNoticeInfoEvent
 * reports the new state, and button enabling is recomputed from the enable checkbox and the list
 * count. Deletion needs approval from the CanDeleteNoticeInfo handler, while Add, Undo and both
 * checkboxes only raise events for the owner to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Common.Notice;

namespace SortManagerSetting.UserControls.Detail
{
    /// <summary>
    /// MFP情報変更。 
    /// </summary>
    public class MFPinfoListEventArgs : EventArgs
    {
        /// <summary>
        /// MFP information entries carried with the event, with UpdateList holding strings
        /// alongside them.
        /// </summary>
        public List<DRADEVIO.SortDataModels.Panel.MFPInfo> InfoList;
        public List<string> UpdateList;
        /// <summary>
        /// 削除されたMFP情報。 
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.MFPInfo DeletedMFPInfo;
        public bool IsUpdateFAXTransferSetting;
    }

    public class MFPinfoListCopyEventArgs : EventArgs
    {
        public List<DRADEVIO.SortDataModels.Panel.MFPInfo> InfoList;
        /// <summary>
        /// コピー情報。 
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.MFPInfo UpdateMFPInfo;

        /// <summary>
        /// The entry as it was before the copy, paired with UpdateMFPInfo, which holds the copied
        /// data.
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.MFPInfo OriginalMFPInfo;
    }

    public class MFPinfoUndoEventArgs : EventArgs
    {
        /// <summary>
        /// Undo時 
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.MFPInfo Info;
    }

    public class ApplicationNameEventArgs : EventArgs
    {
        public string Name;
    }

    public class IsSortSetEventArgs : EventArgs
    {
        /// <summary>
        /// MFPID。 
        /// </summary>
        public string DeviceID;
        public string FAXSenderID;
    }

    /// <summary>
    /// Grid plus buttons for managing notice settings; state lives in the two lists below, and
    /// changes flow out through the events declared here.
    /// </summary>
    public class UserControlNoticeRegister : UserControl
    {

        #region コントロール

        private IContainer components;
        public CheckBox chkEnabled;
        private Button btnDelete;
        private GroupBox grbNoticeInfo;
        private Button btnEdit;
        private Button btnNew;
        public DataGridView lstNoticeInfo;
        public Label lblCaption;
        private DataGridViewTextBoxColumn lscNoticeName;
        private DataGridViewTextBoxColumn lscGroupName;
        private DataGridViewTextBoxColumn lscPopup;
        private DataGridViewTextBoxColumn lscMail;
        public Button btnAdd;
        public Button btnUndo;
        public CheckBox chkSendErrorNotice;

        #endregion

        #region インスタンス変数

        /// <summary>
        /// Starts empty but is replaced by reference in SetNoticeInfoList, so the Add, RemoveAt and
        /// index assignments made here also change the list object the owner passed in.
        /// </summary>
        private List<NoticeFolderSetting> m_noticeInfoList = new List<NoticeFolderSetting>();
        /// <summary>
        /// Handlers refill this list with Clear and AddRange instead of assigning a new list, so
        /// references already given to the owner or to event arguments stay valid.
        /// </summary>
        private List<NoticeGroupInfo> m_noticeGroupList = new List<NoticeGroupInfo>();
        /// <summary>
        /// Static, so it is resolved once from the singleton when the type is first used and shared
        /// by every instance.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        #endregion

        #region 追加イベント

        public delegate void NoticeInfoAddEventHandler(object sender, NoticeInfoAddEventArgs e);

        /// <summary>
        /// Raised by the Add button with the selected setting; this control does not change its own
        /// lists in response.
        /// </summary>
        public event NoticeInfoAddEventHandler NoticeInfoAddEvent;

        public delegate void NoticeInfoUndoEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by the Undo button with the click's own EventArgs passed through unchanged.
        /// </summary>
        public event NoticeInfoUndoEventHandler NoticeInfoUndoEvent;

        public delegate void UpdateNoticeInfoEventHandler(object sender, UpdateNoticeInfoEventArgs e);

        /// <summary>
        /// Raised after a new, edited or deleted setting has been applied to the lists, carrying
        /// both lists and the affected settings.
        /// </summary>
        public event UpdateNoticeInfoEventHandler UpdateNoticeInfoEvent;

        public delegate bool NoticeInfoDeleteEventHandler(object sender, NoticeInfoDeleteEventArgs e);

        /// <summary>
        /// Returns whether the selected setting may be removed; with several subscribers only the
        /// last handler's return value decides. With no subscriber, Delete removes nothing.
        /// </summary>
        public event NoticeInfoDeleteEventHandler CanDeleteNoticeInfo;

        public delegate void CheckValidEventHandler(object sender, bool check);

        /// <summary>
        /// Reports the new state of the enable checkbox after the buttons have been updated.
        /// </summary>
        public event CheckValidEventHandler ChangedCheckValied;

        public delegate void CheckErrorNoticeEventHandler(object sender, bool check);

        /// <summary>
        /// Reports the new state of the error-notice checkbox, which starts hidden and has no
        /// effect inside this control.
        /// </summary>
        public event CheckErrorNoticeEventHandler ChangeErrorNoticeValid;

        #endregion

        #region ユーザーコントロールメソッド

        public UserControlNoticeRegister()
        {
            // Builds the controls only; InitStrings must be called separately to replace the
            // placeholder texts.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, single-select and full-row, and its four unsortable columns set
        /// the cell order UpdateRow fills. The designer widths 147, 120, 140 and 120 are reused as
        /// ratios on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkEnabled = new CheckBox();
            this.btnAdd = new Button();
            this.btnUndo = new Button();
            this.btnDelete = new Button();
            this.grbNoticeInfo = new GroupBox();
            this.btnEdit = new Button();
            this.btnNew = new Button();
            this.lstNoticeInfo = new DataGridView();
            this.lscNoticeName = new DataGridViewTextBoxColumn();
            this.lscGroupName = new DataGridViewTextBoxColumn();
            this.lscPopup = new DataGridViewTextBoxColumn();
            this.lscMail = new DataGridViewTextBoxColumn();
            this.lblCaption = new Label();
            this.chkSendErrorNotice = new CheckBox();
            this.grbNoticeInfo.SuspendLayout();
            ((ISupportInitialize)(this.lstNoticeInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new Point(91, 47);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new Size(82, 16);
            this.chkEnabled.TabIndex = 12;
            this.chkEnabled.Text = "chkEnabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(9, 153);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new Point(9, 182);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new Size(75, 23);
            this.btnUndo.TabIndex = 15;
            this.btnUndo.Text = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(168, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // grbNoticeInfo
            // 
            this.grbNoticeInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grbNoticeInfo.Controls.Add(this.btnDelete);
            this.grbNoticeInfo.Controls.Add(this.btnEdit);
            this.grbNoticeInfo.Controls.Add(this.btnNew);
            this.grbNoticeInfo.Controls.Add(this.lstNoticeInfo);
            this.grbNoticeInfo.Location = new Point(91, 69);
            this.grbNoticeInfo.Name = "grbNoticeInfo";
            this.grbNoticeInfo.Size = new Size(542, 264);
            this.grbNoticeInfo.TabIndex = 13;
            this.grbNoticeInfo.TabStop = false;
            this.grbNoticeInfo.Text = "grbUseButton";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new Point(87, 18);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new Point(6, 18);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(75, 23);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // lstNoticeInfo
            // 
            this.lstNoticeInfo.AllowUserToAddRows = false;
            this.lstNoticeInfo.AllowUserToDeleteRows = false;
            this.lstNoticeInfo.AllowUserToResizeRows = false;
            this.lstNoticeInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstNoticeInfo.BackgroundColor = SystemColors.Window;
            this.lstNoticeInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstNoticeInfo.Columns.AddRange(new DataGridViewColumn[] {
                this.lscNoticeName,
                this.lscGroupName,
                this.lscPopup,
                this.lscMail});
            this.lstNoticeInfo.Location = new Point(6, 47);
            this.lstNoticeInfo.MultiSelect = false;
            this.lstNoticeInfo.Name = "lstNoticeInfo";
            this.lstNoticeInfo.ReadOnly = true;
            this.lstNoticeInfo.RowHeadersVisible = false;
            this.lstNoticeInfo.RowTemplate.Height = 21;
            this.lstNoticeInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.lstNoticeInfo.Size = new Size(530, 211);
            this.lstNoticeInfo.StandardTab = true;
            this.lstNoticeInfo.TabIndex = 4;
            this.lstNoticeInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.lstNoticeInfo_CellDoubleClick);
            this.lstNoticeInfo.SelectionChanged += new EventHandler(this.lstNoticeInfo_SelectionChanged);
            // 
            // lscNoticeName
            // 
            this.lscNoticeName.HeaderText = "";
            this.lscNoticeName.MinimumWidth = 50;
            this.lscNoticeName.Name = "lscNoticeName";
            this.lscNoticeName.ReadOnly = true;
            this.lscNoticeName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lscNoticeName.Width = 147;
            // 
            // lscGroupName
            // 
            this.lscGroupName.HeaderText = "";
            this.lscGroupName.Name = "lscGroupName";
            this.lscGroupName.ReadOnly = true;
            this.lscGroupName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lscGroupName.Width = 120;
            // 
            // lscPopup
            // 
            this.lscPopup.HeaderText = "";
            this.lscPopup.Name = "lscPopup";
            this.lscPopup.ReadOnly = true;
            this.lscPopup.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lscPopup.Width = 140;
            // 
            // lscMail
            // 
            this.lscMail.HeaderText = "";
            this.lscMail.Name = "lscMail";
            this.lscMail.ReadOnly = true;
            this.lscMail.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.lscMail.Width = 120;
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new Font("MS UI Gothic", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblCaption.ForeColor = Color.DarkBlue;
            this.lblCaption.Location = new Point(0, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(1000, 30);
            this.lblCaption.TabIndex = 11;
            this.lblCaption.Text = "lblCaption";
            // 
            // chkSendErrorNotice
            // 
            this.chkSendErrorNotice.AutoSize = true;
            this.chkSendErrorNotice.Location = new Point(259, 47);
            this.chkSendErrorNotice.Name = "chkSendErrorNotice";
            this.chkSendErrorNotice.Size = new Size(125, 16);
            this.chkSendErrorNotice.TabIndex = 16;
            this.chkSendErrorNotice.Text = "chkSendErrorNotice";
            this.chkSendErrorNotice.UseVisualStyleBackColor = true;
            this.chkSendErrorNotice.Visible = false;
            this.chkSendErrorNotice.CheckedChanged += new EventHandler(this.chkSendErrorNotice_CheckedChanged);
            // 
            // UserControlNoticeRegister
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkSendErrorNotice);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.grbNoticeInfo);
            this.Controls.Add(this.lblCaption);
            this.Name = "UserControlNoticeRegister";
            this.Size = new Size(644, 340);
            this.Load += new EventHandler(this.UserControlNoticeRegister_Load);
            this.grbNoticeInfo.ResumeLayout(false);
            ((ISupportInitialize)(this.lstNoticeInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// GUIの文字列を外部からセットする処理
        /// </summary>
        public void InitStrings()
        {
            // Overwrites the placeholder texts set in InitializeComponent with resource strings;
            // grid headers stay empty until this runs.
            grbNoticeInfo.Text = rm.GetString("STR109_GRB_1");
            lscNoticeName.HeaderText = rm.GetString("STR109_LSC_1");
            lscGroupName.HeaderText = rm.GetString("STR109_LSC_2");
            lscPopup.HeaderText = rm.GetString("STR109_LSC_3");
            lscMail.HeaderText = rm.GetString("STR109_LSC_4");
            btnNew.Text = rm.GetString("STR109_BTN_1");
            btnEdit.Text = rm.GetString("STR109_BTN_2");
            btnDelete.Text = rm.GetString("STR109_BTN_3");
            btnAdd.Text = rm.GetString("STR109_BTN_4");
            btnUndo.Text = rm.GetString("STR109_BTN_5");
            chkEnabled.Text = rm.GetString("STR109_CHK_1");
            chkSendErrorNotice.Text = rm.GetString("STR109_CHK_2");
        }

        /// <summary>
        /// Discards every row and rebuilds one per setting in list order, so a row index always
        /// equals the setting's index in m_noticeInfoList. A null index, or one past the last row,
        /// leaves the grid's default selection.
        /// </summary>
        public void RefreshNoticeInfoList(int? index)
        {
            // フォルダリスト
            lstNoticeInfo.Rows.Clear();

            if (m_noticeInfoList != null)
            {
                foreach (NoticeFolderSetting info in m_noticeInfoList)
                {
                    // Each row gets exactly four cells to match the four columns; UpdateRow writes
                    // them by position.
                    DataGridViewRow row = new DataGridViewRow();
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    UpdateRow(row, info);
                    lstNoticeInfo.Rows.Add(row);
                }
            }

            // 選択位置を戻す
            if (index != null && lstNoticeInfo.Rows.Count > (int)index)
            {
                // Because MultiSelect is off, selecting this row replaces any selection the
                // rebuild made.
                lstNoticeInfo.Rows[(int)index].Selected = true;
            }
        }

        /// <summary>
        /// 通知設定リストを取得する
        /// </summary>
        public List<NoticeFolderSetting> GetNoticeInfoList()
        {
            // Returns the live list, not a copy, so callers see later edits made here.
            return m_noticeInfoList;
        }

        /// <summary>
        /// 通知設定リストをセットする
        /// </summary>
        public void SetNoticeInfoList(List<NoticeFolderSetting> value)
        {
            // Stores the reference as given; the refresh and button logic both tolerate null.
            m_noticeInfoList = value;
            RefreshNoticeInfoList(null);
            ChangeNewEditDeleteAddUndoButtonEnabled();
        }

        /// <summary>
        /// 通知グループリストを取得する
        /// </summary>
        public List<NoticeGroupInfo> GetNoticeGroupList()
        {
            return m_noticeGroupList;
        }

        /// <summary>
        /// 通知グループリストをセットする
        /// </summary>
        public void SetNoticeGroupList(List<NoticeGroupInfo> value)
        {
            // Rows are rebuilt because group names, popups and mails shown in existing rows come
            // from this list.
            m_noticeGroupList = value;
            RefreshNoticeInfoList(null);
            ChangeNewEditDeleteAddUndoButtonEnabled();
        }

        /// <summary>
        /// Joins values across all groups of the setting. Example: groups A (popup p1, mail m1) and
        /// B (popup p2, mail m2) give cells "A,B", "p1,p2" and "m1,m2". With no group IDs, cells 1
        /// to 3 keep whatever the row already held, which for a fresh row is nothing.
        /// </summary>
        private void UpdateRow(DataGridViewRow row, NoticeFolderSetting info)
        {
            row.Cells[0].Value = info.NoticeInfoName;


            // A null builder marks that no group has been seen yet, so commas go only between
            // items and never lead.
            StringBuilder groupNameStrings = null;
            StringBuilder popupStrings = null;
            StringBuilder mailStrings = null;

            foreach (string id in info.GroupIDList)
            {
                // An unknown ID yields a placeholder holding only that ID, so the row still gets
                // an entry for it instead of failing.
                NoticeGroupInfo groupInfo = SelectNoticeGroup(id);

                if (groupNameStrings == null)
                {
                    groupNameStrings = new StringBuilder(groupInfo.GroupName);
                }
                else
                {
                    groupNameStrings.Append(",");
                    groupNameStrings.Append(groupInfo.GroupName);
                }
                
                if (popupStrings == null)
                {
                    popupStrings = new StringBuilder(groupInfo.GetPopupNameStrings());
                }
                else
                {
                    popupStrings.Append(",");
                    popupStrings.Append(groupInfo.GetPopupNameStrings());
                }

                if (mailStrings == null)
                {
                    mailStrings = new StringBuilder(groupInfo.GetNoticeMailAddressStrings());
                }
                else
                {
                    mailStrings.Append(",");
                    mailStrings.Append(groupInfo.GetNoticeMailAddressStrings());
                }
            }

            // The builders stay null only when the setting has no group IDs.
            if (groupNameStrings != null)
            {
                row.Cells[1].Value = groupNameStrings.ToString();
            }

            if (popupStrings != null)
            {
                row.Cells[2].Value = popupStrings.ToString();
            }

            if (mailStrings != null)
            {
                row.Cells[3].Value = mailStrings.ToString();
            }

        }

        /// <summary>
        /// [新規][編集][削除][追加][戻す]ボタンの使用可能状態を切り替える
        /// </summary>
        private void ChangeNewEditDeleteAddUndoButtonEnabled()
        {
            // An unchecked enable box disables every action regardless of how many settings exist.
            if (!chkEnabled.Checked)
            {
                // 無効時
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnAdd.Enabled = false;
                btnUndo.Enabled = false;
                chkSendErrorNotice.Enabled = false;
                return;
            }

            // New, Add and Undo are always available while enabled, even with an empty list.
            btnNew.Enabled = true;
            btnAdd.Enabled = true;
            btnUndo.Enabled = true;
            chkSendErrorNotice.Enabled = true;

            // 有効時・通知情報がすでに設定されている時は[編集][削除]ボタンを使用可能、未設定の時は使用不可能
            if (m_noticeInfoList != null && m_noticeInfoList.Count > 0)
            {
                // Edit and Delete read SelectedRows[0], so they are enabled only when at least one
                // row can exist.
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
            }
            else        // 通知情報が未設定
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 通知設定リストから通知設定IDをもとに通知設定を探し出す
        /// </summary>
        private NoticeFolderSetting SelectNoticeInfo(string id)
        {
            // Linear search by ID; when nothing matches, a new setting carrying just that ID is
            // returned and is not added to the list.
            foreach (NoticeFolderSetting noticeInfo in m_noticeInfoList)
            {
                if (noticeInfo.NoticeInfoID == id)
                {
                    return noticeInfo;
                }
            }

            return new NoticeFolderSetting() { NoticeInfoID = id };
        }

        /// <summary>
        /// 通知グループリストから通知グループIDをもとに通知グループ情報を探し出す
        /// </summary>
        private NoticeGroupInfo SelectNoticeGroup(string id)
        {
            // Same pattern as SelectNoticeInfo: the first match wins, otherwise a detached
            // placeholder with the given ID is returned.
            foreach (NoticeGroupInfo groupInfo in m_noticeGroupList)
            {
                if (groupInfo.GroupID == id)
                {
                    return groupInfo;
                }
            }

            return new NoticeGroupInfo() { GroupID = id };
        }

        #endregion

        #region コントロールイベントメソッド

        /// <summary>
        /// 画面起動時の処理
        /// サイズ調整など
        /// </summary>
        private void UserControlNoticeRegister_Load(object sender, EventArgs e)
        {
            // Rebuilds the grid and button state for lists that may have been set before the
            // control was shown.
            RefreshNoticeInfoList(null);
            ChangeNewEditDeleteAddUndoButtonEnabled();

            //GroupBoxのサイズ変更(Windowに合わせて)
            grbNoticeInfo.Width = this.Parent.Size.Width - grbNoticeInfo.Location.X - 12;
            // Stretches the group box to the parent's size minus fixed margins of 12 and 58
            // pixels, which requires the control to have a parent when it loads.
            grbNoticeInfo.Height = this.Parent.Size.Height - grbNoticeInfo.Location.Y - 58;

            // カラム幅を調整
                        int maxWidth = lstNoticeInfo.Width;
            // The grid is anchored on all sides, so its width already follows the group box.
            // Columns keep the designer ratios out of 530: a width of 795 gives 220, 180 and 210
            // by integer division, and the mail column takes the rest minus 2, here 183.
            int width1 = 147 * maxWidth / 530;
            int width2 = 120 * maxWidth / 530;
            int width3 = 140 * maxWidth / 530;
            lscNoticeName.Width = width1;
            lscGroupName.Width = width2;
            lscPopup.Width = width3;
            lscMail.Width = maxWidth - width1 - width2 - width3 - 2;
        }

        /// <summary>
        /// 新規通知設定ボタンをクリックしたイベント
        /// 新規通知設定画面を開く
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // 通知設定最大件数判定
            int noticeMaximum = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxNoticeItems;
            // The limit comes from the common application setting; a null list skips the check.
            if (m_noticeInfoList != null && m_noticeInfoList.Count >= noticeMaximum)
            {
                // The message template's placeholder is filled with the limit before display.
                APMessage apMessage = msg.GetMessage("109", 3);
                apMessage.Message = string.Format(apMessage.Message, noticeMaximum);
                MessageControl.OutPutMessage(apMessage);
                return;
            }

            // The dialog gets the live lists, so it can check the new setting against existing
            // ones.
            frmNotice frm = new frmNotice(m_noticeGroupList, m_noticeInfoList);
            // 設定されたら
            if (frm.ShowDialog() == DialogResult.OK || frm.IsUpdate())
            {
                // Cancelling while IsUpdate() reports true still takes the dialog's group changes,
                // but adds no setting.
                if (frm.DialogResult == DialogResult.OK)
                {
                    m_noticeInfoList.Add(frm.GetNoticeFolderSetting());
                }

                // Refreshed even without OK because the dialog can change groups independently of
                // the setting being created.
                m_noticeGroupList.Clear();
                m_noticeGroupList.AddRange(frm.GetNoticeGroupList());

                // リスト再表示
                if (m_noticeInfoList.Count - 1 < 0)
                {
                    // Reached only when the list is empty, which can happen after a group-only
                    // change.
                    RefreshNoticeInfoList(null);
                }
                else
                {
                    RefreshNoticeInfoList(m_noticeInfoList.Count - 1);
                }
                

                // 通知情報リストを変更したイベント発火
                if (UpdateNoticeInfoEvent != null)
                {
                    // NoticeInfo is the last entry, which is the new one after OK;
                    // OriginalNoticeInfo stays null for a creation.
                    UpdateNoticeInfoEventArgs arg = new UpdateNoticeInfoEventArgs();
                    if (m_noticeInfoList.Count - 1 >= 0)
                    {
                        arg.NoticeInfo = m_noticeInfoList[m_noticeInfoList.Count - 1];
                    }
                    arg.NoticeInfoList = m_noticeInfoList;
                    arg.NoticeGroupList = m_noticeGroupList;
                    UpdateNoticeInfoEvent(this, arg);
                }

                // [新規][編集][削除][追加][戻す]ボタンの使用可能状態の切り替え
                ChangeNewEditDeleteAddUndoButtonEnabled();
            }

            // Forms shown with ShowDialog are not disposed on close, so each path releases the
            // dialog here.
            frm.Dispose();
        }

        /// <summary>
        /// 編集ボタンをクリックしたイベント
        /// 新規通知設定画面を開く
        /// 編集対象の通知設定をセットしておく
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Safe only with a selected row; Edit is enabled only for a non-empty list, and the
            // SelectionChanged handler keeps a row selected.
            int index = lstNoticeInfo.SelectedRows[0].Index;
            NoticeFolderSetting selectedInfo = m_noticeInfoList[index];

            frmNotice frm = new frmNotice(m_noticeGroupList, selectedInfo, m_noticeInfoList);
            // 設定されたら
            if (frm.ShowDialog() == DialogResult.OK || frm.IsUpdate())
            {
                // Replaces the entry in place; selectedInfo still refers to the previous object
                // and is reported as the original.
                m_noticeInfoList[index] = frm.GetNoticeFolderSetting();
                m_noticeGroupList.Clear();
                m_noticeGroupList.AddRange(frm.GetNoticeGroupList());

                // リスト再表示
                RefreshNoticeInfoList(index);

                // 通知情報リストを変更したイベント発火
                if (UpdateNoticeInfoEvent != null)
                {
                    UpdateNoticeInfoEventArgs arg = new UpdateNoticeInfoEventArgs();
                    // Receivers get both the old and new objects so they can find what the edit
                    // replaced.
                    arg.OriginalNoticeInfo = selectedInfo;
                    arg.NoticeInfo = m_noticeInfoList[index];
                    arg.NoticeInfoList = m_noticeInfoList;
                    arg.NoticeGroupList = m_noticeGroupList;
                    UpdateNoticeInfoEvent(this, arg);
                }

                // [新規][編集][削除][追加][戻す]ボタンの使用可能状態の切り替え
                ChangeNewEditDeleteAddUndoButtonEnabled();
            }

            frm.Dispose();
        }

        /// <summary>
        /// 削除ボタンをクリックしたイベント
        /// 選択された通知設定を削除する
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // メッセージ表示
            if (MessageControl.OutPutMessage(msg.GetMessage("109", 1)) != DialogResult.Yes)
            {
                // Nothing is removed unless the user answers Yes to the confirmation.
                return;
            }

            // 通知情報を通知設定から削除できるかのイベント発火
            if (CanDeleteNoticeInfo != null)
            {
                NoticeInfoDeleteEventArgs args = new NoticeInfoDeleteEventArgs();
                // The selected row is read only after confirmation and only when a handler is
                // subscribed to approve the removal.
                int index = lstNoticeInfo.SelectedRows[0].Index;
                NoticeFolderSetting info = m_noticeInfoList[index];
                args.NoticeInfo = info;

                // The owner can refuse, for example while the setting is still in use; in that
                // case the list is left untouched and a message is shown.
                if (CanDeleteNoticeInfo(this, args))
                {
                    m_noticeInfoList.RemoveAt(index);
                    // The removed row shifts indices, so no selection is restored and the grid's
                    // default applies.
                    RefreshNoticeInfoList(null);

                    // 通知情報リストを変更したイベント発火
                    if (UpdateNoticeInfoEvent != null)
                    {
                        UpdateNoticeInfoEventArgs arg = new UpdateNoticeInfoEventArgs();
                        // For a deletion NoticeInfo stays null and only the removed setting is
                        // passed as OriginalNoticeInfo.
                        arg.OriginalNoticeInfo = info;
                        arg.NoticeInfoList = m_noticeInfoList;
                        arg.NoticeGroupList = m_noticeGroupList;
                        UpdateNoticeInfoEvent(this, arg);
                    }

                    // [新規][編集][削除][追加][戻す]ボタンの使用可能状態の切り替え
                    ChangeNewEditDeleteAddUndoButtonEnabled();
                    
                }
                else
                {
                    // 削除できないので、メッセージ表示
                    MessageControl.OutPutMessage(msg.GetMessage("109", 2));
                }
            }
        }

        /// <summary>
        /// 追加ボタンをから押されたイベント
        /// 通知設定画面で選択されたフォルダに通知設定内容を追加する
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Returns quietly when no row is selected, so the index read below never fails.
            if (lstNoticeInfo.SelectedRows.Count == 0)
            {
                return;
            }

            if (NoticeInfoAddEvent != null)
            {
                NoticeInfoAddEventArgs args = new NoticeInfoAddEventArgs();
                // Row index maps directly to the list index because rows are built in list order.
                NoticeFolderSetting selectedInfo = m_noticeInfoList[lstNoticeInfo.SelectedRows[0].Index];
                args.NoticeInfo = selectedInfo;

                // 通知設定を追加するイベント発火
                NoticeInfoAddEvent(this, args);
            }
        }

        /// <summary>
        /// 元に戻すボタンから押されたイベント
        /// 通知設定画面で前回の状態に画面表示する
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (NoticeInfoUndoEvent != null)
            {
                // The owner performs the undo; this control's lists are not changed here.
                NoticeInfoUndoEvent(this, e);
            }
        }

        /// <summary>
        /// リストビューの選択の変更をしたイベント
        /// </summary>
        private void lstNoticeInfo_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps a row selected whenever a current row exists, so handlers reading
            // SelectedRows[0] find one.
            if (lstNoticeInfo.SelectedRows.Count == 0 && lstNoticeInfo.CurrentRow != null)
            {
                lstNoticeInfo.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// チェックボックスの状態を切り替えられたとき
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Buttons are updated before notifying, so handlers see a consistent enabled state.
            ChangeNewEditDeleteAddUndoButtonEnabled();

            if (ChangedCheckValied != null)
            {
                ChangedCheckValied(this, chkEnabled.Checked);
            }
        }

        private void chkSendErrorNotice_CheckedChanged(object sender, EventArgs e)
        {
            if (ChangeErrorNoticeValid != null)
            {
                // Only forwards the checkbox state; nothing in this control reads it.
                ChangeErrorNoticeValid(this, chkSendErrorNotice.Checked);
            }
        }

        private void lstNoticeInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the header row gives a negative row index, which is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // The grid stays active while disabled, so this mirrors the disabled Edit button.
            if (!chkEnabled.Checked)
            {
                return;
            }

            // Takes the same edit path as btnEdit_Click, using the selected row rather than
            // e.RowIndex.
            int index = lstNoticeInfo.SelectedRows[0].Index;
            NoticeFolderSetting selectedInfo = m_noticeInfoList[index];

            frmNotice frm = new frmNotice(m_noticeGroupList, selectedInfo, m_noticeInfoList);
            // 設定されたら
            if (frm.ShowDialog() == DialogResult.OK || frm.IsUpdate())
            {
                // Replaces the entry in place and, like an edit, takes the group list the dialog
                // returns.
                m_noticeInfoList[index] = frm.GetNoticeFolderSetting();
                m_noticeGroupList.Clear();
                m_noticeGroupList.AddRange(frm.GetNoticeGroupList());

                // リスト再表示
                RefreshNoticeInfoList(index);

                // 通知情報リストを変更したイベント発火
                if (UpdateNoticeInfoEvent != null)
                {
                    UpdateNoticeInfoEventArgs arg = new UpdateNoticeInfoEventArgs();
                    arg.OriginalNoticeInfo = selectedInfo;
                    arg.NoticeInfo = m_noticeInfoList[index];
                    arg.NoticeInfoList = m_noticeInfoList;
                    arg.NoticeGroupList = m_noticeGroupList;
                    UpdateNoticeInfoEvent(this, arg);
                }

                // [新規][編集][削除][追加][戻す]ボタンの使用可能状態の切り替え
                ChangeNewEditDeleteAddUndoButtonEnabled();
            }

            // Released on every path, whether or not the dialog changed anything.
            frm.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// 通知設定追加による変更用イベント引数クラス
    /// </summary>
    public class NoticeInfoAddEventArgs : EventArgs
    {
        /// <summary>
        /// 追加対象通知設定
        /// </summary>
        public NoticeFolderSetting NoticeInfo;
    }

    /// <summary>
    /// 通知設定の変更による変更用イベント引数クラス
    /// </summary>
    public class UpdateNoticeInfoEventArgs : EventArgs
    {
        /// <summary>
        /// 変更前の通知設定
        /// </summary>
        public NoticeFolderSetting OriginalNoticeInfo;

        /// <summary>
        /// 変更後の通知設定
        /// </summary>
        public NoticeFolderSetting NoticeInfo;

        /// <summary>
        /// 通知設定として保存されているフォルダの通知情報リスト
        /// </summary>
        public List<NoticeFolderSetting> NoticeInfoList;

        /// <summary>
        /// 通知設定のグループ情報リスト
        /// </summary>
        public List<NoticeGroupInfo> NoticeGroupList;
    }

    /// <summary>
    /// 通知設定の削除による変更用イベント引数クラス
    /// </summary>
    public class NoticeInfoDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// 削除対象の通知設定
        /// </summary>
        public NoticeFolderSetting NoticeInfo;
    }

}
