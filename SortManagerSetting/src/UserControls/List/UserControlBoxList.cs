/*
 * Shows one device's boxes in a grid. Rows are filled from MFPInfo.BOXList and from the sort,
 * rename, notice and FAX sender lists that callers pass in through the Set methods, and the user's
 * choices go back out through BoxSelectEvent and CheckChangedEvent. The Type property decides
 * which boxes are visible (those used as Box or as TSI) and which branch of RefreshControl runs;
 * RefreshControl switches the columns, the password row and single versus multi selection.
 * RefreshBoxList rebuilds every row from the model, so checkbox ticks in the grid must first be
 * copied back with RefreshBoxSortInfoListInstance, which the parameterless overload does. Each row
 * keeps its BOXList position in hidden cell 8, and selection, sorting and checkbox states are
 * mapped back to the model through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SortManagerSetting.Definition;
using SortManagerSetting.Control;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.FaxSender;


namespace SortManagerSetting.UserControls.List
{
    /// <summary>
    /// Boxリスト部品
    /// </summary>
    public partial class UserControlBoxList : UserControl
    {
        #region Delegate-Event
        /// <summary>
        /// 【BoxSelectEvent】
        /// </summary>
        public delegate void BoxSelectEventHandler(object sender, BoxEventArgs e);

        /// <summary>
        /// 【CheckChangedEvent】
        /// </summary>
        public delegate void CheckChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// box選択イベント
        /// </summary>
        public event BoxSelectEventHandler BoxSelectEvent;

        /// <summary>
        /// チェックボックス変更イベント
        /// </summary>
        public event CheckChangedEventHandler CheckChangedEvent;
        #endregion

        #region Properties
        /// <summary>
        /// プロパティ【Type】
        /// </summary>
        public EnumCheckFolderType Type
        {
            // Changing Type does not rebuild the grid. It takes effect on the next RefreshBoxList
            // or RefreshControl call, where it decides which rows are visible and which
            // display-mode argument is used.
            get { return m_checkFolderType; }
            set { m_checkFolderType = value; }
        }

        #endregion

        #region private field
        /// <summary>ResourceManager</summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// MFPInfo
        /// </summary>
        private DRADEVIO.SortDataModels.Panel.MFPInfo m_MFPInfo;
        /// <summary>
        /// Unlike the lists below, this field has no initial list. SelectFAXSenderInfo loops over
        /// it, so SetFAXSenderInfoList must supply a list before TSI rows are built in TSI mode.
        /// </summary>
        private List<FAXSenderInfo> m_FAXSenderInfoList;

        /// <summary>表示内容Box操作</summary>
        private EnumCheckFolderType m_checkFolderType = EnumCheckFolderType.Box;
        /// <summary>表示内容Box操作Box</summary>
        private EnumDisplayTypeBox? m_BoxType = EnumDisplayTypeBox.Box;
        /// <summary>表示内容Box操作TSI</summary>
        private EnumDisplayTypeTSI? m_TSIType = EnumDisplayTypeTSI.Box;

        // パスワード欄用余白
        private int pswdMargin;

        /// <summary>BOXソート情報リスト：変更されているものは取得元の情報を上書きする</summary>
        private List<DRADEVIO.SortDataModels.Sort.BoxSortInfo> m_BoxSortInfoList = new List<BoxSortInfo>();
        /// <summary>TSIソート情報リスト：変更されているものは取得元の情報を上書きする</summary>
        private List<DRADEVIO.SortDataModels.Sort.FAXTSISortInfo> m_TSISortInfoList = new List<FAXTSISortInfo>();
        /// <summary>変名IDファイルリスト：変更されているものは取得元の情報を上書きする</summary>
        private List<DRADEVIO.SortDataModels.ReName.ReNameList> m_RenameList = new List<ReNameList>();
        /// <summary>ソートIDリスト：変更されているものは取得元の情報を上書きする</summary>
        private List<DRADEVIO.SortDataModels.Sort.SortInfo> m_SortList = new List<SortInfo>();
        /// <summary>ノーティスIDリスト：変更されているものは取得元の情報を上書きする</summary>
        private List<DRADEVIO.SortDataModels.Notice.NoticeFolderSetting> m_NoticeList = new List<NoticeFolderSetting>();

        #endregion

        #region Constructor
        /// <summary>
        /// Constractor
        /// </summary>
        public UserControlBoxList()
        {
            // Header and button texts keep the designer placeholders until InitStrings is called.
            InitializeComponent();
        }

        #endregion

        #region Public method

        /// <summary>
        /// 各表示テキストを言語リソースより取得・設定する
        /// </summary>
        public void InitStrings()
        {
            // All texts come from the shared ResourceManager by key. UpdateRow reads the box-type
            // words the same way, so those cells only show new texts after the rows are rebuilt.
            this.grbMFP.Text = rm.GetString("STR110_GRB_1");
            this.lscValid.HeaderText = rm.GetString("STR110_LSC_1");
            this.lscBox.HeaderText = rm.GetString("STR110_LSC_2");
            this.lscType.HeaderText = rm.GetString("STR110_LSC_3");
            this.lscRename.HeaderText = rm.GetString("STR110_LSC_4");
            this.lscSort.HeaderText = rm.GetString("STR110_LSC_5");
            this.lscNotice.HeaderText = rm.GetString("STR110_LSC_6");
            this.lscFaxID.HeaderText = rm.GetString("STR110_LSC_7");
            this.lscCompanyName.HeaderText = rm.GetString("STR110_LSC_8");
            this.lblMFP.Text = rm.GetString("STR110_LBL_1");
            this.lblPassword.Text = rm.GetString("STR110_LBL_2");
            this.btnValid.Text = rm.GetString("STR110_BTN_1");
            this.btnInvalid.Text = rm.GetString("STR110_BTN_2");
        }

        /// <summary>
        /// Boxリスト部品リフレッシュ
        /// </summary>
        public void RefreshBoxList()
        {
            // Copies the grid's checkbox states into BOXList first, because the rebuild below
            // reads IsBoxFunction from the model and would otherwise discard ticks made only in
            // the grid.
            RefreshBoxSortInfoListInstance();
            List<int> indexList = new List<int>();
            foreach (DataGridViewRow row in this.lstBox.SelectedRows)
            {
                // Cell 8 holds the row's BOXList index, which stays correct after the user sorts
                // the grid; row.Index would not.
                indexList.Add((int)row.Cells[8].Value);
            }
            // Rebuilds the rows and reselects the boxes whose BOXList indexes were collected
            // above.
            RefreshBoxList(indexList);
        }

        /// <summary>
        /// Boxリスト部品リフレッシュ
        /// </summary>
        /// <param name="indexList">選択肢行のリスト</param>
        public void RefreshBoxList(List<int> indexList)
        {
            #region Control Setting
            // ソート
            DataGridViewColumn sortedCol = this.lstBox.SortedColumn;
            // The sort column and direction are captured before the rows are cleared, so the
            // user's sort can be applied again after the rebuild. The direction only matters when
            // SortedColumn is not null.
            ListSortDirection dir = ListSortDirection.Ascending;
            if (this.lstBox.SortOrder == SortOrder.Ascending)
            {
                dir = ListSortDirection.Ascending;
            }
            else
            {
                dir = ListSortDirection.Descending;
            }

            // スクロール位置
            int bfrOffset = this.lstBox.VerticalScrollingOffset;

            // The row height defaults to 1 so the scroll division further down cannot divide by
            // zero when the grid ends up empty. It is replaced by the first row's height when rows
            // exist.
            int rowheight = 1;            

            #endregion

            // All rows are discarded and recreated, so any value held only in the grid, such as a
            // checkbox that was not synced, is lost here.
            this.lstBox.Rows.Clear();
            // With no MFPInfo the grid stays empty.
            if (null != this.m_MFPInfo)
            {
                if (this.m_MFPInfo.BOXList != null && this.m_MFPInfo.BOXList.Count > 0)
                {
                    // Add row for each BoxInfo
                    int idx = 0;
                    // idx counts every BOXList entry, hidden ones included, so cell 8 always
                    // equals the entry's position in BOXList. For example, with boxes A (hidden),
                    // B and C, row B gets 1, not 0.
                    foreach (BOXInfo boxInfo in this.m_MFPInfo.BOXList)
                    {
                        DataGridViewRow r = new DataGridViewRow();
                        // Cells are added in the same order as the grid's columns: check, box
                        // number, type, rename, sort name, notice, FAX ID, company name, BOXList
                        // index. Every cell index used elsewhere in this class relies on this
                        // order.
                        r.Cells.Add(new DataGridViewCheckBoxCell());    // №0：使用
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №1：Box番号
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №2：種類
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №3：変名IDファイル
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №4：ソートID名前
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №5：ノーティス名称
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №6：FAX ID
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №7：会社名
                        r.Cells.Add(new DataGridViewTextBoxCell());     // №8：BoxList index
                        // 行格納値更新
                        this.UpdateRow(r, boxInfo, idx);

                        //ここから非表示チェック
                        r.Visible = false;

                        //Box表示
                        if ((boxInfo.BOXUsed == (int)EnumBoxUsed.CHECK_BOX && this.m_checkFolderType == EnumCheckFolderType.Box) ||
                            (boxInfo.BOXUsed == (int)EnumBoxUsed.CHECK_TSI && this.m_checkFolderType == EnumCheckFolderType.TSI))
                        {
                            // A row is shown only when the box's BOXUsed value matches the current
                            // Type: CHECK_BOX for Box and CHECK_TSI for TSI. All other rows are
                            // still added but hidden, so row positions keep matching BOXList
                            // positions.
                            r.Visible = true;
                        }

                        this.lstBox.Rows.Add(r);
                        idx++;
                    }
                }
            }

            // The first row's height stands for the height of every row when the saved pixel
            // offset is turned back into a row index.
            if (this.lstBox.Rows.Count > 0)
            {
                rowheight = this.lstBox.Rows[0].Height;
            }
            // Clears whatever selection the grid holds after the rows were added, so only the rows
            // named in indexList end up selected.
            for (int i = 0; i < this.lstBox.Rows.Count; i++)
            {
                if (this.lstBox.Rows[i].Selected)
                {
                    this.lstBox.Rows[i].Selected = false;
                }
            }

            // A null indexList, as passed by SetMFPInfo and the Load handler, leaves nothing
            // selected.
            if (null != indexList)
            {
                foreach (int index in indexList)
                {
                    // Indexes are BOXList positions. They equal row positions at this point
                    // because the grid has not been sorted yet. Positions beyond the row count are
                    // skipped.
                    if (this.lstBox.Rows.Count > index)
                    {
                        this.lstBox.Rows[index].Selected = true;
                    }
                }
            }

            if (null != sortedCol)
            {
                // Sorting after reselection carries the selected rows along with their data, so
                // the selection follows the boxes rather than screen positions.
                this.lstBox.Sort(sortedCol, dir);
            }

            // Any exception from setting the first displayed row is ignored, and the scroll
            // position stays where the rebuild left it.
            try
            {
                if (bfrOffset > 0)
                {
                    // The old pixel offset becomes a first visible row. For example, an offset of
                    // 63 with rows 21 high gives row 3.
                    this.lstBox.FirstDisplayedScrollingRowIndex = bfrOffset / rowheight;
                }
            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// MFP情報取得
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.MFPInfo GetMFPInfo()
        {
            // Returns the stored object itself, so IsBoxFunction changes made by the buttons and
            // by RefreshBoxSortInfoListInstance are visible to the caller.
            return this.m_MFPInfo;
        }

        /// <summary>
        /// MFP情報設定
        /// </summary>
        public void SetMFPInfo(DRADEVIO.SortDataModels.Panel.MFPInfo value)
        {
            // Setting a device drops the current selection, because the refresh below is passed
            // null. A null value leaves the name and password fields as they were but empties the
            // grid.
            this.m_MFPInfo = value;
            if (null != this.m_MFPInfo)
            {
                // The read-only header shows the device name followed by its address in full-width
                // parentheses.
                this.rtbMFP.Text = this.m_MFPInfo.MFPName + "（" + this.m_MFPInfo.IPAddress + "）";
                this.txtPassword.Text = this.m_MFPInfo.BOXAdminPass;
            }
            this.RefreshBoxList(null);
        }

        /// <summary>
        /// FAX送信情報取得
        /// </summary>
        public List<FAXSenderInfo> GetFAXSenderInfoList()
        {
            return this.m_FAXSenderInfoList;
        }

        /// <summary>
        /// FAX送信情報設定
        /// </summary>
        public void SetFAXSenderInfoList(List<FAXSenderInfo> value)
        {
            this.m_FAXSenderInfoList = value;
        }

        /// <summary>
        /// BOXソート情報リスト取得
        /// </summary>
        public List<BoxSortInfo> GetBoxSortInfoList()
        {
            // Returns the live list, including any entries SelectBoxSortInfo appended for boxes
            // that had none.
            return this.m_BoxSortInfoList;
        }

        /// <summary>
        /// BOXソート情報リスト設定
        /// </summary>
        public void SetBoxSortInfoList(List<BoxSortInfo> value)
        {
            // The reference is stored, not copied, so later row builds and selection lookups may
            // append entries to the caller's list.
            this.m_BoxSortInfoList = value;
        }
        /// <summary>
        /// TSIソート情報リスト取得
        /// </summary>
        public List<FAXTSISortInfo> GetTSISortInfoList()
        {
            // Returns the live list, including entries appended by SelectFAXTSISortInfo.
            return this.m_TSISortInfoList;
        }
        /// <summary>
        /// TSIソート情報リスト設定
        /// </summary>
        public void SetTSISortInfoList(List<FAXTSISortInfo> value)
        {
            // Stored by reference; lookups keyed by FAX sender ID may append to it.
            this.m_TSISortInfoList = value;
        }

        /// <summary>
        /// 変名ファイルリスト取得
        /// </summary>
        public List<ReNameList> GetRenameList()
        {
            return this.m_RenameList;
        }

        /// <summary>
        /// 変名ファイルリスト設定
        /// </summary>
        public void SetRenameList(List<ReNameList> value)
        {
            // Unlike the two sort info lists, this list is only searched. A missing ID gives a
            // temporary ReNameList that is never added.
            this.m_RenameList = value;
        }

        /// <summary>
        /// ソート名リスト取得
        /// </summary>
        public List<SortInfo> GetSortList()
        {
            return this.m_SortList;
        }

        /// <summary>
        /// ソート名リスト設定
        /// </summary>
        public void SetSortList(List<SortInfo> value)
        {
            // Only searched; a missing sort ID gives a temporary SortInfo that is not stored.
            this.m_SortList = value;
        }

        /// <summary>
        /// ノーティスリスト取得
        /// </summary>
        public List<NoticeFolderSetting> GetNoticeList()
        {
            return this.m_NoticeList;
        }

        /// <summary>
        /// ノーティスリスト設定
        /// </summary>
        public void SetNoticeList(List<NoticeFolderSetting> value)
        {
            // Only searched; notice entries are matched on NoticeInfoID.
            this.m_NoticeList = value;
        }

        /// <summary>
        /// いずれかのBoxに変名が設定されているかどうか
        /// </summary>
        /// <returns>結果</returns>
        public bool IsAnyRenameRuleSet()
        {
            // Reads cell 3 as it stood after the last rebuild, not the model, so the result only
            // reflects data up to the most recent RefreshBoxList.
            if (this.lstBox.Rows.Count == 0)
            {
                return false;
            }

            // 変名ファイル格納index=3、
            foreach (DataGridViewRow row in (System.Collections.IEnumerable)this.lstBox.Rows)
            {
                //box表示状態のみチェックする
                if (row.Visible && !string.IsNullOrEmpty((string)row.Cells[3].Value))
                {
                    // Hidden rows, which belong to the other Type, are ignored. One visible row
                    // with a rename name is enough.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 全てのBoxにソート情報が登録されているかどうか
        /// </summary>
        /// <returns>True:登録されている False:いずれかのBoxに登録されていない</returns>
        public bool IsEverySortInfoSet()
        {
            // An empty grid counts as not set. If rows exist but none is visible, no row is
            // checked and the result is true.
            if (this.lstBox.Rows.Count == 0)
            {
                return false;
            }

            // ソート情報格納index=4、
            foreach (DataGridViewRow row in (System.Collections.IEnumerable)this.lstBox.Rows)
            {
                //box表示状態のみチェックする
                if (row.Visible && string.IsNullOrEmpty((string)row.Cells[4].Value))
                {
                    // Any visible row whose sort name cell is null or empty fails the whole check.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// いずれかのBoxにノーティス情報が設定されているかどうか
        /// </summary>
        /// <returns>結果</returns>
        public bool IsAnyNoticeInfoSet()
        {
            // An empty grid counts as no notice set.
            if (this.lstBox.Rows.Count == 0)
            {
                return false;
            }

            // ノーティス情報格納index=5、
            foreach (DataGridViewRow row in (System.Collections.IEnumerable)this.lstBox.Rows)
            {
                //box表示状態のみチェックする
                if (row.Visible && !string.IsNullOrEmpty((string)row.Cells[5].Value))
                {
                    // One visible row with a notice name in cell 5 is enough.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択中BoxのBOXソート情報リスト取得
        /// </summary>
        public List<BoxSortInfo> GetSelectedBoxSortInfos()
        {
            // Builds one entry per selected row, in SelectedRows order. Each lookup appends a new
            // BoxSortInfo to m_BoxSortInfoList when that device and box number have none yet, so
            // callers can edit the returned objects and the changes stay in the shared list.
            List<BoxSortInfo> info = new List<BoxSortInfo>();
            foreach (DataGridViewRow row in this.lstBox.SelectedRows)
            {
                info.Add(this.SelectBoxSortInfo(this.m_MFPInfo.DeviceID, this.m_MFPInfo.BOXList[(int)row.Cells[8].Value].BOXNo));
            }
            return info;
        }
        /// <summary>
        /// 選択中BoxのTSIソート情報リスト取得
        /// </summary>
        public List<FAXTSISortInfo> GetSelectedTSISortInfos()
        {
            List<FAXTSISortInfo> info = new List<FAXTSISortInfo>();
            foreach (DataGridViewRow row in this.lstBox.SelectedRows)
            {
                // Looks up by FAX sender ID instead of box number, with the same append-on-miss
                // behaviour as the box variant.
                info.Add(this.SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, this.m_MFPInfo.BOXList[(int)row.Cells[8].Value].FAXSenderID));
            }
            return info;
        }

        /// <summary>
        /// BoxSortInfo及びTSISortInfo最新化処理
        /// </summary>
        public void RefreshBoxSortInfoListInstance()
        {
            // Row i's checkbox is written to the BOXList entry named by that row's cell 8, not to
            // entry i, so the copy stays right after the user has sorted the grid.
            if (null != this.m_MFPInfo)
            {
                for (int i = 0; i < this.m_MFPInfo.BOXList.Count; i++)
                {
                    // The guard skips BOXList entries that have no row, such as when BOXList has
                    // grown since the grid was last rebuilt.
                    if (this.lstBox.Rows.Count > i)
                    {
                        this.m_MFPInfo.BOXList[(int)this.lstBox.Rows[i].Cells[8].Value].IsBoxFunction = (bool)this.lstBox.Rows[i].Cells[0].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Boxの表示内容更新
        /// </summary>
        /// <param name="boxType">表示内容Box・Rename・Sort・Notice</param>
        ///　<param name="tsiType">表示内容FAX/T/S</param>
        public void RefreshControl(EnumDisplayTypeBox? boxType, EnumDisplayTypeTSI? tsiType)
        {
            // pswdMargin is measured once, on the first call, as the vertical gap from the
            // password box to the buttons; at the designer positions that is 72 − 47 = 25. Later
            // calls reuse it, so the up and down shifts below stay the same size even after
            // controls have moved.
            pswdMargin = pswdMargin == 0 ? this.btnValid.Location.Y - this.txtPassword.Location.Y : pswdMargin;
            // Only the branch that matches Type runs. A null mode argument for that branch leaves
            // the layout untouched.
            if (this.m_checkFolderType == EnumCheckFolderType.Box && boxType != null)
            {
                // Box mode shows the password row and the type column and uses single selection,
                // so each selection change raises BoxSelectEvent.
                if (boxType == EnumDisplayTypeBox.Box)
                {
                    this.lblPassword.Visible = true;
                    this.txtPassword.Visible = true;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = true;
                    this.lscRename.Visible = false;
                    this.lscNotice.Visible = false;
                    this.lscSort.Visible = false;
                    this.lscFaxID.Visible = false; //FAX/T/Sソート情報
                    this.lscCompanyName.Visible = false; //FAX/T/Sソート情報
                    this.SetMultiSelect(false);
                    // 画面表示種類変更時、パスワード欄表示コントロール変更
                    // 画面右無しの場合        Box
                    if (m_BoxType != EnumDisplayTypeBox.Box)
                    {
                        // Coming back from another mode, the buttons and grid move down by
                        // pswdMargin and the grid shrinks by the same amount, making room for the
                        // password row again. m_BoxType starts as Box, so the first Box call moves
                        // nothing.
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y + pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y + pswdMargin);
                        this.lstBox.Height -= pswdMargin;
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y + pswdMargin);
                    }
                }
                else if (boxType == EnumDisplayTypeBox.Rename)
                {
                    // The other modes hide the password row, show one data column next to the
                    // check and box number, and allow several rows to be selected at once.
                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = false;
                    this.lscRename.Visible = true;
                    this.lscNotice.Visible = false;
                    this.lscSort.Visible = false;
                    this.lscFaxID.Visible = false; //FAX/T/Sソート情報
                    this.lscCompanyName.Visible = false; //FAX/T/Sソート情報
                    this.SetMultiSelect(true);

                    // 画面表示種類更改の前、箱情報画面となる場合、パスワード欄表示コントロール変更
                    // 画面右有り　の場合        Box
                    if (m_BoxType == EnumDisplayTypeBox.Box)
                    {
                        // 「Valid」、「Invalid」ボタン再び表示したら、いつもとずれたになるので、修正
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y - pswdMargin);
                        // The shift happens only when leaving Box mode; moving between Rename,
                        // Sort and Notice keeps the layout, since the password row is already
                        // hidden. With a margin of 25, the buttons go from y 72 to 47 and the grid
                        // from 101 to 76, becoming 25 pixels taller.
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y - pswdMargin);
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y - pswdMargin);
                        this.lstBox.Height += pswdMargin;
                    }
                }
                else if (boxType == EnumDisplayTypeBox.Sort)
                {
                    // Same layout as Rename, with the sort name column in place of the rename
                    // column.
                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = false;
                    this.lscRename.Visible = false;
                    this.lscNotice.Visible = false;
                    this.lscSort.Visible = true;
                    this.lscFaxID.Visible = false; //FAX/T/Sソート情報
                    this.lscCompanyName.Visible = false; //FAX/T/Sソート情報
                    this.SetMultiSelect(true);

                    // 画面表示種類更改の前やBox箱情報画面となる場合、パスワード欄表示コントロール変更
                    // 画面右有り　の場合        Box
                    if (m_BoxType == EnumDisplayTypeBox.Box)
                    {
                        // 「Valid」、「Invalid」ボタン再び表示したら、いつもとずれたになるので、修正
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y - pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y - pswdMargin);
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y - pswdMargin);
                        this.lstBox.Height += pswdMargin;
                    }
                }
                else if (boxType == EnumDisplayTypeBox.Notice)
                {
                    // Same layout as Rename, with the notice column in place of the rename column.
                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = false;
                    this.lscRename.Visible = false;
                    this.lscNotice.Visible = true;
                    this.lscSort.Visible = false;
                    this.lscFaxID.Visible = false; //FAX/T/Sソート情報
                    this.lscCompanyName.Visible = false; //FAX/T/Sソート情報
                    this.SetMultiSelect(true);

                    // 画面表示種類更改の前やBox箱情報画面となる場合、パスワード欄表示コントロール変更
                    // 画面右有り　の場合        Box
                    if (m_BoxType == EnumDisplayTypeBox.Box)
                    {
                        // 「Valid」、「Invalid」ボタン再び表示したら、いつもとずれたになるので、修正
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y - pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y - pswdMargin);
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y - pswdMargin);
                        this.lstBox.Height += pswdMargin;
                    }
                }

                // The mode is stored after the layout step, so the next call can tell whether it
                // crosses from Box into another mode or back. The Box and TSI branches keep
                // separate previous modes while moving the same controls.
                m_BoxType = boxType;
            }
            else if (this.m_checkFolderType == EnumCheckFolderType.TSI && tsiType != null)
            {
                // TSI Box mode uses the same layout as Box mode; the FAX columns stay hidden.
                if (tsiType == EnumDisplayTypeTSI.Box)
                {
                    this.lblPassword.Visible = true;
                    this.txtPassword.Visible = true;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = true;
                    this.lscRename.Visible = false;
                    this.lscNotice.Visible = false;
                    this.lscSort.Visible = false;
                    this.lscFaxID.Visible = false;
                    this.lscCompanyName.Visible = false;

                    this.SetMultiSelect(false);
                    // 画面表示種類変更時、パスワード欄表示コントロール変更
                    // 画面右無しの場合        Box
                    if (m_TSIType != EnumDisplayTypeTSI.Box)
                    {
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y + pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y + pswdMargin);
                        this.lstBox.Height -= pswdMargin;
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y + pswdMargin);
                    }

                }
                else if (tsiType == EnumDisplayTypeTSI.Rename)
                {
                    // The other TSI modes also show the FAX ID and company name columns.
                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = false;
                    this.lscRename.Visible = true;
                    this.lscNotice.Visible = false;
                    this.lscSort.Visible = false;
                    this.lscFaxID.Visible = true;
                    this.lscCompanyName.Visible = true;
                    this.SetMultiSelect(true);
                    // 画面表示種類更改の前、箱情報画面となる場合、パスワード欄表示コントロール変更
                    // 画面右有り　の場合        Box
                    if (m_TSIType == EnumDisplayTypeTSI.Box)
                    {
                        // Same shift rule as the Box branch, keyed on m_TSIType.
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y - pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y - pswdMargin);
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y - pswdMargin);
                        this.lstBox.Height += pswdMargin;
                    }
                }
                else if (tsiType == EnumDisplayTypeTSI.Sort)
                {
                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = false;
                    this.lscRename.Visible = false;
                    this.lscNotice.Visible = false;
                    this.lscSort.Visible = true;
                    this.lscFaxID.Visible = true;
                    this.lscCompanyName.Visible = true;
                    this.SetMultiSelect(true);
                    // 画面表示種類更改の前やBox箱情報画面となる場合、パスワード欄表示コントロール変更
                    // 画面右有り　の場合        Box
                    if (m_TSIType == EnumDisplayTypeTSI.Box)
                    {
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y - pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y - pswdMargin);
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y - pswdMargin);
                        this.lstBox.Height += pswdMargin;
                    }
                }
                else if (tsiType == EnumDisplayTypeTSI.Notice)
                {
                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    this.lscValid.Visible = true;
                    this.lscBox.Visible = true;
                    this.lscType.Visible = false;
                    this.lscRename.Visible = false;
                    this.lscNotice.Visible = true;
                    this.lscSort.Visible = false;
                    this.lscFaxID.Visible = true;
                    this.lscCompanyName.Visible = true;
                    this.SetMultiSelect(true);
                    // 画面表示種類更改の前やBox箱情報画面となる場合、パスワード欄表示コントロール変更
                    // 画面右有り　の場合        Box
                    if (m_TSIType == EnumDisplayTypeTSI.Box)
                    {
                        this.btnValid.Location = new System.Drawing.Point(this.btnValid.Location.X, this.btnValid.Location.Y - pswdMargin);
                        this.btnInvalid.Location = new System.Drawing.Point(this.btnInvalid.Location.X, this.btnInvalid.Location.Y - pswdMargin);
                        this.lstBox.Location = new Point(this.lstBox.Location.X, this.lstBox.Location.Y - pswdMargin);
                        this.lstBox.Height += pswdMargin;
                    }
                }
                // Remembered for the next TSI call, in the same way as m_BoxType.
                m_TSIType = tsiType;
            }
        }

        #endregion

        #region Private method
        /// <summary>
        /// Boxリスト部品行の表示内容をセットする
        /// </summary>
        /// <param name="row">DataGridViewRow</param>
        /// <param name="info">BOXInfo</param>
        /// <param name="idx">BoxList.Index</param>
        private void UpdateRow(DataGridViewRow row, DRADEVIO.SortDataModels.Panel.BOXInfo info, int idx)
        {
            // Set IsBoxFunction
            row.Cells[0].Value = info.IsBoxFunction;

            // Set BoxNo
            row.Cells[1].Value = info.BOXNo;
            // Set BoxType
            if (info.BOXType == (int)EnumBoxType.PUBLIC)
            {
                // Type text comes from resources. A BOXType other than PUBLIC, PRIVATE or
                // ENCPUBLIC leaves this cell null.
                row.Cells[2].Value = rm.GetString("STR110_RET_1");
            }
            else if (info.BOXType == (int)EnumBoxType.PRIVATE)
            {
                row.Cells[2].Value = rm.GetString("STR110_RET_2");
            }
            else if (info.BOXType == (int)EnumBoxType.ENCPUBLIC)
            {
                row.Cells[2].Value = rm.GetString("STR110_RET_3");
            }

            // Set Rename
            if (this.m_checkFolderType == EnumCheckFolderType.Box && info.BOXUsed == (int)EnumBoxUsed.CHECK_BOX)
            {
                // The box's sort info (created and appended if missing) supplies a rename file ID,
                // which is then looked up in the rename list; an unknown ID yields a new
                // ReNameList with only that ID set. The chain runs again for the emptiness check,
                // and the second SelectBoxSortInfo call finds the entry the first call added.
                row.Cells[3].Value = SelectRenameInfo(SelectBoxSortInfo(this.m_MFPInfo.DeviceID, info.BOXNo).ReNameIDFile).ReName;
                if (string.IsNullOrEmpty(SelectRenameInfo(SelectBoxSortInfo(this.m_MFPInfo.DeviceID, info.BOXNo).ReNameIDFile).ReName))
                {
                    // Empty rename and notice cells get the warning colour and empty sort cells
                    // the error colour. This mirrors the checks above: a sort name is required on
                    // every visible row, but rename and notice only on at least one.
                    row.Cells[3].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
                }
                else
                {
                    row.Cells[3].Style.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            else if (this.m_checkFolderType == EnumCheckFolderType.TSI && info.BOXUsed == (int)EnumBoxUsed.CHECK_TSI)
            {
                // TSI rows look up sort info by FAX sender ID, and here the rename ID property is
                // ReNameFileID rather than ReNameIDFile.
                row.Cells[3].Value = SelectRenameInfo(SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, info.FAXSenderID).ReNameFileID).ReName;
                if (string.IsNullOrEmpty(SelectRenameInfo(SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, info.FAXSenderID).ReNameFileID).ReName))
                {
                    row.Cells[3].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
                }
                else
                {
                    row.Cells[3].Style.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // Set SortName
            if (this.m_checkFolderType == EnumCheckFolderType.Box && info.BOXUsed == (int)EnumBoxUsed.CHECK_BOX)
            {
                // Rows whose BOXUsed does not match Type skip all three lookups. Their cells 3 to
                // 5 stay null, and no sort info entry is created for them.
                row.Cells[4].Value = SelectSortInfo(SelectBoxSortInfo(this.m_MFPInfo.DeviceID, info.BOXNo).SortInfoID).SortName;
                if (string.IsNullOrEmpty(SelectSortInfo(SelectBoxSortInfo(this.m_MFPInfo.DeviceID, info.BOXNo).SortInfoID).SortName))
                {
                    row.Cells[4].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_ERROR;
                }
                else
                {
                    row.Cells[4].Style.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            else if (this.m_checkFolderType == EnumCheckFolderType.TSI && info.BOXUsed == (int)EnumBoxUsed.CHECK_TSI)
            {
                row.Cells[4].Value = SelectSortInfo(SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, info.FAXSenderID).SortInfoID).SortName;
                if (string.IsNullOrEmpty(SelectSortInfo(SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, info.FAXSenderID).SortInfoID).SortName))
                {
                    row.Cells[4].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_ERROR;
                }
                else
                {
                    row.Cells[4].Style.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // Set NoticeInfo
            if (this.m_checkFolderType == EnumCheckFolderType.Box && info.BOXUsed == (int)EnumBoxUsed.CHECK_BOX)
            {
                // The notice chain uses the NoticeInfoID from the sort info and shows
                // NoticeInfoName.
                row.Cells[5].Value = SelectNoticeInfo(SelectBoxSortInfo(this.m_MFPInfo.DeviceID, info.BOXNo).NoticeInfoID).NoticeInfoName;
                if (string.IsNullOrEmpty(SelectNoticeInfo(SelectBoxSortInfo(this.m_MFPInfo.DeviceID, info.BOXNo).NoticeInfoID).NoticeInfoName))
                {
                    row.Cells[5].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
                }
                else
                {
                    row.Cells[5].Style.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            else if (this.m_checkFolderType == EnumCheckFolderType.TSI && info.BOXUsed == (int)EnumBoxUsed.CHECK_TSI)
            {
                row.Cells[5].Value = SelectNoticeInfo(SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, info.FAXSenderID).NoticeInfoID).NoticeInfoName;
                if (string.IsNullOrEmpty(SelectNoticeInfo(SelectFAXTSISortInfo(this.m_MFPInfo.DeviceID, info.FAXSenderID).NoticeInfoID).NoticeInfoName))
                {
                    row.Cells[5].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
                }
                else
                {
                    row.Cells[5].Style.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // Set FAX sender info
            if (!string.IsNullOrEmpty(info.FAXSenderID) && this.m_checkFolderType == EnumCheckFolderType.TSI && info.BOXUsed == (int)EnumBoxUsed.CHECK_TSI)
            {
                // Filled only for TSI rows that have a FAX sender ID. An unknown ID yields a new
                // FAXSenderInfo, so the cells get whatever a new object holds.
                row.Cells[6].Value = SelectFAXSenderInfo(info.FAXSenderID).FAXID;
                row.Cells[7].Value = SelectFAXSenderInfo(info.FAXSenderID).CompanyName;
            }

            // Set BoxList.Index
            row.Cells[8].Value = idx;
        }
        /// <summary>
        /// BoxSortInfoリストから検索・返却し、リストに存在しない場合新規作成し返却する
        /// </summary>
        /// <param name="deviceID">対象機器DeviceID</param>
        /// <param name="boxno">対象box番号</param>
        /// <returns>BoxSortInfoインスタンス</returns>
        private DRADEVIO.SortDataModels.Sort.BoxSortInfo SelectBoxSortInfo(string deviceID, int boxno)
        {
            // Linear search on device ID plus box number. The first match wins, so later
            // duplicates are never returned.
            foreach (BoxSortInfo style in this.m_BoxSortInfoList)
            {
                // box番号の一致判定
                if (style.DeviceID == deviceID && style.BoxNo == boxno)
                {
                    return style;
                }
            }

            // On a miss a new entry is appended to the shared list. This is why callers see new
            // BoxSortInfo objects after any row build or selection lookup.
            DRADEVIO.SortDataModels.Sort.BoxSortInfo newInfo = new BoxSortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.BoxNo = boxno;
            this.m_BoxSortInfoList.Add(newInfo);
            return newInfo;
        }


        /// <summary>
        /// TSI counterpart of SelectBoxSortInfo, keyed on device ID plus FAX sender ID, with the
        /// same append-on-miss behaviour.
        /// </summary>
        private DRADEVIO.SortDataModels.Sort.FAXTSISortInfo SelectFAXTSISortInfo(string deviceID, string FaxSenderID)
        {
            foreach (FAXTSISortInfo style in this.m_TSISortInfoList)
            {
                // FAX番号の一致判定
                if (style.DeviceID == deviceID && style.FAXSenderID == FaxSenderID)
                {
                    return style;
                }
            }
            DRADEVIO.SortDataModels.Sort.FAXTSISortInfo newInfo = new FAXTSISortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.FAXSenderID = FaxSenderID;
            this.m_TSISortInfoList.Add(newInfo);
            return newInfo;
        }


        /// <summary>
        /// 変名IDファイルリストから検索・返却し、リストに存在しない場合新規作成し返却する
        /// </summary>
        /// <param name="id">対象変名ID</param>
        /// <returns>変名IDファイルインスタンス</returns>
        private DRADEVIO.SortDataModels.ReName.ReNameList SelectRenameInfo(string id)
        {
            // Search by ID. On a miss the new ReNameList is returned but not stored, so each
            // repeated miss creates a separate object.
            foreach (ReNameList style in this.m_RenameList)
            {
                // 変名IDの一致判定
                if (style.ID == id)
                {
                    return style;
                }
            }
            ReNameList nlist = new ReNameList();
            nlist.ID = id;
            return nlist;
        }

        /// <summary>
        /// ソートリストから検索・返却し、リストに存在しない場合新規作成し返却する
        /// </summary>
        /// <param name="id">対象ソートID</param>
        /// <returns>ソートインスタンス</returns>
        private DRADEVIO.SortDataModels.Sort.SortInfo SelectSortInfo(string id)
        {
            // Same pattern as SelectRenameInfo: a miss returns a new SortInfo with only the ID
            // set, which is not stored.
            foreach (SortInfo style in this.m_SortList)
            {
                // ソートIDの一致判定
                if (style.ID == id)
                {
                    return style;
                }
            }
            SortInfo newInfo = new SortInfo();
            newInfo.ID = id;
            return newInfo;
        }

        /// <summary>
        /// ノーティスリストから検索・返却し、リストに存在しない場合新規作成し返却する
        /// </summary>
        /// <param name="id">対象ノーティスID</param>
        /// <returns>ノーティスFolder設定インスタンス</returns>
        private DRADEVIO.SortDataModels.Notice.NoticeFolderSetting SelectNoticeInfo(string id)
        {
            // Matched on NoticeInfoID; a miss returns an unstored NoticeFolderSetting carrying
            // that ID.
            foreach (DRADEVIO.SortDataModels.Notice.NoticeFolderSetting style in this.m_NoticeList)
            {
                // ノーティスIDの一致判定
                if (style.NoticeInfoID == id)
                {
                    return style;
                }
            }
            DRADEVIO.SortDataModels.Notice.NoticeFolderSetting newInfo = new NoticeFolderSetting();
            newInfo.NoticeInfoID = id;
            return newInfo;
        }

        /// <summary>
        /// 複数行選択するかどうかを切り替える
        /// </summary>
        /// <param name="isMultiSelect">状態</param>
        private void SetMultiSelect(bool isMultiSelect)
        {
            // 状態が同じだったら何もしない
            if (this.lstBox.MultiSelect == isMultiSelect)
            {
                // Returning early when nothing changes keeps the SelectionChanged handler from
                // being attached twice.
                return;
            }

            // SelectedRows[0]の取得
            int? index = null;
            if (this.lstBox.SelectedRows.Count > 0)
            {
                // The first selected row is remembered so it can be selected again after
                // MultiSelect is switched.
                index = this.lstBox.SelectedRows[0].Index;
            }

            // Event
            if (isMultiSelect)
            {
                // BoxSelectEvent is raised only while the grid is single-select. In multi-select
                // modes the handler is detached, and the selection can be read through
                // GetSelectedBoxSortInfos or GetSelectedTSISortInfos.
                this.lstBox.SelectionChanged -= this.lstBox_SelectionChanged;
            }
            else
            {
                this.lstBox.SelectionChanged += this.lstBox_SelectionChanged;
            }

            // Box選択Grid
            this.lstBox.MultiSelect = isMultiSelect;

            // SelectedRows[0]を選択
            if (index.HasValue)
            {
                // Selects the remembered row again; in single-select this goes through the
                // attached handler and raises BoxSelectEvent for it.
                this.lstBox.Rows[index.Value].Selected = true;
            }
            else if (!isMultiSelect && this.lstBox.Rows.Count > 0)
            {
                // Switching to single-select with nothing selected picks row 0, so a box is always
                // reported after entering a Box mode.
                this.lstBox.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// FAXSenderInfo情報取得
        /// </summary>
        /// <param name="faxSenderID"></param>
        /// <returns></returns>
        private DRADEVIO.SortDataModels.FaxSender.FAXSenderInfo SelectFAXSenderInfo(string faxSenderID)
        {
            // Loops over m_FAXSenderInfoList, which has no default list. The first match on
            // FAXSenderID wins, and a miss returns a new object that is not stored.
            foreach (FAXSenderInfo info in m_FAXSenderInfoList)
            {
                if (info.FAXSenderID == faxSenderID)
                {
                    return info;
                }
            }
            return new FAXSenderInfo();
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Form表示イベント
        /// </summary>
        private void UserControlBoxList_Load(object sender, EventArgs e)
        {
            // On Load, both Types are put in Box display mode, which also makes the grid
            // single-select and attaches the selection handler; the rows are then built with no
            // selection.
            this.RefreshControl(EnumDisplayTypeBox.Box,EnumDisplayTypeTSI.Box);
            this.RefreshBoxList(null);
            // The group box fills the parent minus 12 pixels each way. The grid is anchored on all
            // sides inside it, so the grid's width follows before the column widths below are
            // worked out.
            this.grbMFP.Width = this.Parent.Size.Width - 12;
            this.grbMFP.Height = this.Parent.Size.Height - 12;
            // Width is the grid width minus 3. The data column gets 135/215 of it, and the check
            // and box number columns share the rest. For a grid 236 wide: width 233, data
            // 135*233/215 = 146, check (233-146)/2 = 43, box number 233-146-43 = 44. Multiplying
            // first keeps integer division from rounding the ratio to zero.
            int width = this.lstBox.Width - 3;
            // コラム幅自動調整
            int sellected = 135 * width / 215;
            // 選択列
            int otherwidth = (width - sellected) / 2;
            this.lscValid.Width = otherwidth;
            this.lscBox.Width = width - sellected - otherwidth;
            this.lscType.Width = sellected;
            this.lscRename.Width = sellected;
            this.lscSort.Width = sellected;
            this.lscNotice.Width = sellected;
            // FAX ID and company name size to their content instead of taking a share of the
            // width.
            this.lscFaxID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.lscCompanyName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        /// <summary>
        /// 「Valid」ボタンイベント
        /// </summary>
        private void btnValid_Click(object sender, EventArgs e)
        {
            // Ticks every box in BOXList, including hidden rows of the other Type, then rebuilds
            // from the model. Ticks not yet synced from the grid do not matter, because every flag
            // becomes true.
            foreach (BOXInfo boxInfo in this.m_MFPInfo.BOXList)
            {
                boxInfo.IsBoxFunction = true;
            }

            // The selection is kept by BOXList index, as in the parameterless RefreshBoxList.
            List<int> indexList = new List<int>();
            foreach (DataGridViewRow row in this.lstBox.SelectedRows)
            {
                indexList.Add((int)row.Cells[8].Value);
            }
            this.RefreshBoxList(indexList);

            if (this.CheckChangedEvent != null)
            {
                // Raised with the button as sender, after the grid already shows the new states.
                this.CheckChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// 「Invalid」ボタンイベント
        /// </summary>
        private void btnInvalid_Click(object sender, EventArgs e)
        {
            // Same as Valid, but clears every box's flag.
            foreach (BOXInfo boxInfo in this.m_MFPInfo.BOXList)
            {
                boxInfo.IsBoxFunction = false;
            }

            List<int> indexList = new List<int>();
            foreach (DataGridViewRow row in this.lstBox.SelectedRows)
            {
                indexList.Add((int)row.Cells[8].Value);
            }
            this.RefreshBoxList(indexList);

            if (this.CheckChangedEvent != null)
            {
                this.CheckChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Box選択イベント
        /// </summary>
        private void lstBox_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing is raised before an MFPInfo has been set.
            if (this.m_MFPInfo != null)
            {
                // 行selectEmpty対策
                if (this.lstBox.SelectedRows.Count == 0 && this.lstBox.CurrentRow != null)
                {
                    // When a click empties the selection, the current row is selected again. That
                    // raises SelectionChanged once more and the nested call sends the event, so
                    // this call just returns.
                    this.lstBox.CurrentRow.Selected = true;
                    return;
                }
                // The bounds check on cell 8 guards against a BOXList that has shrunk since the
                // last rebuild. Only the first selected row is reported.
                if (this.lstBox.Rows.Count > 0 && this.lstBox.SelectedRows.Count > 0 && this.m_MFPInfo.BOXList.Count > (int)this.lstBox.SelectedRows[0].Cells[8].Value)
                {
                    BoxEventArgs eArg = new BoxEventArgs();
                    eArg.Info = this.m_MFPInfo.BOXList[ (int)this.lstBox.SelectedRows[0].Cells[8].Value];
                    if (this.BoxSelectEvent != null)
                    {
                        this.BoxSelectEvent(this, eArg);
                    }
                }
            }
        }

        /// <summary>
        /// チェックボックスイベント
        /// </summary>
        private void lstBox_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in column 0, the checkbox, are forwarded. The model is not updated here,
            // so listeners that need the new state must read the grid or go through
            // RefreshBoxSortInfoListInstance.
            if (e.ColumnIndex == 0 && this.CheckChangedEvent != null)
            {
                this.CheckChangedEvent(sender, e);
            }
        }

        #endregion
    }

    /// <summary>
    /// Boxイベント引数
    /// </summary>
    public class BoxEventArgs : EventArgs
    {
        /// <summary>
        /// 「Box」情報
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.BOXInfo Info { get; set; }
    }
}
