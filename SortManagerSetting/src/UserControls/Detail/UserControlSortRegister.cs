/*
 * Shows a list of sort destination entries in a grid and passes each change on to the hosting
 * screen through events. The host hands in a List<SortInfo> with SetSortList and reads it back
 * with GetSortList; the control keeps that same list object in m_sortInfo and changes it in place
 * when New, Edit or Delete succeed. RefreshSortInfoList rebuilds the grid rows from the list in
 * order, so a row's index matches the list index that the button handlers use. After a change the
 * control raises UpdateSortInfoEvent, asks CanDeleteSortInfo before removing an entry, and
 * forwards the Add and Undo buttons to SortInfoAddEvent and SortInfoUndoEvent. The host calls
 * InitStrings to replace the designer's placeholder captions with resource strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using SortManagerSetting.Control;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Utility;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Common.Sort;
using System.Resources;

namespace SortManagerSetting.UserControls.Detail
{
    // 振分先情報追加通知用イベント引数
    public class SortInfoAddEventArgs : EventArgs
    {
        /// <summary>
        /// The entry selected in the grid when the Add button was pressed; it is the object held in
        /// the list, not a copy.
        /// </summary>
        public SortInfo SortInfo;
    }

    // 振分先情報(ユーザコード付加時)更新通知用イベント引数
    public class UpdateSortInfoEventArgs : EventArgs
    {
        /// <summary>
        /// The entry as it was before an edit or delete; left null when a new entry is added.
        /// </summary>
        public SortInfo OriginalSortInfo;
        /// <summary>
        /// The entry after an add or edit; left null on delete. Subscribers can tell the three
        /// cases apart this way: add has only SortInfo, edit has both, delete has only
        /// OriginalSortInfo.
        /// </summary>
        public SortInfo SortInfo;
        /// <summary>
        /// The control's own list after the change, passed by reference.
        /// </summary>
        public List<SortInfo> SortInfoList;
    }

    // 振分先情報削除許可チェック用イベント引数
    public class SortInfoDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// The entry the user asked to delete, read from the list before anything is removed.
        /// </summary>
        public SortInfo SortInfo;
    }

    public partial class UserControlSortRegister : UserControl
    {
        /// <summary>
        /// Read once from the singleton when the type is initialized and shared by every instance
        /// of the control; the same holds for msg.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        // 振分先情報 この振分先リストの情報を「OKなら設定データに反映」、「キャンセルなら破棄」する。
        private List<SortInfo> m_sortInfo = new List<SortInfo>();

        #region デリゲート

        /// <summary>
        /// 出力部品追加通知時に発火するイベント
        /// </summary>
        /// <param name="sender">イベント発火者</param>
        /// <param name="e">
        /// e.SortInfo:振分先情報
        /// </param>
        public delegate void SortInfoAddEventHandler(object sender, SortInfoAddEventArgs e);

        /// <summary>
        /// 振り分け制御情報(ユーザコード付加時)更新時に発火するイベント
        /// </summary>
        /// <param name="sender">イベント発火者</param>
        /// <param name="e">
        /// e.SortInfo:振分先情報
        /// </param>
        public delegate void UpdateSortInfoEventHandler(object sender, UpdateSortInfoEventArgs e);

        /// <summary>
        /// 振分先情報削除時に発火するイベント
        /// </summary>
        /// <param name="sender">イベント発火者</param>
        /// <param name="e"> 
        /// e.SortInfo:削除対象振分先情報
        /// </param>
        /// <returns>削除可否</returns>
        public delegate bool SortInfoDeleteEventHandler(object sender, SortInfoDeleteEventArgs e);

        //
        // 振分先情報を出力部品に追加の要求が来たときに発行するイベント
        //
        public event SortInfoAddEventHandler SortInfoAddEvent;

        //
        // 振分先情報が変更されたときに発行するイベント
        //
        public event UpdateSortInfoEventHandler UpdateSortInfoEvent;

        //
        // 振分先情報を削除の要求が来たときに発行するイベント
        //
        public event SortInfoDeleteEventHandler CanDeleteSortInfo;
        #endregion デリゲート

        /// <summary>
        /// The designer leaves the button captions as their control names and the column headers
        /// empty until InitStrings runs.
        /// </summary>
        public UserControlSortRegister()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets captions only; it does not touch sizes or layout.
        /// </summary>
        public void InitStrings()
        {
            // リサイズ処理はUserControlSortRegister_Loadイベントで「grbSortInfo」の表示サイズを再設定するため、ここでは何も処理をしていない。
            this.grbSortInfo.Text = rm.GetString("STR107_GRB_1");
            this.lscSortName.HeaderText = rm.GetString("STR107_LSC_1");
            this.lscPath.HeaderText = rm.GetString("STR107_LSC_2");
            this.lscProtocolType.HeaderText = rm.GetString("STR107_LSC_3");
            this.btnNew.Text = rm.GetString("STR107_BTN_1");
            this.btnEdit.Text = rm.GetString("STR107_BTN_2");
            this.btnDelete.Text = rm.GetString("STR107_BTN_3");
            this.btnAdd.Text = rm.GetString("STR107_BTN_4");
            this.btnUndo.Text = rm.GetString("STR107_BTN_5");
        }

        /// <summary>
        /// 振り分けリストを更新する
        /// </summary>
        public void RefreshSortInfoList(int? index)
        {
            // Clearing first makes the grid an exact mirror of m_sortInfo, one row per entry in
            // list order; the columns are not sortable and users cannot add rows, so row index N
            // stays list index N.
            lstSortInfo.Rows.Clear();

            // A null list leaves the grid empty rather than failing.
            if (m_sortInfo != null)
            {
                foreach (SortInfo info in m_sortInfo)
                {
                    // Each row gets three text cells matching the name, path and protocol columns
                    // that UpdateRow fills by position.
                    DataGridViewRow row = new DataGridViewRow();
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    UpdateRow(row, info);
                    lstSortInfo.Rows.Add(row);
                }
            }

            // A null index means no row is selected here.
            if (index != null)
            {
                // The nullable comparison quietly ignores an index past the end; with 3 rows,
                // index 3 selects nothing.
                if (lstSortInfo.Rows.Count > index)
                {
                    lstSortInfo.Rows[(int)index].Selected = true;
                }
            }
        }

        /// <summary>
        /// 振分先リストを取得する
        /// </summary>
        /// <returns>振分先リスト</returns>
        public List<SortInfo> GetSortList()
        {
            // Returns the live list, not a copy, so later edits in this control remain visible to
            // the caller.
            return m_sortInfo;
        }

        /// <summary>
        /// 振分先リストをコントロール上に設定する
        /// （他のリストと関連しているので、編集画面で一時的に保持している振分先リストを
        ///  ユーザコントロール側に渡して表示させる）
        /// </summary>
        /// <param name="value">設定する振分先リスト</param>
        public void SetSortList(List<SortInfo> value)
        {
            // Keeps the caller's list object itself; New, Edit and Delete then change that same
            // list.
            m_sortInfo = value;
            this.RefreshSortInfoList(null);
            // Edit and Delete become available only when the new list has at least one entry.
            ChangeNewEditDeleteAddUndoButtonEnabled();
        }

        /// <summary>
        /// 行を振り分け制御情報の内容で更新
        /// </summary>
        /// <param name="row">更新する行</param>
        /// <param name="info">振り分け制御情報</param>
        private void UpdateRow(DataGridViewRow row, SortInfo info)
        {
            // 振り分け制御名
            row.Cells[0].Value = info.SortName;
            // A protocol value other than these three leaves cells 1 and 2 without a value.
            switch (info.ProtocolType)
            {
                // ローカルフォルダ設定の場合
                case ProtocolType.Local:
                    {
                        row.Cells[1].Value = info.LocalPath;
                        row.Cells[2].Value = rm.GetString("STR107_RET_1");
                    }
                    break;
                // SMBフォルダ設定の場合
                case ProtocolType.SMB:
                    {
                        // For SMB the path column shows a path built from the host name and folder
                        // path.
                        row.Cells[1].Value = StringUtil.GetFolderPath(info.SMBInfo.HostName,
                            info.SMBInfo.FilePath);
                        row.Cells[2].Value = rm.GetString("STR107_RET_2");
                    }
                    break;
                // FTPフォルダ設定の場合
                case ProtocolType.FTP:
                    {
                        // For FTP the path column shows a URI built from host, port and path; the
                        // port is passed as text.
                        row.Cells[1].Value = StringUtil.GetUri(
                        info.FTPInfo.HostName,
                        info.FTPInfo.PortNo.ToString(),
                        info.FTPInfo.FilePath);
                        row.Cells[2].Value = rm.GetString("STR107_RET_3");
                    }
                    break;
            }
        }

        /// <summary>
        /// New,Edit,Delete,ADD,Undoボタンの有効無効を切り替える
        /// </summary>
        private void ChangeNewEditDeleteAddUndoButtonEnabled()
        {
            // 新規ボタン
            btnNew.Enabled = true;
            // 追加ボタン
            btnAdd.Enabled = true;
            // 戻るボタン
            btnUndo.Enabled = true;

            // A null or empty list disables Edit and Delete, since both read an entry by the
            // selected row's index; New, Add and Undo stay enabled in all cases.
            if (this.m_sortInfo != null && this.m_sortInfo.Count > 0)
            {
                // 編集ボタン
                btnEdit.Enabled = true;

                // 削除ボタン
                btnDelete.Enabled = true;
            }
            else
            {
                // 編集ボタン
                btnEdit.Enabled = false;

                // 削除ボタン
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// IDにより振り分け制御情報を選択し、返却する
        /// </summary>
        /// <param name="id">検索ID</param>
        /// <returns>IDを持つ振り分け制御情報</returns>
        private SortInfo SelectSortInfo(string id)
        {
            // Linear search by ID; the first match wins if IDs repeat.
            foreach (SortInfo info in m_sortInfo)
            {
                if (info.ID == id)
                {
                    return info;
                }
            }

            // When no entry has the ID, a new entry carrying only that ID is returned instead of
            // null.
            return new SortInfo() { ID = id };
        }

        /// <summary>
        /// Relies on Parent being set when Load fires, because the group box is sized from it.
        /// </summary>
        private void UserControlSortRegister_Load(object sender, EventArgs e)
        {
            // 一覧再表示
            this.RefreshSortInfoList(null);

            // New,Edit,Delete,ADD,Undoボタンの有効無効を切り替える
            ChangeNewEditDeleteAddUndoButtonEnabled();

            // ユーザーコントロールの表示サイズを
            // 親コントロールの表示サイズに合わせる。
            grbSortInfo.Width = this.Parent.Size.Width - grbSortInfo.Location.X - 12;
            // The margins 12 and 58 keep space to the right and below the group box. For a 800x600
            // parent the box becomes 697x502; the grid is anchored on all sides, so it grows with
            // it.
            grbSortInfo.Height = this.Parent.Size.Height - grbSortInfo.Location.Y - 58;

            // 一覧の幅に合わせて列幅を伸縮する
            int listWidth = lstSortInfo.Width;
            // Column widths are rescaled from the design-time grid width of 530. For a 795-pixel
            // grid: name 147*795/530 = 220, path 240*795/530 = 360, protocol 795-220-360-2 = 213.
            // Integer division rounds down, and the protocol column takes the remainder.
            int linstSortNameColumnWidth = 147 * listWidth / 530;
            int lstPathColumnWPidth = 240 * listWidth / 530;
            this.lscSortName.Width = linstSortNameColumnWidth;
            this.lscPath.Width = lstPathColumnWPidth;
            this.lscProtocolType.Width = listWidth - linstSortNameColumnWidth - lstPathColumnWPidth - 2;
        }

        /// <summary>
        /// 新規ボタン押下時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // 最大数以上の場合は中止
            int maxCount = InternalDataControlSingleton.GetInstance().ApplicationSetting.
                           SetupCommonSetting.MaxSortItems;
            // A null list skips this limit check.
            if (this.m_sortInfo != null && this.m_sortInfo.Count >= maxCount)
            {
                // The message text takes maxCount as its format argument.
                APMessage apMessage = msg.GetMessage("107", 3);
                apMessage.Message = string.Format(apMessage.Message, maxCount);
                MessageControl.OutPutMessage(apMessage);
                return;
            }

            // 振分先設定画面を開く
            frmSort frm = new frmSort(m_sortInfo);
            // The dialog is modal; nothing changes unless it returns OK.
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                m_sortInfo.Add(frm.GetInfo());
                // The new entry is appended, so its row is the last one and gets selected.
                RefreshSortInfoList(m_sortInfo.Count - 1);

                if (UpdateSortInfoEvent != null)
                {
                    UpdateSortInfoEventArgs sortInfoEventArgs = new UpdateSortInfoEventArgs();
                    sortInfoEventArgs.SortInfo = m_sortInfo[m_sortInfo.Count - 1];
                    sortInfoEventArgs.SortInfoList = m_sortInfo;

                    UpdateSortInfoEvent(this, sortInfoEventArgs);
                }

                // New,Edit,Delete,ADD,Undoボタンの有効無効を切り替える
                ChangeNewEditDeleteAddUndoButtonEnabled();
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whatever the result was.
            frm.Dispose();
        }

        /// <summary>
        /// 編集ボタン押下時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // 編集する振分先情報を取得
            int index = lstSortInfo.SelectedRows[0].Index;
            // The old object is kept in info so it can be reported as OriginalSortInfo after the
            // slot is replaced.
            SortInfo info = m_sortInfo[index];

            frmSort frm = new frmSort(info, m_sortInfo);
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // 振分先情報を置き換え
                m_sortInfo[index] = frm.GetInfo();
                // Rebuilds all rows and selects the edited one again.
                RefreshSortInfoList(index);

                if (UpdateSortInfoEvent != null)
                {
                    UpdateSortInfoEventArgs sortInfoEventArgs = new UpdateSortInfoEventArgs();
                    sortInfoEventArgs.OriginalSortInfo = info;
                    sortInfoEventArgs.SortInfo = m_sortInfo[index];
                    sortInfoEventArgs.SortInfoList = m_sortInfo;

                    UpdateSortInfoEvent(this, sortInfoEventArgs);
                }

                // New,Edit,Delete,ADD,Undoボタンの有効無効を切り替える
                ChangeNewEditDeleteAddUndoButtonEnabled();
            }

            frm.Dispose();
        }

        /// <summary>
        /// 削除ボタン押下時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 削除の場合は、確認メッセージ出力を行う。
            if (MessageControl.OutPutMessage(msg.GetMessage("107", 1)) != DialogResult.Yes)
            {
                // Anything but Yes on the confirmation cancels before the host is asked.
                return;
            }

            // Without a CanDeleteSortInfo subscriber nothing is deleted and no message is shown.
            if (CanDeleteSortInfo != null)
            {
                SortInfoDeleteEventArgs sortInfoEventArgs = new SortInfoDeleteEventArgs();
                int index = lstSortInfo.SelectedRows[0].Index;
                SortInfo removeSortInfo = m_sortInfo[index];
                sortInfoEventArgs.SortInfo = removeSortInfo;

                // The host decides whether the entry may go; a false result keeps the list
                // unchanged and shows a refusal message.
                if (CanDeleteSortInfo(this, sortInfoEventArgs))
                {
                    m_sortInfo.RemoveAt(index);
                    // No index is passed after a removal, so the control itself selects no row;
                    // the SelectionChanged handler may then mark the current row.
                    RefreshSortInfoList(null);

                    if (UpdateSortInfoEvent != null)
                    {
                        UpdateSortInfoEventArgs rs = new UpdateSortInfoEventArgs();
                        rs.OriginalSortInfo = removeSortInfo;
                        rs.SortInfoList = m_sortInfo;
                        UpdateSortInfoEvent(this, rs);
                    }

                    // New,Edit,Delete,ADD,Undoボタンの有効無効を切り替える
                    ChangeNewEditDeleteAddUndoButtonEnabled();
                }
                else
                {
                    MessageControl.OutPutMessage(msg.GetMessage("107", 2));
                }
            }
        }

        /// <summary>
        /// 追加ボタン押下時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With no row selected there is no entry to pass on.
            if (lstSortInfo.SelectedRows.Count == 0)
            {
                return;
            }

            if (SortInfoAddEvent != null)
            {
                SortInfoAddEventArgs sortInfoEventArgs = new SortInfoAddEventArgs();
                // The grid's row index is used directly as the list index.
                sortInfoEventArgs.SortInfo = m_sortInfo[lstSortInfo.SelectedRows[0].Index];

                SortInfoAddEvent(this, sortInfoEventArgs);
            }
        }

        /// <summary>
        /// Raised by the Undo button; the control itself changes no data for it.
        /// </summary>
        public event SortInfoUndoEventHandler SortInfoUndoEvent;

        public delegate void SortInfoUndoEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 戻るボタン押下時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (SortInfoUndoEvent != null)
            {
                // Forwards the button's own EventArgs unchanged.
                SortInfoUndoEvent(this, e);
            }
        }

        /// <summary>
        /// 振分先情報一覧での行選択時の処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void lstSortInfo_SelectionChanged(object sender, EventArgs e)
        {
            // 未選択状態の場合は強制的にカレント行を選択した状態にする
            if (lstSortInfo.SelectedRows.Count == 0 && lstSortInfo.CurrentRow != null)
            {
                // Keeps a row marked as selected whenever there is a current row, so the handlers
                // that read SelectedRows[0] find one.
                lstSortInfo.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// 振分先情報一覧での行ダブルクリック処理を行う。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベントハンドラ</param>
        private void lstSortInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダ上のクリックは処理しない
            if (e.RowIndex < 0)
            {
                // Header cells report row index -1.
                return;
            }

            // 編集する振分先情報を取得
            int index = lstSortInfo.SelectedRows[0].Index;
            // Reads the selected row rather than e.RowIndex; with full-row selection the clicked
            // row is the selected one, and the steps below match the Edit button.
            SortInfo info = m_sortInfo[index];

            frmSort frm = new frmSort(info, m_sortInfo);
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // 振分先情報を置き換え
                m_sortInfo[index] = frm.GetInfo();
                // The old entry is still held in info for the update event below.
                RefreshSortInfoList(index);

                if (UpdateSortInfoEvent != null)
                {
                    UpdateSortInfoEventArgs sortInfoEventArgs = new UpdateSortInfoEventArgs();
                    sortInfoEventArgs.OriginalSortInfo = info;
                    sortInfoEventArgs.SortInfo = m_sortInfo[index];
                    sortInfoEventArgs.SortInfoList = m_sortInfo;

                    UpdateSortInfoEvent(this, sortInfoEventArgs);
                }

                // New,Edit,Delete,ADD,Undoボタンの有効無効を切り替える
                ChangeNewEditDeleteAddUndoButtonEnabled();

            }

            // The dialog form is disposed here for the same reason as in btnNew_Click.
            frm.Dispose();
        }
    }
}
