/*
 * Shows a list of MFPInfo entries in a read-only, single-selection grid, with one row per entry in
 * list order, so a row index is also a list index. SetMFPInfoList replaces the list and rebuilds
 * the rows through RefreshMFPList, AddMFPInfo and UpdateRow. UpdateRow fills in the icons, name,
 * address, color, model and fax IDs, partly by looking up the device in the panel settings and the
 * model spec store. Type must be set before Load, because Load hides columns and splits their
 * widths by type. Selection changes raise MfpSelectEvent, and while m_isUpdateSortSettings is set
 * the user is asked first and can be sent back to the row stored by SaveSelectedRowInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using SortManagerSetting.Control;
using SortManagerSetting.Definition;

using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.MFPSpec;


namespace SortManagerSetting.UserControls.List
{
    /// <summary>
    /// Event data for MfpSelectEvent; Info is left null when RefreshMFPList reports an empty list.
    /// </summary>
    public class MfpEventArgs : EventArgs
    {
        public MFPInfo Info;
    }

    public partial class UserControlMFPList : UserControl
    {
        // MsgDataAccess
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        // リソースマネージャ
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        // グリッドタイプ
        private EnumCheckFolderType m_type;
        /// <summary>
        /// Read only in UserControlMFPList_Load, so changing it after Load does not change the
        /// columns.
        /// </summary>
        public EnumCheckFolderType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        /// <summary>
        /// Backing list in row order; GetMFPInfoList returns this same list object and
        /// SetMFPInfoList swaps the reference.
        /// </summary>
        private List<MFPInfo> m_MFPInfoList = new List<MFPInfo>();

        // 選択アイテム変更イベント
        public event MfpSelectEventHandler MfpSelectEvent;
        public delegate void MfpSelectEventHandler(object sender, MfpEventArgs e);

        /// <summary>
        /// 編集画面を表示したときにTrueとなっていたか
        /// </summary>
        private bool m_isUpdateSortSettings;

        /// <summary>
        /// 選択中の行番号
        /// </summary>
        private int? m_selectedRowIndex;

        /// <summary>
        /// The designer leaves every header empty until InitStrings is called.
        /// </summary>
        public UserControlMFPList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文字列の設定
        /// </summary>
        public void InitStrings()
        {
            // Texts come from the shared resource manager; the two image columns keep their empty
            // headers.
            this.grbMFP.Text = rm.GetString("STR101_GRB_1");
            this.lscMFP.HeaderText = rm.GetString("STR101_LSC_1");
            this.lscAddress.HeaderText = rm.GetString("STR101_LSC_2");
            this.lscColor.HeaderText = rm.GetString("STR101_LSC_3");
            this.lscType.HeaderText = rm.GetString("STR101_LSC_4");
            this.lscFaxID1.HeaderText = rm.GetString("STR101_LSC_5");
            this.lscFaxID2.HeaderText = rm.GetString("STR101_LSC_6");
        }

        /// <summary>
        /// Needs Parent to be set when Load fires; any Type other than the four handled keeps all
        /// columns at their designer widths.
        /// </summary>
        private void UserControlMFPList_Load(object sender, EventArgs e)
        {
            //サイズ変更
            this.grbMFP.Width = this.Parent.Size.Width - 12;
            // The group box fills the parent, less a 12-pixel margin in each direction.
            this.grbMFP.Height = this.Parent.Size.Height - 12;

            // Width shared among the visible columns, two pixels less than the grid.
            int width = this.lstMFP.Width - 2;

            if (m_type == EnumCheckFolderType.eLightColor)
            {
                this.lscFaxFunction.Visible = false;
                this.lscType.Visible = false;
                this.lscFaxID1.Visible = false;
                this.lscFaxID2.Visible = false;
                // Splits the width left after the one 20-pixel icon column in the 105:90 ratio of
                // the designer widths for name and address; e.g. width 234 gives w = 105*214/195 =
                // 115 and address 234-20-115 = 99.
                int w = 105 * (width - 20) / 195;
                this.lscMFP.Width = w;
                this.lscAddress.Width = width - 20 - w;
                // Color sizes to its content instead of taking a share of the split.
                this.lscColor.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            else if (m_type == EnumCheckFolderType.eAppliInstall)
            {
                this.lscAPRegistration.Visible = false;
                this.lscFaxFunction.Visible = false;
                this.lscColor.Visible = false;
                this.lscFaxID1.Visible = false;
                this.lscFaxID2.Visible = false;
                // No icon column is visible here, so the full width is split 125:90; e.g. width
                // 234 gives w = 29250/215 = 136 and address 98.
                int w = 125 * width / 215;
                this.lscMFP.Width = w;
                this.lscAddress.Width = width - w;
                this.lscType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            else if (m_type == EnumCheckFolderType.eExternalServer)
            {
                this.lscAPRegistration.Visible = false;
                this.lscColor.Visible = false;
                this.lscFaxID1.Visible = false;
                this.lscFaxID2.Visible = false;
                // Same split as the light-color layout, but the 20-pixel column kept here is the
                // fax icon, not the registration icon.
                int w = 105 * (width - 20) / 195;
                this.lscMFP.Width = w;
                this.lscAddress.Width = width - 20 - w;
                this.lscType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            else if (m_type == EnumCheckFolderType.eFax2Mail)
            {
                this.lscAPRegistration.Visible = false;
                this.lscColor.Visible = false;
                // The fax ID columns stay visible in this layout and size to their content
                // alongside the type column.
                int w = 105 * (width - 20) / 195;
                this.lscMFP.Width = w;
                this.lscAddress.Width = width - 20 - w;
                this.lscType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.lscFaxID1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.lscFaxID2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
        }

        /// <summary>
        /// MFPリスト再描画
        /// </summary>
        public void RefreshMFPList()
        {
            // Pixel scroll offset from before the rebuild, used to scroll back near the same place
            // afterwards.
            int scroll = this.lstMFP.VerticalScrollingOffset;
            // Starts at 1 so the division below never divides by zero when no row exists.
            int rowheight = 1;

            this.lstMFP.Rows.Clear();
            foreach (MFPInfo info in m_MFPInfoList)
            {
                this.AddMFPInfo(info);
            }
            // An empty list produces no selection with data, so listeners are told explicitly,
            // with a null sender and a null Info.
            if (m_MFPInfoList.Count == 0 && MfpSelectEvent != null)
            {
                MfpSelectEvent(null, new MfpEventArgs());
            }
            if (lstMFP.Rows.Count > 0) 
            {
                // The first row's height converts the pixel offset to a row index; e.g. offset 63
                // with 21-pixel rows scrolls to row 3.
                rowheight = lstMFP.Rows[0].Height;
            }
            // Setting the first displayed row can throw, for example when the computed index is
            // past the new last row; any exception is ignored and the scroll is skipped.
            try
			{
                if (scroll > 0)
                { 
                    this.lstMFP.FirstDisplayedScrollingRowIndex = scroll / rowheight;
                }
            }
            catch
            {
            }

            // Records the selection the rebuild ends with, which the selection handler restores if
            // the user cancels a change.
            this.SaveSelectedRowInfo();
        }

        /// <summary>
        /// MFP情報を追加
        /// </summary>
        /// <param name="info"></param>
        public void AddMFPInfo(MFPInfo info)
        {
            // Add a new row.
            DataGridViewRow row = new DataGridViewRow();

            // One cell per designer column in the same order, two image cells then six text cells,
            // which UpdateRow fills by index 0 to 7.
            row.Cells.Add(new DataGridViewImageCell());
            row.Cells.Add(new DataGridViewImageCell());
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells.Add(new DataGridViewTextBoxCell());

            // Only the grid gets the row; m_MFPInfoList is untouched, so rows and list stay
            // aligned only if the caller adds the same entry to the list.
            this.UpdateRow(row, info);
            this.lstMFP.Rows.Add(row);
        }

        /// <summary>
        /// MFPInfoリスト取得処理
        /// </summary>
        /// <returns></returns>
        public List<MFPInfo> GetMFPInfoList()
        {
            return this.m_MFPInfoList;
        }

        /// <summary>
        /// MFPInfoリスト設定処理
        /// </summary>
        /// <param name="value"></param>
        public void SetMFPInfoList(List<MFPInfo> value)
        {
            // Keeps the caller's list itself, so later edits to it appear only after another
            // RefreshMFPList.
            this.m_MFPInfoList = value;
            this.RefreshMFPList();
        }

        /// <summary>
        /// MFP選択イベント実行
        /// </summary>
        public void RaiseSelectedEvent()
        {
            // Callers must ensure a row is selected; its row index is used directly as the list
            // index.
            if (MfpSelectEvent != null)
            {
                MfpEventArgs e = new MfpEventArgs();
                e.Info = this.m_MFPInfoList[this.lstMFP.SelectedRows[0].Index];
                this.MfpSelectEvent(this, e);
            }
        }

        /// <summary>
        /// 選択されているMFP情報の取得
        /// </summary>
        /// <returns></returns>
        public MFPInfo GetSelectedMFPInfo()
        {
            // Returns null when nothing is selected or when the selected row has no list entry.
            if (this.lstMFP.SelectedRows.Count > 0)
            {
                int index = this.lstMFP.SelectedRows[0].Index;

                if (this.m_MFPInfoList.Count > index)
                {
                    return this.m_MFPInfoList[index];
                }
            }
            return null;
        }

        /// <summary>
        /// ソート設定を更新するかどうかを設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetUpdateSortSettings(bool value)
        {
            // When true, the selection handler asks for confirmation before letting the selection
            // move.
            this.m_isUpdateSortSettings = value;
        }

        /// <summary>
        /// ソート設定を更新するかどうかを取得する。
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateSortSettings()
        {
            return this.m_isUpdateSortSettings;
        }

        /// <summary>
        /// MFP選択イベントへの登録を行う。
        /// </summary>
        /// <param name="isEnabled">trueの場合は登録する。falseの場合は登録を解除する。</param>
        public void SetMFPSelectionChangedEventHandlerEnabled(bool isEnabled)
        {
            // Lets callers change the selection in code without raising MfpSelectEvent or the
            // prompt. Calls must be paired, because adding twice attaches the handler twice and it
            // then runs twice per change.
            if (isEnabled)
            {
                this.lstMFP.SelectionChanged += lstMFPRegistration_SelectionChanged;
            }
            else
            {
                this.lstMFP.SelectionChanged -= lstMFPRegistration_SelectionChanged;
            }
        }

        /// <summary>
        /// 現在選択している行番号を保存する。
        /// </summary>
        public void SaveSelectedRowInfo()
        {
            // With MultiSelect off there is at most one selected row; null means none.
            if (this.lstMFP.SelectedRows.Count > 0)
            {
                this.m_selectedRowIndex = this.lstMFP.SelectedRows[0].Index;
            }
            else
            {
                this.m_selectedRowIndex = null;
            }
        }

        /// <summary>
        /// 行表示を更新する。
        /// </summary>
        private void UpdateRow(DataGridViewRow row, MFPInfo info)
        {
            // APインストール有り無し
            if (info.RegistrationState == (int)EnumAPInstallState.eOn)
            {
                // ON
                row.Cells[0].Value = Properties.Resources._27_Application_ON;
            }
            else
            {
                // OFF
                row.Cells[0].Value = Properties.Resources._26_Application_OFF;
            }

            // デフォルトはアイコン表示しない
            row.Cells[1].Value = Properties.Resources._43_brank_20x20;

            // MFPの設定情報を取得
            MFPInfo mfp = null;
            // Finds the panel-settings entry with the same DeviceID; the first match wins, and mfp
            // stays null if none matches.
            foreach (MFPInfo pa in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting.MFPList)
            {
                if (pa.DeviceID == info.DeviceID)
                {
                    mfp = pa;
                    break;
                }
            }

            // Fax送信機能
            if (info.FAXTransferSetting != null)
            {
                // The fax icon needs a transfer setting on both this entry and its panel-settings
                // counterpart; otherwise the blank icon set above stays.
                if (mfp != null && mfp.FAXTransferSetting != null)
                {
                    // Faxアイコン
                    row.Cells[1].Value = Properties.Resources._29_MFP_Fax;
                }
            }
            else if (mfp != null)
            {
                // MFPにFAX受信機能がインストールされているか
                BOXInfo box = null;
                // Box number 0 of the panel-settings entry; box stays null if that entry has no
                // such box.
                foreach (BOXInfo info2 in mfp.BOXList)
                {
                    if (info2.BOXNo == 0)
                    {
                        box = info2;
                        break;
                    }
                }

                // The TSI icon needs box 0 in this entry with BOXUsed eValid and box 0 in the
                // panel entry also eValid; any other case breaks out and leaves the blank icon.
                // This branch runs only without a transfer setting, so a row never gets both
                // icons.
                foreach (BOXInfo info2 in info.BOXList)
                {
                    if (info2.BOXNo == 0)
                    {

                        // MFPの設定の時にFAXがアンインストールされているか判定
                        if (info2.BOXUsed == (int)EnumBOXUsed.eInvalid)
                        {
                            break;
                        }

                        // FAXアンインストール↓
                        if (info2.BOXUsed != (int)EnumBOXUsed.eValid)
                        {
                            break;
                        }

                        // FAXアンインストール↑

                        if (box == null || box.BOXUsed != (int)EnumBOXUsed.eValid)
                        {
                            break;
                        }

                        // TSIアイコン
                        row.Cells[1].Value = Properties.Resources._28_MFP_TSI;
                        break;
                    }
                }
            }

            // MFP名
            row.Cells[2].Value = info.MFPName;

            // IPアドレス
            row.Cells[3].Value = info.IPAddress;

            // 機種Color/モノクロ
            if (info.ColorType == (int)EnumMFPColorType.MonoColor)
            {
                row.Cells[4].Value = rm.GetString("STR101_RET_1");
                row.Cells[4].Style.BackColor = Color.Empty;
            }
            else if (info.ColorType == (int)EnumMFPColorType.Color)
            {
                row.Cells[4].Value = rm.GetString("STR101_RET_2");
                row.Cells[4].Style.BackColor = Color.Empty;
            }
            else
            {
                // An unknown color type leaves the text unset and marks the cell with the
                // incomplete background.
                row.Cells[4].Style.BackColor = ConstDefinitions.BACKCOLOR_MFP_INCOMPLETE;
            }
            

            // MFP機種
            MFPSpecInfo spec = InternalDataControlSingleton.GetInstance().MFPSpecDataAccess.GetMFPSpecInfo(info.MFPSpecKey);
            // Looked up by MFPSpecKey; a missing spec leaves the model name empty and uses the
            // incomplete background.
            if (spec != null)
            {
                row.Cells[5].Value = spec.SelectName;
                row.Cells[5].Style.BackColor = Color.Empty;
            }
            else
            {
                row.Cells[5].Style.BackColor = ConstDefinitions.BACKCOLOR_MFP_INCOMPLETE;
            }

            // FAX受信先Fax1
            if (info.FAXReceiverList.Count > 0)
            {
                // The first receiver fills column 6 and the second column 7; any further receivers
                // are not shown.
                row.Cells[6].Value = info.FAXReceiverList[0].FAXID;
                if (info.FAXReceiverList.Count > 1)
                {// Fax2有り
                    row.Cells[7].Value = info.FAXReceiverList[1].FAXID;
                }
            }
        }

        /// <summary>
        /// MFP選択が変更された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstMFPRegistration_SelectionChanged(object sender, EventArgs e)
        {           
            // Mono's grid clears its rows while the wizard is disposed: no selection to report then.
            if (this.Disposing) return;
            // With unsaved sort settings the user confirms first. Answering No reselects the saved
            // row, and the handler is detached around that change so the restore does not re-enter
            // this method.
            if (this.m_isUpdateSortSettings)
            {
                // ソート情報が変更されています。
                // 保存せずに終了してよろしいですか?
                if (MessageControl.OutPutMessage(msg.GetMessage("101", 1)) == DialogResult.No)
                {
                    // キャンセル
                    this.lstMFP.SelectionChanged -= lstMFPRegistration_SelectionChanged;
                    // Relies on m_selectedRowIndex holding a value, which SaveSelectedRowInfo sets
                    // after each refresh and each handled change.
                    this.lstMFP.Rows[this.m_selectedRowIndex.Value].Selected = true;
                    this.lstMFP.SelectionChanged += lstMFPRegistration_SelectionChanged;

                    return;
                }
                else
                {
                    // 処理継続
                    this.m_isUpdateSortSettings = false;
                }

            }
            // A current row with nothing selected is reselected here; that selection raises
            // SelectionChanged again, and the nested call does the reporting.
            if ((this.lstMFP.CurrentRow != null) && (this.lstMFP.SelectedRows.Count == 0))
            {
                this.lstMFP.CurrentRow.Selected = true;
            }
            else if (this.lstMFP.Rows.Count > 0)
            {
                if (this.lstMFP.SelectedRows.Count > 0)
                {
                    // A selected row without a list entry is not reported.
                    if (this.m_MFPInfoList.Count > this.lstMFP.SelectedRows[0].Index)
                    {
                        MfpEventArgs eve = new MfpEventArgs();

                        eve.Info = this.m_MFPInfoList[this.lstMFP.SelectedRows[0].Index];

                        if (MfpSelectEvent != null)
                        {

                            MfpSelectEvent(this, eve);
                        }
                    }
                }
            }

            // Saved after every handled change, so a later cancelled change can return to this
            // row.
            this.SaveSelectedRowInfo();
        }
    }
}
