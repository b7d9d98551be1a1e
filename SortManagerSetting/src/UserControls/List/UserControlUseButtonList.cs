/*
 * Shows one MFP's use buttons in a grid, one row per name in the first registration entry, with a
 * rename rule, notice and sort column beside each. The caller hands in the MFPInfo and the lookup
 * lists (buttons, rename rules, sort rules, notice settings, name changes) through the setters.
 * Set the lookup lists before SetMFPInfo, because SetMFPInfo rebuilds the grid at once. Each row
 * resolves its button by name, then each rule by ID; an ID with no match still fills the row
 * through a placeholder, and empty rule cells are coloured. RefreshControl switches between
 * button-order mode and the three rule modes. The Load handler computes the layout sizes those
 * modes need.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SortManagerSetting.UserControls.List
{
    using DRADEVIO.SortDataModels.Panel;
    using DRADEVIO.SortDataModels.ReName;
    using DRADEVIO.SortDataModels.Sort;
    using DRADEVIO.SortDataModels.Notice;
    using SortManagerSetting.Definition;
    using SortManagerSetting.Control;

    /// <summary>
    /// 【教訓】【MFPセッティング画面】利用ボタンリストコントロール
    /// </summary>
    public partial class UserControlUseButtonList : UserControl
    {
        /// <summary>
        /// One static resource manager, taken from the singleton and shared by every instance;
        /// InitStrings reads all its captions from it.
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// Looked up by ScanBtnName in SelectUseButton; UpdateUseButtonInfo replaces entries in
        /// place.
        /// </summary>
        List<UseButton> m_UseButtonList = new List<UseButton>();                                // 現在表示中MFPのボタンリスト
        List<ReNameList> m_RenameList = new List<ReNameList>();                                 // 自動ソートリネームリスト
        List<SortInfo> m_SortList = new List<SortInfo>();                                       // ソートリスト
        List<NoticeFolderSetting> m_NoticeList = new List<NoticeFolderSetting>();               // 通知リスト
        /// <summary>
        /// GetChangedUseButtonName maps a registered name (Key) to the name actually shown and
        /// looked up (Value).
        /// </summary>
        List<KeyValuePair<string, string>> m_useButtonNameChangeList = new List<KeyValuePair<string, string>>();    // ボタン名を変更したいボタンのリストデフォルト名, 変更後の名称

        /// <summary>
        /// Its RegistrationList[0].UseButtonList gives the row order, and the arrow buttons reorder
        /// that list in place.
        /// </summary>
        MFPInfo m_MFPInfo;                                                                      // 現在表示中のMFPのMFPInfo
        /// <summary>
        /// Null until the first RefreshControl, so that first call counts as a mode change and
        /// shifts the grid.
        /// </summary>
        EnumDisplayTypeScan? m_type;                                                            // 現在の表示モード
        /// <summary>
        /// The four layout values below are computed in the Load handler; zero means not yet
        /// computed, so a later Load keeps the first values.
        /// </summary>
        private int widthDiff;
        private int heightDiff;
        private int btnWidth;
        private int othWidth;

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList コンストラクタ
        /// </summary>
        public UserControlUseButtonList()
        {
            // Captions are not set here; the caller must call InitStrings for the resource texts
            // to appear.
            InitializeComponent();
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 表記文言一括設定処理
        /// </summary>
        public void InitStrings()
        {
            // Column headers are set by the column fields named on the left; the resource keys are
            // numbered in a different order from the column order.
            grbMFP.Text = rm.GetString("STR103_GRB_1"); 
            lscUseButton.HeaderText = rm.GetString("STR103_LSC_1");
            lscRenameRule.HeaderText = rm.GetString("STR103_LSC_2");
            lscSort.HeaderText = rm.GetString("STR103_LSC_3");
            lscNotice.HeaderText = rm.GetString("STR103_LSC_4");
            lblMFP.Text = rm.GetString("STR103_LBL_1");
            lblCaption.Text = rm.GetString("STR103_LBL_2");
            btnUp.Text = rm.GetString("STR103_BTN_1");
            btnDown.Text = rm.GetString("STR103_BTN_2");
        }

        #region パブリック メソッド

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 各情報を元に表を更新
        /// </summary>
        public void RefreshUseButtonList(List<int> indexList)
        {
            // indexListで指定された行を再選択する
            int offest = lstUseButton.VerticalScrollingOffset;
            // Starts at 1 so the scroll restore below never divides by zero when the grid ends up
            // empty.
            int rowHeight = 1;
            // Clearing drops the selection as well, so callers pass the indices to reselect in
            // indexList.
            lstUseButton.Rows.Clear();
            // Only the first registration entry is shown; with no MFPInfo or no entries the grid
            // stays empty.
            if (m_MFPInfo != null && m_MFPInfo.RegistrationList != null && m_MFPInfo.RegistrationList.Count > 0)
            {
                foreach (var name in m_MFPInfo.RegistrationList[0].UseButtonList)
                {
                    // Four cells in the designer's column order: button name, rename rule, notice,
                    // sort.
                    DataGridViewRow tmpRow = new DataGridViewRow();
                    tmpRow.Cells.Add(new DataGridViewTextBoxCell());
                    tmpRow.Cells.Add(new DataGridViewTextBoxCell());
                    tmpRow.Cells.Add(new DataGridViewTextBoxCell());
                    tmpRow.Cells.Add(new DataGridViewTextBoxCell());

                    // The registered name is first replaced through the name-change list, then
                    // resolved to a UseButton; an unknown name yields a placeholder carrying only
                    // that name.
                    UpdateRow(tmpRow, SelectUseButton(GetChangedUseButtonName(name)));
                    lstUseButton.Rows.Add(tmpRow);
                }
            }
            if (lstUseButton.Rows.Count > 0)
            {
                // Clears the selection on row 0 so that only the rows in indexList end up
                // selected.
                lstUseButton.Rows[0].Selected = false;
                rowHeight = lstUseButton.Rows[0].Height;
            }
            if (indexList != null)
            {
                foreach (int index in indexList)
                {
                    // Indices at or past the new row count are skipped, so a list that shrank does
                    // not reselect missing rows.
                    if (lstUseButton.Rows.Count > index)
                    {
                        lstUseButton.Rows[index].Selected = true;
                    }
                }
            }
            try
            {
                // Converts the saved pixel offset back to a row index; an offset of 105 with
                // 21-pixel rows makes row 5 the first row shown again.
                if (offest > 0)
                {
                    // Any exception from setting the first displayed row is swallowed, so a
                    // refresh never fails on the scroll restore.
                    lstUseButton.FirstDisplayedScrollingRowIndex = offest / rowHeight;
                }
            }
            catch { }
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList MFP情報を取得
        /// </summary>
        public MFPInfo GetMFPInfo()
        {
            return m_MFPInfo;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList MFP情報を設定
        /// </summary>
        public void SetMFPInfo(MFPInfo value)
        {
            m_MFPInfo = value;
            if (m_MFPInfo != null)
            {
                // The label reads name followed by the IP address in full-width parentheses; a
                // null value leaves the previous text but still empties the grid below.
                rtbMFP.Text = m_MFPInfo.MFPName + "（" + m_MFPInfo.IPAddress + "）";
            }
            // Rebuilds the rows right away, so the rule lists must already be set for the rule
            // cells to show names.
            RefreshUseButtonList(null);
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 利用ボタン一覧を取得
        /// </summary>
        public List<UseButton> GetUseButtonList()
        {
            return m_UseButtonList;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 利用ボタン一覧を設定
        /// </summary>
        public void SetUseButtonList(List<UseButton> value)
        {
            // Stores the caller's list itself, not a copy, and does not redraw; call
            // RefreshUseButtonList or UpdateUseButtonInfo for the grid to reflect it.
            m_UseButtonList = value;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList リネームルール一覧を取得
        /// </summary>
        public List<ReNameList> GetRenameList()
        {
            return m_RenameList;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList リネームルール一覧を設定
        /// </summary>
        public void SetRenameList(List<ReNameList> value)
        {
            // As with the other setters, the grid is not redrawn here.
            m_RenameList = value;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ソートルール一覧を取得
        /// </summary>
        public List<SortInfo> GetSortList()
        {
            return m_SortList;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ソートルール一覧を設定
        /// </summary>
        public void SetSortList(List<SortInfo> value)
        {
            m_SortList = value;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 通知ルール一覧を取得
        /// </summary>
        public List<NoticeFolderSetting> GetNoticeList()
        {
            return m_NoticeList;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 通知ルール一覧を設定
        /// </summary>
        public void SetNoticeList(List<NoticeFolderSetting> value)
        {
            m_NoticeList = value;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ボタン表示名称一覧を取得
        /// </summary>
        public List<KeyValuePair<string, string>> GetUseButtonNameChangeList()
        {
            return m_useButtonNameChangeList;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ボタン表示名称一覧を設定
        /// </summary>
        public void SetUseButtonNameChangeList(List<KeyValuePair<string, string>> value)
        {
            m_useButtonNameChangeList = value;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 選択されているボタン情報の一覧を取得
        /// </summary>
        public List<UseButton> GetSelectedUseButtons()
        {
            // Cell 0 holds the displayed name, the one after the name-change mapping, so lookups
            // use that name. Results follow SelectedRows order, which need not match grid order.
            List<UseButton> ret = new List<UseButton>();
            foreach(DataGridViewRow row in lstUseButton.SelectedRows)
            {
                ret.Add(SelectUseButton((string)row.Cells[0].Value));
            }
            return ret;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ボタン情報リストを更新
        /// </summary>
        public void UpdateUseButtonInfo(List<UseButton> useButton)
        {
            // Each incoming button replaces every stored entry with the same ScanBtnName; buttons
            // with no stored match are dropped, not added.
            foreach (var updateVlaue in useButton)
            {
                for (int i = 0; i < m_UseButtonList.Count; i++)
                {
                    if (m_UseButtonList[i].ScanBtnName == updateVlaue.ScanBtnName)
                    {
                        m_UseButtonList[i] = updateVlaue;
                    }
                }
            }
            // Selected row indices are saved before the rebuild, since RefreshUseButtonList clears
            // the rows and needs them to reselect.
            List<int> selectIdxList = new List<int>();
            foreach (DataGridViewRow row in lstUseButton.SelectedRows)
            {
                selectIdxList.Add(row.Index);
            }
            RefreshUseButtonList(selectIdxList);
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList リネームルールが1つでも登録されているか
        /// </summary>
        public bool IsAnyRenameRuleSet()
        {
            // An empty grid counts as no rule set.
            if (lstUseButton.Rows.Count == 0)
            {
                return false;
            }
            foreach(var row in lstUseButton.Rows)
            {
                // Reads the rename column text as set by UpdateRow; an unknown rule ID gives a
                // placeholder, and an empty result counts as unset.
                if (!string.IsNullOrEmpty((string)((DataGridViewRow)row).Cells[1].Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ソートルールが全て登録されているか
        /// </summary>
        public bool IsEverySortInfoSet()
        {
            // An empty grid returns false, so "every row has a sort rule" needs at least one row.
            if (lstUseButton.Rows.Count == 0)
            {
                return false;
            }
            foreach (var row in lstUseButton.Rows)
            {
                // A single row with an empty sort column fails the whole check; these are the
                // cells UpdateRow marks with the error colour.
                if (string.IsNullOrEmpty((string)((DataGridViewRow)row).Cells[3].Value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList 通知ルールが1つでも登録されているか
        /// </summary>
        public bool IsAnyNoticeInfoSet()
        {
            if (lstUseButton.Rows.Count == 0)
            {
                return false;
            }
            foreach (var row in lstUseButton.Rows)
            {
                // Column 2 holds the notice setting name.
                if (!string.IsNullOrEmpty((string)((DataGridViewRow)row).Cells[2].Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 【教訓】【MFPセッティング画面】UserControlUseButtonList ボタン名が変更されていたら反映する
        /// </summary>
        /// <param name="originalButtonName"></param>
        /// <returns></returns>
        public string GetChangedUseButtonName(string originalButtonName)
        {
            // Every pair is checked in list order against the current name, so renames chain: with
            // (A, B) then (B, C), A becomes C. A name with no match comes back unchanged.
            foreach (var keyPair in m_useButtonNameChangeList)
            {
                if (originalButtonName == keyPair.Key)
                {
                    originalButtonName = keyPair.Value;
                }
            }
            return originalButtonName;
        }
        #endregion

        /// <summary>
        /// Button mode shows only the name column with the arrow buttons and allows one selected
        /// row; each rule mode widens nothing but shows its rule column and allows multiple rows.
        /// </summary>
        public void RefreshControl(EnumDisplayTypeScan type)
        {
            if (type == EnumDisplayTypeScan.UseButton)
            {
                lscUseButton.Width = btnWidth;
                lblCaption.Visible = true;
                btnUp.Visible = true;
                btnDown.Visible = true;
                lscRenameRule.Visible = false;
                lscNotice.Visible = false;
                lscSort.Visible= false;
                SetMultiSelect(false);
                // The grid is shifted right and down only when entering button mode from another
                // mode, or on the first call. This leaves room for the arrows and caption, and a
                // repeat call does not shift it twice.
                if (m_type != EnumDisplayTypeScan.UseButton)
                {
                    lstUseButton.Location = new Point(lstUseButton.Location.X + widthDiff, lstUseButton.Location.Y + heightDiff);
                    lstUseButton.Width -= widthDiff;
                    lstUseButton.Height -= heightDiff;
                }
            }
            else if (type == EnumDisplayTypeScan.Rename)
            {
                lscUseButton.Width = othWidth;
                lblCaption.Visible = false;
                btnUp.Visible = false;
                btnDown.Visible = false;
                lscRenameRule.Visible = true;
                lscNotice.Visible = false;
                lscSort.Visible = false;
                SetMultiSelect(true);
                // Undoes the button-mode shift only when leaving button mode, so switching between
                // rule modes keeps the grid where it is.
                if (m_type == EnumDisplayTypeScan.UseButton)
                {
                    lstUseButton.Location = new Point(lstUseButton.Location.X - widthDiff, lstUseButton.Location.Y - heightDiff);
                    lstUseButton.Width += widthDiff;
                    lstUseButton.Height += heightDiff;
                }
            }
            else if (type == EnumDisplayTypeScan.Sort)
            {
                lscUseButton.Width = othWidth;
                lblCaption.Visible = false;
                btnUp.Visible = false;
                btnDown.Visible = false;
                lscRenameRule.Visible = false;
                lscNotice.Visible = false;
                lscSort.Visible = true;
                SetMultiSelect(true);
                if (m_type == EnumDisplayTypeScan.UseButton)
                {
                    lstUseButton.Location = new Point(lstUseButton.Location.X - widthDiff, lstUseButton.Location.Y - heightDiff);
                    lstUseButton.Width += widthDiff;
                    lstUseButton.Height += heightDiff;
                }
            }
            else if (type == EnumDisplayTypeScan.Notice)
            {
                lscUseButton.Width = othWidth;
                lblCaption.Visible = false;
                btnUp.Visible = false;
                btnDown.Visible = false;
                lscRenameRule.Visible = false;
                lscNotice.Visible = true;
                // Notice mode shows the sort column alongside the notice column.
                lscSort.Visible = true;
                SetMultiSelect(true);
                if (m_type == EnumDisplayTypeScan.UseButton)
                {
                    lstUseButton.Location = new Point(lstUseButton.Location.X - widthDiff, lstUseButton.Location.Y - heightDiff);
                    lstUseButton.Width += widthDiff;
                    lstUseButton.Height += heightDiff;
                }
            }
            // Recorded after the layout change so the next call can tell whether the grid is
            // currently shifted.
            m_type = type;
        }

        #region プライベート メソッド

        /// <summary>
        /// 行の情報を更新
        /// </summary>
        void UpdateRow(DataGridViewRow row, UseButton info)
        {
            (row.Cells)[0].Value = info.ScanBtnName;
            (row.Cells)[1].Value = SelectRenameInfo(info.ReNameIDFile).ReName;
            // The lookup runs again for the check; an unknown rename ID gives a placeholder with
            // only its ID set, and an empty name gets the warning colour.
            if (string.IsNullOrEmpty(SelectRenameInfo(info.ReNameIDFile).ReName))
            {
                (row.Cells)[1].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
            }
            else
            {
                (row.Cells)[1].Style.BackColor = SystemColors.Window;
            }

            (row.Cells)[2].Value = SelectNoticeInfo(info.NoticeInfoID).NoticeInfoName;
            // A missing notice setting is likewise marked only with the warning colour.
            if (string.IsNullOrEmpty(SelectNoticeInfo(info.NoticeInfoID).NoticeInfoName))
            {
                (row.Cells)[2].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_WARN;
            }
            else
            {
                (row.Cells)[2].Style.BackColor = SystemColors.Window;
            }

            (row.Cells)[3].Value = SelectSortInfo(info.SortInfoID).SortName;
            // A missing sort rule gets the error colour instead, matching IsEverySortInfoSet,
            // which requires a sort rule on every row.
            if (string.IsNullOrEmpty(SelectSortInfo(info.SortInfoID).SortName))
            {
                (row.Cells)[3].Style.BackColor = ConstDefinitions.BACKCOLOR_EMPTY_ERROR;
            }
            else
            {
                (row.Cells)[3].Style.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// キーを指定して利用ボタンを選択
        /// </summary>
        UseButton SelectUseButton(string name)
        {
            // Linear search that returns the first entry with that name.
            foreach (var info in m_UseButtonList)
            {
                if (info.ScanBtnName == name)
                {
                    return info;
                }
            }
            // The placeholder is not added to m_UseButtonList, so changes made to it are not kept
            // unless passed back through UpdateUseButtonInfo.
            return new UseButton() { ScanBtnName = name };
        }

        /// <summary>
        /// キーを指定してリネームルールを選択
        /// </summary>
        ReNameList SelectRenameInfo(string id)
        {
            // First rule whose ID equals the button's ReNameIDFile.
            foreach (var info in m_RenameList)
            {
                if (info.ID == id)
                {
                    return info;
                }
            }
            // The placeholder keeps the ID but no rule data, which makes the row show the rule as
            // unset.
            return new ReNameList() { ID = id };
        }

        /// <summary>
        /// キーを指定してソートルールを選択
        /// </summary>
        SortInfo SelectSortInfo(string id)
        {
            // First sort rule whose ID equals the button's SortInfoID.
            foreach (var info in m_SortList)
            {
                if (info.ID == id)
                {
                    return info;
                }
            }
            // The placeholder's SortName is not set, so UpdateRow treats the rule as missing.
            return new SortInfo() { ID = id };
        }

        /// <summary>
        /// キーを指定して通知ルールを選択
        /// </summary>
        NoticeFolderSetting SelectNoticeInfo(string id)
        {
            // Matched on NoticeInfoID rather than an ID property.
            foreach (var info in m_NoticeList)
            {
                if (info.NoticeInfoID == id)
                {
                    return info;
                }
            }
            // The placeholder carries only the ID, so the notice cell shows as unset.
            return new NoticeFolderSetting() { NoticeInfoID = id };
        }

        /// <summary>
        /// 複数選択の設定
        /// </summary>
        void SetMultiSelect(bool isMultiSelect)
        {
            // Returning when the mode is unchanged also keeps the SelectionChanged handler from
            // being subscribed more than once.
            if (lstUseButton.MultiSelect == isMultiSelect)
            {
                return;
            }
            // The first selected row is remembered and selected again after the mode switch.
            int? selectRowindex = null;
            if (lstUseButton.SelectedRows.Count > 0)
            {
                selectRowindex = lstUseButton.SelectedRows[0].Index;
            }
            lstUseButton.MultiSelect = isMultiSelect;
            if (selectRowindex != null)
            {
                lstUseButton.Rows[(int)selectRowindex].Selected = true;
            }
            else if (!isMultiSelect && lstUseButton.Rows.Count > 0)
            {
                // Entering single-select with nothing selected picks row 0, so button mode starts
                // with a row for the arrows to act on.
                lstUseButton.Rows[0].Selected = true;
            }
            // 単一選択モードの場合は、選択解除を禁止する
            // 選択数が0になる場合は、現在行を選択する
            if (isMultiSelect)
            {
                // The guard that keeps one row selected is active only in single-select mode;
                // multi-select lets the user clear the selection.
                lstUseButton.SelectionChanged -= lstUseButton_SelectionChanged;
            }
            else
            {
                lstUseButton.SelectionChanged += lstUseButton_SelectionChanged;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// UserControlUseButtonList Load イベント処理
        /// </summary>
        void UserControlUseButtonList_Load(object sender, EventArgs e)
        {
            // The group box fills the parent minus a 12-pixel margin; Parent must be set by the
            // time Load runs.
            grbMFP.Width = Parent.Size.Width - 12;
            grbMFP.Height = Parent.Size.Height - 12;
            // Horizontal room for the arrow buttons: 3 pixels right of btnUp's right edge,
            // measured from the grid's left. At designer sizes 8 + 31 + 3 - 6 = 36.
            widthDiff = widthDiff == 0 ? (btnUp.Location.X + btnUp.Width + 3) - lstUseButton.Location.X : widthDiff;
            // Vertical room for the caption, measured the same way; at designer sizes 50 + 12 + 3
            // - 47 = 18.
            heightDiff = heightDiff == 0 ? (lblCaption.Location.Y + lblCaption.Height + 3) - lstUseButton.Location.Y : heightDiff;
            // Usable grid width, 3 pixels less than the grid, so the columns fit inside it.
            int wa = lstUseButton.Width - 3;
            // The name column in button mode fills the grid after it is narrowed by widthDiff; a
            // 233 width gives 233 - 36 = 197.
            btnWidth = btnWidth == 0 ? wa - widthDiff : btnWidth;
            // In rule modes the name column takes 104/215 of the width, multiplied first in
            // integer arithmetic: 104 * 233 / 215 = 112.
            othWidth = othWidth == 0 ? 104 * wa / 215 : othWidth;      // otherButtonWidth
            // The rule columns get the rest, e.g. 233 - 112 = 121, so one name column plus one
            // rule column fill the grid.
            int wc = wa - othWidth;
            lscRenameRule.Width = wc;
            lscSort.Width = wc;
            lscNotice.Width = wc;
            // Starts in button mode; with m_type still null this applies the grid shift once.
            RefreshControl(EnumDisplayTypeScan.UseButton);
            // Fills the grid with whatever MFPInfo and lists were set before the control loaded.
            RefreshUseButtonList(null);
        }

        /// <summary>
        /// UserControlUseButtonList ▲ ボタン Click イベント処理
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Uses the first selected row; button mode allows only one.
            if (lstUseButton.SelectedRows.Count > 0)
            {
                int index = lstUseButton.SelectedRows[0].Index;
                if (index > 0)
                {
                    // Grid rows are built in list order, so the row index is the list index.
                    // Reversing two items at index - 1 swaps the button with the one above, in the
                    // shared MFPInfo itself.
                    m_MFPInfo.RegistrationList[0].UseButtonList.Reverse(index - 1, 2);
                    RefreshUseButtonList(null);
                    // The rebuild clears the selection, so the moved row is selected again at its
                    // new position.
                    lstUseButton.Rows[index - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// UserControlUseButtonList ▼ ボタン Click イベント処理
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lstUseButton.SelectedRows.Count > 0)
            {
                int index = lstUseButton.SelectedRows[0].Index;
                // The last row cannot move down.
                if (index < lstUseButton.Rows.Count - 1)
                {
                    // Reversing the pair starting at index swaps the button with the one below it.
                    m_MFPInfo.RegistrationList[0].UseButtonList.Reverse(index, 2);
                    RefreshUseButtonList(null);
                    lstUseButton.Rows[index + 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// UserControlUseButtonList ボタン選択 SelectionChanged イベント処理
        /// </summary>
        private void lstUseButton_SelectionChanged(object sender, EventArgs e)
        {
            // Reselects the current row whenever the selection would become empty, keeping button
            // mode at exactly one selected row.
            if (lstUseButton.SelectedRows.Count == 0 && lstUseButton.CurrentRow != null)
            {
                lstUseButton.CurrentRow.Selected = true;
            }
        }
        #endregion        
    }
}
