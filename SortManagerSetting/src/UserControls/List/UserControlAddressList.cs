/*
 * Shows one grid row per FAX sender returned by the shared sender data access, for the MFP set
 * through SetMFPInfo. Each row shows the rename, sort and notice setting names that sender is
 * linked to, plus its company name. Callers hand in the lookup lists through the setters and then
 * refresh; RefreshFaxIDList rebuilds every row, resolving each sender through its per-device
 * transfer entry, which is created and appended when absent. A hidden column keeps each row's
 * position in the sender list, so selections survive user sorting and can be mapped back to
 * transfer entries. The Is… checks read the grid cells, so they reflect the state as of the last
 * refresh.
 */
namespace SortManagerSetting.UserControls.List
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DRADEVIO.SortDataControls.DataAccess;
    using DRADEVIO.SortDataModels.FaxSender;
    using DRADEVIO.SortDataModels.Notice;
    using DRADEVIO.SortDataModels.Panel;
    using DRADEVIO.SortDataModels.ReName;
    using DRADEVIO.SortDataModels.Sort;
    using SortManagerSetting.Control;
    using SortManagerSetting.Definition;
    public class UserControlAddressList : UserControl
    {
        // 表示するリストの種類
        private EnumDisplayTypeFAXTran m_Type = EnumDisplayTypeFAXTran.Rename;

        private MFPInfo m_MFPInfo;                            // MFP情報
        /// <summary>
        /// Entries are matched on device and sender; a refresh appends a new entry for every sender
        /// of the current MFP that has none, so this list grows as a side effect of display.
        /// </summary>
        private List<FAXTransferSortInfo> m_FAXTranSortInfoList = new List<FAXTransferSortInfo>();  // FAX転送ソート情報
        private List<ReNameList> m_RenameList = new List<ReNameList>();  // 名前変更情報
        private List<SortInfo> m_SortList = new List<SortInfo>();         // ソート情報
        private List<NoticeFolderSetting> m_NoticeList = new List<NoticeFolderSetting>();  // 通知処理基本情報

        private List<FAXSenderInfo> m_FAXSenderInfoList = new List<FAXSenderInfo>();  // FAX送信者情報

        /// <summary>
        /// Both static fields are read from the singleton once, when the type is first used, and
        /// are shared by every instance of this control.
        /// </summary>
        private static System.Resources.ResourceManager rm
            = InternalDataControlSingleton.GetInstance().RM;
        private static FaxSenderDataAccess m_FaxSenderDataAccess
            = InternalDataControlSingleton.GetInstance().FaxSenderDataAccess;

        private IContainer components = null;
        private GroupBox grbMFP;
        private RichTextBox rtbMFP;
        private Label lblMFP;
        public DataGridView lstFaxID;
        private DataGridViewTextBoxColumn lscFaxID;
        private DataGridViewTextBoxColumn lscRename;
        private DataGridViewTextBoxColumn lscSort;
        private DataGridViewTextBoxColumn lscNotice;
        /// <summary>
        /// Hidden column (cell 4) holding the row's position in the sender list as an int; the code
        /// reads it instead of the row position because the user can sort the grid.
        /// </summary>
        private DataGridViewTextBoxColumn lscNonsortedIndex;
        private DataGridViewTextBoxColumn lscCompanyName;

        public UserControlAddressList()
        {
            InitializeComponent();
        }

        // 各コントロールに文字列をセットする
        public void InitStrings()
        {
            // グループボックス
            grbMFP.Text = rm.GetString("STR113_GRB_1");

            // Cells 0–3 and 5 get headers from the resource strings; the hidden index column keeps
            // its designer text.
            lscFaxID.HeaderText = rm.GetString("STR113_LSC_1");
            lscRename.HeaderText = rm.GetString("STR113_LSC_2");
            lscSort.HeaderText = rm.GetString("STR113_LSC_3");
            lscNotice.HeaderText = rm.GetString("STR113_LSC_4");
            lscCompanyName.HeaderText = rm.GetString("STR113_LSC_5");

            // ラベル
            lblMFP.Text = rm.GetString("STR113_LBL_1");
        }

        /// <summary>
        /// Keeps the current selection across a rebuild by collecting each selected row's hidden
        /// sender-list position, not its on-screen row number.
        /// </summary>
        public void RefreshFaxIDList()
        {
            List<int> tmpSelectedIndexes = new List<int>();
            foreach (DataGridViewRow tmpRow in lstFaxID.SelectedRows)
            {
                // Every row is built through UpdateRow, which stores an int in cell 4, so this
                // unboxing cast holds.
                tmpSelectedIndexes.Add((int)tmpRow.Cells[4].Value);
            }
            this.RefreshFaxIDList(tmpSelectedIndexes);
        }

        public void RefreshFaxIDList(List<int> indexList)
        {
            // Remembers the user's sort column and direction before Rows.Clear and reapplies them
            // once the rows are rebuilt; any order other than Ascending maps to Descending, which
            // only matters when a sorted column exists.
            DataGridViewColumn sortedColumn = lstFaxID.SortedColumn;
            ListSortDirection tmpDir = ListSortDirection.Ascending;
            if (lstFaxID.SortOrder == SortOrder.Ascending)
            {
                tmpDir = ListSortDirection.Ascending;
            }
            else
            {
                tmpDir = ListSortDirection.Descending;
            }
            List<string> tmpSelectedFaxID = new List<string>();
            if (indexList != null)
            {
                foreach (int tmpSelectedIndex in indexList)
                {
                    tmpSelectedFaxID.Add(lstFaxID.Rows[tmpSelectedIndex].Cells[4].Value.ToString());
                }
            }
            // Clearing the rows resets scrolling, so the pixel offset is saved here and turned
            // back into a first visible row at the end.
            int tmpScrollpos = this.lstFaxID.VerticalScrollingOffset;
            // Starts at 1 so the later division is never by zero when no row exists.
            int tmpRowHeight = 1;  // 行の高さ

            lstFaxID.Rows.Clear();
            // Without an MFP the grid stays empty; UpdateRow needs m_MFPInfo.DeviceID for every
            // lookup.
            if (m_MFPInfo != null)
            {
                // 取ってきたデータをすべてリストに格納する
                int index = 0;
                foreach (FAXSenderInfo finfo in m_FaxSenderDataAccess.GetFAXSenderInfoList())
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    // The index is the sender's position in the data-access list, stored in the
                    // hidden cell; rows are added in that order, so right after the rebuild each
                    // row's position equals its stored value.
                    UpdateRow(row, finfo, index);
                    lstFaxID.Rows.Add(row);
                    index++;
                }
            }

            if (lstFaxID.Rows.Count > 0)
            {
                tmpRowHeight = lstFaxID.Rows[0].Height;
            }
            for (int i = 0; i < lstFaxID.Rows.Count; i++)
            {
                if (lstFaxID.Rows[i].Selected)
                {
                    lstFaxID.Rows[i].Selected = false;
                }
            }
            // Selection is restored before the sort is reapplied: at this point row i is sender i,
            // so the given indexes hit the right rows, and the sort then carries the selection
            // along. Indexes beyond the new row count are dropped.
            if (indexList != null)
            {
                foreach (int tmpIndex in indexList)
                {
                    if (lstFaxID.Rows.Count > tmpIndex)
                    {
                        lstFaxID.Rows[tmpIndex].Selected = true;
                    }
                }
            }

            if (sortedColumn != null)
            {
                lstFaxID.Sort(sortedColumn, tmpDir);
            }

            try
            {
                if (tmpScrollpos > 0)
                {
                    // Example: an offset of 105 px with 21 px rows gives row 5 as the first
                    // displayed row. Any exception from setting this property is swallowed, so
                    // restoring the scroll position is best effort.
                    this.lstFaxID.FirstDisplayedScrollingRowIndex = tmpScrollpos / tmpRowHeight;
                }
            }
            catch
            {
            }
        }

        public MFPInfo GetMFPInfo()
        {
            return m_MFPInfo;
        }

        public void SetMFPInfo(MFPInfo value)
        {
            m_MFPInfo = value;
            // With a null value the text box keeps its previous text while the grid is cleared;
            // otherwise it shows "name(address)".
            if (m_MFPInfo != null)
            {
                this.rtbMFP.Text = m_MFPInfo.MFPName + "(" + m_MFPInfo.IPAddress + ")";
            }
            // Passing null rebuilds the rows without restoring any selection.
            RefreshFaxIDList(null);
        }

        public List<FAXTransferSortInfo> GetFaxTranSortInfoList()
        {
            return m_FAXTranSortInfoList;
        }

        /// <summary>
        /// Like the other setters, this only swaps the list reference; the grid is not redrawn
        /// until RefreshFaxIDList is called.
        /// </summary>
        public void SetFaxTranSortInfoList(List<FAXTransferSortInfo> value)
        {
            this.m_FAXTranSortInfoList = value;
        }

        public List<ReNameList> GetRenameList()
        {
            return m_RenameList;
        }

        public void SetRenameList(List<ReNameList> value)
        {
            this.m_RenameList = value;
        }

        public List<SortInfo> GetSortList()
        {
            return m_SortList;
        }

        public void SetSortList(List<SortInfo> value)
        {
            this.m_SortList = value;
        }

        public List<NoticeFolderSetting> GetNoticeList()
        {
            return m_NoticeList;
        }

        public void SetNoticeList(List<NoticeFolderSetting> value)
        {
            this.m_NoticeList = value;
        }

        public List<FAXSenderInfo> GetFAXSenderInfoList()
        {
            return m_FAXSenderInfoList;
        }

        public void SetFAXSenderInfoList(List<FAXSenderInfo> value)
        {
            this.m_FAXSenderInfoList = value;
        }

        /// <summary>
        /// Reads cell 1 of the grid, so the answer reflects the lists as of the last refresh; an
        /// empty grid yields false.
        /// </summary>
        public bool IsAnyRenameRuleSet()
        {
            if (lstFaxID.Rows.Count == 0)
            {
                return false;
            }

            // 名前変更情報が1つでも設定されていればOKとする
            foreach (DataGridViewRow row in lstFaxID.Rows)
            {
                if (!string.IsNullOrEmpty((string)row.Cells[1].Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks for the row whose hidden index is 0, the first sender returned by the data access,
        /// wherever sorting has placed it. It then reports whether that row's sort cell is
        /// non-empty.
        /// </summary>
        public bool IsDefaultSortInfoSet()
        {
            if (lstFaxID.Rows.Count > 0)
            {
                int index = 0;
                for (; index < lstFaxID.Rows.Count; index++)
                {
                    if ((int)lstFaxID.Rows[index].Cells[4].Value == 0)
                    {
                        break;
                    }
                }
                return !string.IsNullOrEmpty((string)lstFaxID.Rows[index].Cells[2].Value);
            }
            return false;
        }

        public bool IsAnyNoticeInfoSet()
        {
            if (lstFaxID.Rows.Count == 0)
            {
                return false;
            }

            // 通知情報が1つでも設定されていればOKとする
            foreach (DataGridViewRow row in lstFaxID.Rows)
            {
                if (!string.IsNullOrEmpty((string)row.Cells[3].Value))
                {
                    return true;
                }
            }
            return false;
        }

        public List<FAXTransferSortInfo> GetSelectedFAXTranSortInfos()
        {
            List<FAXTransferSortInfo> result = new List<FAXTransferSortInfo>();

            foreach (DataGridViewRow row in lstFaxID.SelectedRows)
            {
                // Maps each selected row back through its hidden index into a fresh sender list
                // from the data access, then to the transfer entry for the current MFP. m_MFPInfo
                // must be set, and a missing entry is created and appended, just as during a
                // refresh.
                result.Add(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, m_FaxSenderDataAccess.GetFAXSenderInfoList()[(int)row.Cells[4].Value].FAXSenderID));
            }
            return result;
        }

        // 表示モードをセットし、表示を更新する
        public void RefreshControl(EnumDisplayTypeFAXTran type)
        {
            // The group box fills the parent minus a 12-pixel margin, so Parent must be set when
            // this runs.
            grbMFP.Width = this.Parent.Size.Width - 12;
            grbMFP.Height = this.Parent.Size.Height - 12;

            // Only the FAX ID column and the column for the chosen mode stay visible. The company
            // column is not touched here, and a type other than these three leaves visibility
            // unchanged but is still stored.
            if (type == EnumDisplayTypeFAXTran.Rename)
            {
                this.lscFaxID.Visible = true;
                this.lscRename.Visible = true;
                this.lscNotice.Visible = false;
                this.lscSort.Visible = false;
            }
            else if (type == EnumDisplayTypeFAXTran.Sort)
            {
                this.lscFaxID.Visible = true;
                this.lscRename.Visible = false;
                this.lscNotice.Visible = false;
                this.lscSort.Visible = true;
            }
            else if (type == EnumDisplayTypeFAXTran.Notice)
            {
                this.lscFaxID.Visible = true;
                this.lscRename.Visible = false;
                this.lscNotice.Visible = true;
                this.lscSort.Visible = false;
            }
            m_Type = type;
        }

        // 行更新
        private void UpdateRow(DataGridViewRow row, FAXSenderInfo info, int idx)
        {
            // Each SelectFaxTranSortInfo call below finds the same entry for this device and
            // sender; only the first call can create it.
            row.Cells[0].Value = info.FAXID;
            row.Cells[1].Value = SelectRenameInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).ReNameIDFile).ReName;
            // The name is empty when there is no matching rename entry or its name is blank; such
            // cells get the warning color.
            if (string.IsNullOrEmpty(SelectRenameInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).ReNameIDFile).ReName))
            {
                row.Cells[1].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
            }
            else
            {
                row.Cells[1].Style.BackColor = SystemColors.Window;
            }
            row.Cells[2].Value = SelectSortInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).SortInfoID).SortName;
            if (string.IsNullOrEmpty(SelectSortInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).SortInfoID).SortName))
            {
                // A missing sort for the sender with ID "FAX_DEFAULT" gets the error color instead
                // of the warning one.
                if (info.FAXSenderID == "FAX_DEFAULT")
                {
                    row.Cells[2].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_ERROR;
                }
                else
                {
                    row.Cells[2].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
                }
            }
            else
            {
                row.Cells[2].Style.BackColor = SystemColors.Window;
            }
            row.Cells[3].Value = SelectNoticeInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).NoticeInfoID).NoticeInfoName;
            if (string.IsNullOrEmpty(SelectNoticeInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).NoticeInfoID).NoticeInfoName))
            {
                row.Cells[3].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
            }
            else
            {
                row.Cells[3].Style.BackColor = SystemColors.Window;
            }
            // The company name comes from m_FAXSenderInfoList, set by the caller, not from the
            // data-access list that drives the rows.
            row.Cells[5].Value = SelectFAXSenderInfo(SelectFaxTranSortInfo(m_MFPInfo.DeviceID, info.FAXSenderID).FAXSenderID).CompanyName;
            // Stores the position in the data-access list; the later selection and default-row
            // lookups all depend on this cell.
            row.Cells[4].Value = idx;
        }

        // 指定したMFPと宛先IDに対応するFAX転送ソート情報を選択し、なければ作る
        private FAXTransferSortInfo SelectFaxTranSortInfo(string deviceID, string faxSenderId)
        {
            // Linear scan; the first entry matching both device and sender wins.
            foreach (FAXTransferSortInfo info in this.m_FAXTranSortInfoList)
            {
                if (info.DeviceID == deviceID && info.FAXSenderID == faxSenderId)
                {
                    return info;
                }
            }
            // なかった場合は作ってリストに追加する
            FAXTransferSortInfo tmpInfo = new FAXTransferSortInfo();
            tmpInfo.DeviceID = deviceID;
            tmpInfo.FAXSenderID = faxSenderId;
            // The new entry carries only the two IDs and is kept, so later lookups and
            // GetFaxTranSortInfoList see it.
            m_FAXTranSortInfoList.Add(tmpInfo);
            return tmpInfo;
        }

        // 指定したIDに対応する名前変更情報を選択し、なければ空の名前変更情報を返す
        private ReNameList SelectRenameInfo(string id)
        {
            foreach (ReNameList t in m_RenameList)
            {
                if (t.ID == id)
                {
                    return t;
                }
            }
            // Unlike SelectFaxTranSortInfo, the object returned on a miss is not stored. It
            // carries only the ID, so its name is the type's default and the row shows the setting
            // as unset; the two lookups below behave the same way.
            return new ReNameList { ID = id };
        }

        // 指定したIDに対応するソート情報を選択し、なければ空のソート情報を返す
        private SortInfo SelectSortInfo(string id)
        {
            foreach (SortInfo t in m_SortList)
            {
                if (t.ID == id)
                {
                    return t;
                }
            }
            return new SortInfo { ID = id };
        }

        // 指定したIDに対応する通知情報を選択し、なければ空の通知情報を返す
        private NoticeFolderSetting SelectNoticeInfo(string id)
        {
            foreach (NoticeFolderSetting t in m_NoticeList)
            {
                if (t.NoticeInfoID == id)
                {
                    return t;
                }
            }
            return new NoticeFolderSetting { NoticeInfoID = id };
        }

        // 指定したIDに対応するFAX送信者情報を選択し、なければ空のFAX送信者情報を返す
        private FAXSenderInfo SelectFAXSenderInfo(string id)
        {
            foreach (FAXSenderInfo t in m_FAXSenderInfoList)
            {
                if (t.FAXSenderID == id)
                {
                    return t;
                }
            }
            return new FAXSenderInfo { FAXSenderID = id };

        }
        /// <summary>
        /// ロード時に表示を初期化し、列幅を設定する。
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">eventArgs</param>
        private void UserControlAddressList_Load(object sender, EventArgs e)
        {
            // Starts in rename mode and fills the grid before the columns are sized.
            RefreshControl(EnumDisplayTypeFAXTran.Rename);
            RefreshFaxIDList(null);
            int controlSize = lstFaxID.Width - 2;
            // Splits the grid width, less 2 px, in the 105:110 ratio of the designer widths of the
            // FAX ID column and a setting column. Example: a width of 236 gives 234, and
            // 105*234/215 is 114 after integer division, leaving 120. Multiplying first keeps the
            // division from losing the value to rounding.
            int fixedWidth = 105 * controlSize / (215);
            int otherWidth = (controlSize -fixedWidth) ;
            lscFaxID.Width = fixedWidth;
            lscRename.Width = otherWidth;
            lscSort.Width = otherWidth;
            lscNotice.Width = otherWidth;
            // The company column sizes itself to its contents instead of taking a share of the
            // width.
            lscCompanyName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        #region [Component Designer で生成されたコード]

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMFP = new System.Windows.Forms.GroupBox();
            this.rtbMFP = new System.Windows.Forms.RichTextBox();
            this.lblMFP = new System.Windows.Forms.Label();
            this.lstFaxID = new System.Windows.Forms.DataGridView();
            this.lscFaxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscRename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscNotice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscNonsortedIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbMFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFaxID)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMFP
            // 
            this.grbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMFP.Controls.Add(this.rtbMFP);
            this.grbMFP.Controls.Add(this.lblMFP);
            this.grbMFP.Controls.Add(this.lstFaxID);
            this.grbMFP.Location = new System.Drawing.Point(3, 4);
            this.grbMFP.Name = "grbMFP";
            this.grbMFP.Size = new System.Drawing.Size(248, 325);
            this.grbMFP.TabIndex = 3;
            this.grbMFP.TabStop = false;
            this.grbMFP.Text = "grbMFP";
            // 
            // rtbMFP
            // 
            this.rtbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbMFP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMFP.Location = new System.Drawing.Point(82, 11);
            this.rtbMFP.Name = "rtbMFP";
            this.rtbMFP.ReadOnly = true;
            this.rtbMFP.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbMFP.Size = new System.Drawing.Size(160, 32);
            this.rtbMFP.TabIndex = 6;
            this.rtbMFP.TabStop = false;
            this.rtbMFP.Text = "rtbMFP";
            // 
            // lblMFP
            // 
            this.lblMFP.Location = new System.Drawing.Point(6, 15);
            this.lblMFP.Name = "lblMFP";
            this.lblMFP.Size = new System.Drawing.Size(74, 12);
            this.lblMFP.TabIndex = 1;
            this.lblMFP.Text = "lblMFP";
            // 
            // lstFaxID
            // 
            this.lstFaxID.AllowUserToAddRows = false;
            this.lstFaxID.AllowUserToDeleteRows = false;
            this.lstFaxID.AllowUserToResizeRows = false;
            this.lstFaxID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFaxID.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstFaxID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstFaxID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscFaxID,
            this.lscRename,
            this.lscSort,
            this.lscNotice,
            this.lscNonsortedIndex,
            this.lscCompanyName});
            this.lstFaxID.Location = new System.Drawing.Point(6, 49);
            this.lstFaxID.Name = "lstFaxID";
            this.lstFaxID.ReadOnly = true;
            this.lstFaxID.RowHeadersVisible = false;
            this.lstFaxID.RowTemplate.Height = 21;
            this.lstFaxID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstFaxID.Size = new System.Drawing.Size(236, 262);
            this.lstFaxID.StandardTab = true;
            this.lstFaxID.TabIndex = 3;
            // 
            // lscFaxID
            // 
            this.lscFaxID.HeaderText = "lscFaxID";
            this.lscFaxID.Name = "lscFaxID";
            this.lscFaxID.ReadOnly = true;
            this.lscFaxID.Width = 105;
            // 
            // lscRename
            // 
            this.lscRename.HeaderText = "lscRename";
            this.lscRename.Name = "lscRename";
            this.lscRename.ReadOnly = true;
            this.lscRename.Width = 110;
            // 
            // lscSort
            // 
            this.lscSort.HeaderText = "lscSort";
            this.lscSort.Name = "lscSort";
            this.lscSort.ReadOnly = true;
            this.lscSort.Width = 110;
            // 
            // lscNotice
            // 
            this.lscNotice.HeaderText = "lscNotice";
            this.lscNotice.Name = "lscNotice";
            this.lscNotice.ReadOnly = true;
            this.lscNotice.Width = 110;
            // 
            // lscNonsortedIndex
            // 
            this.lscNonsortedIndex.HeaderText = "lscNonsortedIndex";
            this.lscNonsortedIndex.Name = "lscNonsortedIndex";
            this.lscNonsortedIndex.ReadOnly = true;
            this.lscNonsortedIndex.Visible = false;
            // 
            // lscCompanyName
            // 
            this.lscCompanyName.HeaderText = "lscCompanyName";
            this.lscCompanyName.Name = "lscCompanyName";
            this.lscCompanyName.ReadOnly = true;
            // 
            // UserControlAddressList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbMFP);
            this.Name = "UserControlAddressList";
            this.Size = new System.Drawing.Size(254, 332);

            this.Load += new System.EventHandler(this.UserControlAddressList_Load);
            this.grbMFP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFaxID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
