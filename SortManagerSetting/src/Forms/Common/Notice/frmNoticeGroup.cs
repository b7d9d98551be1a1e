/*
 * Edits one notice group in a modal dialog and hands the result back through GetNoticeGroupInfo; a
 * group is a name, a port, popup host entries and mail entries. Both constructors call Init, which
 * loads the captions, reads the item limits from the application settings and builds
 * m_TempNoticeGroupSetting from DeepCopy of m_NoticeGroupSetting. Each add, edit and delete
 * handler changes only that working object and mirrors the change into the list box or the bound
 * grid. btnRgst_Click validates through CheckGroupSetting and, only on success, assigns the
 * working object to m_NoticeGroupSetting; a cancelled dialog therefore returns the object the form
 * started with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Properties;

namespace SortManagerSetting.Forms.Common.Notice
{
    /// <summary>
    /// 通知グループフォーム
    /// </summary>
    public partial class frmNoticeGroup : Form
    {
        //=======================================================================================
        // クラス変数
        //=======================================================================================
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// Static fields such as rm and msg are read once from the singleton when the type is first
        /// used and are shared by every instance of this form; msg supplies the numbered messages
        /// looked up with SCREEN_ID.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        //--- メンバ変数 ---
        /// <summary>通知グループ設定情報</summary>
        private NoticeGroupInfo m_NoticeGroupSetting;

        /// <summary>元の通知グループ設定情報からクローンしたデータ</summary>
        private NoticeGroupInfo m_TempNoticeGroupSetting;

        /// <summary>通知グループにのリスト</summary>
        private List<NoticeGroupInfo> m_NoticeGroupList;

        /// <summary>メール通知先リストバインドソース</summary>
        private BindingSource m_BindingSrc;

        /// <summary>ポップアップ通知先の最大登録件数</summary>
        private int MAX_PC_ITEMS;

        /// <summary>メール通知先の最大登録件数</summary>
        private int MAX_MAIL_ITEMS;

        /// <summary>
        /// Port used for a new group and stored when the port box is blank at registration.
        /// CheckGroupSetting only allows a blank port when no popup entries exist.
        /// </summary>
        private const int PORT_DEF = 9999;
        /// <summary>
        /// Key passed to msg.GetMessage for this screen's messages; it matches the STR39 prefix of
        /// the resource names read in Init.
        /// </summary>
        private const string SCREEN_ID = "39";

        //=======================================================================================
        // コンストラクタ
        //=======================================================================================
        public frmNoticeGroup(List<NoticeGroupInfo> NoticeGroupList)
        {
            InitializeComponent();

            Icon = Resources.start;

            // A new group starts from a fresh NoticeGroupInfo, which Init then copies into the
            // working object that the handlers edit.
            m_NoticeGroupSetting = new NoticeGroupInfo();
            m_NoticeGroupList = NoticeGroupList;

            // Both lists start empty in this mode, so edit and delete stay off until an add
            // succeeds.
            btnPCUpdate.Enabled = false;
            btnPCDelete.Enabled = false;
            btnMailUpdate.Enabled = false;
            btnMailDelete.Enabled = false;

            // Init must run before anything reads m_TempNoticeGroupSetting, because Init creates
            // that object.
            Init();
            // This is set after Init so the new-group form shows the default port rather than an
            // empty box.
            txtPort.Text = PORT_DEF.ToString();
        }
        //-------------------------------------------------------------------
        public frmNoticeGroup(List<NoticeGroupInfo> NoticeGroupList, NoticeGroupInfo GroupInfo)
        {
            InitializeComponent();

            Icon = Resources.start;

            m_NoticeGroupSetting = GroupInfo;
            m_NoticeGroupList = NoticeGroupList;

            // Init creates the working copy first; the control filling below reads only that copy,
            // never GroupInfo directly.
            Init();

            try
            {
                //-----------------
                // 各Controlに値設定
                //-----------------
                txtGroupName.Text = m_TempNoticeGroupSetting.GroupName;
                // The list box is filled in PopupList order, so the list box and PopupList start
                // with the same entries at the same positions.
                txtPort.Text = m_TempNoticeGroupSetting.Port.ToString();
                foreach (string popupString in m_TempNoticeGroupSetting.PopupList)
                {
                    lsbPCNoticeLst.Items.Add(popupString);
                }
                // Edit and delete are only useful with at least one entry, so an existing group
                // without popup entries keeps those buttons disabled.
                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    btnPCUpdate.Enabled = true;
                    btnPCDelete.Enabled = true;
                }
                else
                {
                    btnPCUpdate.Enabled = false;
                    btnPCDelete.Enabled = false;
                }
                // メール通知先コンボボックスの更新
                UpdateMailNoticeList((int?)null);
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// [ポップアップ通知先]-[新規]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPCAdd_Click(object sender, EventArgs e)
        {
            // The limit comes from the settings in Init. Message 5 takes the limit as its {0}
            // argument; for example, a limit of 10 is shown in the text when the eleventh add is
            // tried.
            if (lsbPCNoticeLst.Items.Count >= MAX_PC_ITEMS)
            {
                APMessage fMsg = msg.GetMessage(SCREEN_ID, 5);
                fMsg.Message = String.Format(fMsg.Message, MAX_PC_ITEMS);

                MessageControl.OutPutMessage(fMsg);
                return;
            }

            // The current PopupList goes to the popup dialog along with the request, so the dialog
            // has the existing entries available while the user types a new one.
            frmPopup pform = new frmPopup(m_TempNoticeGroupSetting.PopupList);
            try
            {
                if (pform.ShowDialog() == DialogResult.OK)
                {
                    // The new host goes into the working PopupList and the list box together, so
                    // both stay in the same order.
                    m_TempNoticeGroupSetting.PopupList.Add(pform.GetHostName());
                    lsbPCNoticeLst.Items.Add(pform.GetHostName());
                    lsbPCNoticeLst.SelectedIndex = lsbPCNoticeLst.Items.Count - 1;
                    // Clears any error colour that CheckGroupSetting left on the list box after an
                    // empty-list failure.
                    lsbPCNoticeLst.BackColor = Color.Empty;
                }
                // Recomputed after the dialog closes; if Cancel was chosen the count and the
                // button states stay unchanged.
                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    btnPCUpdate.Enabled = true;
                    btnPCDelete.Enabled = true;
                }
                else
                {
                    btnPCUpdate.Enabled = false;
                    btnPCDelete.Enabled = false;
                }
                // Dispose is skipped when an exception jumps to the catch block, so the dialog is
                // then left to the garbage collector.
                pform.Dispose();
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// [メール通知先]-[新規]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMailAdd_Click(object sender, EventArgs e)
        {

            // AllowUserToAddRows is false in the designer, so Rows.Count equals the number of mail
            // entries with no placeholder row. Message 6 receives the limit as its format
            // argument.
            if (dgvMailNoticeList.Rows.Count >= MAX_MAIL_ITEMS)
            {
                APMessage fMsg = msg.GetMessage(SCREEN_ID, 6);
                fMsg.Message = String.Format(fMsg.Message, MAX_MAIL_ITEMS);

                MessageControl.OutPutMessage(fMsg);
                return;
            }

            // The existing mail list is passed to the mail address dialog together with the
            // request.
            frmMailAddress mform = new frmMailAddress(m_TempNoticeGroupSetting.NoticeMailList);
            try
            {
                if (mform.ShowDialog() == DialogResult.OK)
                {
                    // The entry is appended to the end of the list, so Count - 1 below is the
                    // index of the new row, and UpdateMailNoticeList selects it.
                    m_TempNoticeGroupSetting.NoticeMailList.Add(mform.GetNoticeMailInfo());
                    // The grid is rebound rather than updated in place. A fresh BindingSource
                    // makes the grid show the changed list, including the new last row.
                    UpdateMailNoticeList(m_TempNoticeGroupSetting.NoticeMailList.Count - 1);
                    dgvMailNoticeList.BackgroundColor = SystemColors.Window;
                }
                mform.Dispose();
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// メールアドレス一覧を更新
        /// </summary>
        /// <param name="focusRowNum">フォーカス行</param>
        private void UpdateMailNoticeList(int? focusRowNum)
        {
            // When the list has entries the grid shows them and edit and delete are enabled;
            // otherwise the grid is still rebound so that rows left over from a delete disappear.
            if (m_TempNoticeGroupSetting.NoticeMailList != null
                && m_TempNoticeGroupSetting.NoticeMailList.Count != 0)
            {
                // An empty data member binds the BindingSource to the list itself, so grid row i
                // shows NoticeMailList[i].
                m_BindingSrc = new BindingSource(m_TempNoticeGroupSetting.NoticeMailList, string.Empty);
                dgvMailNoticeList.DataSource = m_BindingSrc;

                if (dgvMailNoticeList.Rows.Count != 0)
                {
                    btnMailUpdate.Enabled = true;
                    btnMailDelete.Enabled = true;
                }
                else
                {
                    btnMailUpdate.Enabled = false;
                    btnMailDelete.Enabled = false;
                }
            }
            else
            {
                // Rebinding the empty list clears the grid; edit and delete are switched off since
                // no row can be selected.
                m_BindingSrc = new BindingSource(m_TempNoticeGroupSetting.NoticeMailList, string.Empty);
                dgvMailNoticeList.DataSource = m_BindingSrc;
                btnMailUpdate.Enabled = false;
                btnMailDelete.Enabled = false;
            }

            //選択行の指定
            if (focusRowNum != null && (int)focusRowNum < dgvMailNoticeList.Rows.Count)
            {
                // Setting CurrentCell moves the selection to that row (FullRowSelect). For
                // example, after an add to a list of three entries, focusRowNum is 3 and row 3
                // becomes current.
                dgvMailNoticeList.CurrentCell = dgvMailNoticeList.Rows[(int)focusRowNum].Cells[0];
            }
            else if(dgvMailNoticeList.Rows.Count != 0)
            {
                // A null or out-of-range request falls back to the first row. The delete handler
                // always asks for row 0, and the edit constructor passes null.
                dgvMailNoticeList.CurrentCell = dgvMailNoticeList.Rows[0].Cells[0];
            }

        }


        /// <summary>
        /// [メール通知先]-[編集]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMailUpdate_Click(object sender, EventArgs e)
        {
            int iSelectNum = 0;

            // With no selected row there is nothing to edit. The grid's SelectionChanged handler
            // re-selects the current row whenever the selection empties, so this case is reached
            // mainly when the grid has no rows.
            if (dgvMailNoticeList.Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return;
            }

            try
            {
                // Row index equals list index, because the grid is bound directly to
                // NoticeMailList and Init makes every column NotSortable. Sorting is therefore
                // impossible, and the two orders cannot drift apart.
                iSelectNum = dgvMailNoticeList.SelectedRows[0].Index;

                frmMailAddress mform = new frmMailAddress(
                    m_TempNoticeGroupSetting.NoticeMailList,
                    m_TempNoticeGroupSetting.NoticeMailList[iSelectNum]);

                if (mform.ShowDialog() == DialogResult.OK)
                {
                    // The edited entry replaces the one at the same position, and the grid is
                    // rebound with that row kept selected.
                    m_TempNoticeGroupSetting.NoticeMailList[iSelectNum] = mform.GetNoticeMailInfo();
                    UpdateMailNoticeList(iSelectNum);
                }
                mform.Dispose();
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// [ポップアップ通知先]-[編集]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPCUpdate_Click(object sender, EventArgs e)
        {
            int iSelectNum = 0;     //元から設定されている通知先IPの位置

            // SelectedIndex is -1 when nothing is selected, which also covers a double click with
            // no selection.
            if (lsbPCNoticeLst.SelectedIndex == -1)
            {
                return;
            }

            try
            {
                // 選択項目の決定
                //※リスト内にIPの重複は発生しない前提
                foreach (string str in m_TempNoticeGroupSetting.PopupList)
                {
                    // The position is found by matching the selected text against PopupList. For
                    // ["a","b","c"] with "b" selected, the loop counts once for "a" and stops,
                    // giving 1.
                    if (lsbPCNoticeLst.Text == str)
                    {
                        break;
                    }
                    iSelectNum++;
                }

                // The popup dialog receives the full list and the entry being edited, found at the
                // index computed above.
                frmPopup pform = new frmPopup(
                    m_TempNoticeGroupSetting.PopupList, m_TempNoticeGroupSetting.PopupList[iSelectNum]);

                if (pform.ShowDialog() == DialogResult.OK)
                {
                    m_TempNoticeGroupSetting.PopupList[iSelectNum] = pform.GetHostName();

                    // The list box item is replaced at its own SelectedIndex and the PopupList
                    // entry at the matched index. With distinct entries in matching order these
                    // are the same position.
                    lsbPCNoticeLst.Items[lsbPCNoticeLst.SelectedIndex] = pform.GetHostName();
                }
                pform.Dispose();
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// [ポップアップ通知先]-[削除]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPCDelete_Click(object sender, EventArgs e)
        {
            int iSelectNum = 0;     //元から設定されている通知先IPの位置

            // The early return also avoids the text search below when no entry is selected.
            if (lsbPCNoticeLst.SelectedIndex == -1)
            {
                return;
            }

            //選択項目の決定
            //※リスト内にIPの重複は発生しない前提
            foreach (string str in m_TempNoticeGroupSetting.PopupList)
            {
                // Same text match as in the edit handler. It must run before the list box item is
                // removed, because lsbPCNoticeLst.Text changes once the selection is gone.
                if (lsbPCNoticeLst.Text == str)
                {
                    break;
                }
                iSelectNum++;
            }

            try
            {
                //選択項目を削除（リスト）
                lsbPCNoticeLst.Items.RemoveAt(lsbPCNoticeLst.SelectedIndex);
                // The list box and PopupList are both shortened by one, keeping their lengths
                // equal.
                m_TempNoticeGroupSetting.PopupList.RemoveAt(iSelectNum);

                //選択項目を決定（リスト）
                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    // After a delete the selection goes back to the first entry rather than a
                    // neighbouring one.
                    lsbPCNoticeLst.SelectedIndex = 0;
                }

                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    btnPCUpdate.Enabled = true;
                    btnPCDelete.Enabled = true;
                }
                else
                {
                    btnPCUpdate.Enabled = false;
                    btnPCDelete.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// [メール通知先]-[削除]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMailDelete_Click(object sender, EventArgs e)
        {
            int iSelectNum = 0;     //元から設定されている通知先メールアドレスの位置

            if (dgvMailNoticeList.Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return;
            }

            // This index is valid in NoticeMailList for the same reason as in the edit handler:
            // the grid is bound directly to the list and cannot be sorted.
            iSelectNum = dgvMailNoticeList.SelectedRows[0].Index;

            // After removing the entry, the grid is rebound and row 0 is selected. When the last
            // entry was removed, UpdateMailNoticeList disables edit and delete.
            try
            {
                // 選択項目を削除（リスト）
                m_TempNoticeGroupSetting.NoticeMailList.RemoveAt(iSelectNum);

                // リストの表示を更新
                UpdateMailNoticeList(0);
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// [登録]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRgst_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckGroupSetting shows its own message and highlights the failing control, so a
                // false result just leaves the dialog open for correction.
                if (CheckGroupSetting())
                {
                    //入力されたグループ名をセット
                    m_TempNoticeGroupSetting.GroupName = txtGroupName.Text;

                    // A blank port passes validation only when there are no popup entries;
                    // PORT_DEF is then stored.
                    if (txtPort.Text.Trim() == "")
                    {
                        m_TempNoticeGroupSetting.Port = PORT_DEF;
                    }
                    else
                    {
                        m_TempNoticeGroupSetting.Port = int.Parse(txtPort.Text);
                    }
                    // PopupList is rebuilt from the list box items, so the saved order is exactly
                    // what the list box shows.
                    m_TempNoticeGroupSetting.PopupList = new List<string>();
                    for (int i = 0; i < lsbPCNoticeLst.Items.Count; i++)
                    {
                        m_TempNoticeGroupSetting.PopupList.Add(lsbPCNoticeLst.Items[i].ToString());
                    }

                    // This is the one place the result changes. GetNoticeGroupInfo returns the
                    // working object after this, and the form's starting object before it.
                    m_NoticeGroupSetting = m_TempNoticeGroupSetting;
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// [キャンセル]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // m_NoticeGroupSetting is left as it was, so the caller sees the starting object or
            // ignores the result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// [ポップアップ通知先]-[項目のダブルクリック]イベント。
        /// </summary>
        private void lsbPCNoticeLst_DoubleClick(object sender, EventArgs e)
        {
            // The edit runs only when the point under the mouse is the selected item.
            // IndexFromPoint gives -1 over empty space, and btnPCUpdate_Click returns at once when
            // nothing is selected.
            try
            {
                //リストコントロール内の場合
                if (lsbPCNoticeLst.IndexFromPoint(lsbPCNoticeLst.PointToClient(MousePosition)) == lsbPCNoticeLst.SelectedIndex)
                {
                    //「編集」ボタンを実行する
                    btnPCUpdate.PerformClick();
                }
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
        }

        /// <summary>
        /// [メール通知先]一覧の選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMailNoticeList_SelectionChanged(object sender, EventArgs e)
        {
            //値が無い状態はフォーカスを当てる
            if (dgvMailNoticeList.SelectedRows.Count == 0 &&
                dgvMailNoticeList.CurrentRow != null)
            {
                //フォーカスが現在の行に存在しなくなった時は、現在の行を選択
                dgvMailNoticeList.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// [メール通知先]-[項目のダブルクリック]イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMailNoticeList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //ヘッダー部分以外の場合
            if (e.RowIndex > -1)
            {
                // RowIndex is -1 for the header. The loop compares the clicked row with the
                // selected rows; MultiSelect is false, so at most one row matches.
                for (int i = 0; i < dgvMailNoticeList.SelectedRows.Count; i++)
                {
                    //選択行の場合
                    if (dgvMailNoticeList.SelectedRows[i].Index == e.RowIndex)
                    {

                        // PerformClick runs the same edit path as the button, using the selected
                        // row's index.
                        btnMailUpdate.PerformClick();
                    }
                }
            }
        }

        //-------------------------------------------------------------------
        //=======================================================================================
        // メソッド
        //=======================================================================================
        private void Init()
        {
            //フォーム
            this.Text = rm.GetString("STR39_FRM_1");

            //グループボックス
            grbPopupNotice.Text = rm.GetString("STR39_GRB_1");
            // Every caption comes from the resource manager under STR39 keys and replaces the
            // placeholder text set by the designer.
            grbMailNotice.Text = rm.GetString("STR39_GRB_2");

            //ラベル
            lblGroupName.Text = rm.GetString("STR39_LBL_1");
            // The port label sits left of txtPort inside the popup group box.
            lblPort.Text = rm.GetString("STR39_LBL_2");


            //ボタン
            btnPCAdd.Text = rm.GetString("STR39_BTN_1");
            // Edit and delete captions are set even while those buttons are disabled by the
            // constructor.
            btnPCUpdate.Text = rm.GetString("STR39_BTN_2");
            btnPCDelete.Text = rm.GetString("STR39_BTN_3");

            // The mail buttons have their own keys, separate from the popup buttons.
            btnMailAdd.Text = rm.GetString("STR39_BTN_4");
            btnMailUpdate.Text = rm.GetString("STR39_BTN_5");
            btnMailDelete.Text = rm.GetString("STR39_BTN_6");

            // Register and cancel close the dialog with OK and Cancel results respectively.
            btnRgst.Text = rm.GetString("STR39_BTN_7");
            btnCancel.Text = rm.GetString("STR39_BTN_8");

            //最大登録件数のセット
            MAX_PC_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxPopupItems;
            // The limits are read again on each open of the form, so a changed setting takes
            // effect the next time the dialog is shown.
            MAX_MAIL_ITEMS = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMailItems;


            //元の通知グループ設定情報からクローンを作成
            m_TempNoticeGroupSetting =
                (NoticeGroupInfo)InternalDataControlSingleton.GetInstance().DeepCopy(m_NoticeGroupSetting);


            // メールアドレスのリストをBindingSourceにセット
            dgvMailNoticeList.DataSource = m_TempNoticeGroupSetting.NoticeMailList;
            // Binding the list creates columns from its element type's properties. The MailAddress
            // and IsAttachment columns are looked up by those names to set headers and widths.
            dgvMailNoticeList.Columns["MailAddress"].HeaderText = rm.GetString("STR39_LSC_1");
            dgvMailNoticeList.Columns["IsAttachment"].HeaderText = rm.GetString("STR39_LSC_2");

            // Sorting is disabled on every column, so grid row indexes always match NoticeMailList
            // indexes, which the mail edit and delete handlers rely on.
            foreach (var column in dgvMailNoticeList.Columns)
            {
                ((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // In the Fill mode set by the designer, the weights 100 and 40 split the free width
            // about 5:2 between address and attachment columns.
            dgvMailNoticeList.Columns["MailAddress"].MinimumWidth = 50;
            dgvMailNoticeList.Columns["MailAddress"].FillWeight = 100;
            dgvMailNoticeList.Columns["IsAttachment"].MinimumWidth = 30;
            dgvMailNoticeList.Columns["IsAttachment"].FillWeight = 40;
        }

        /// <summary>
        ///  入力内容チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckGroupSetting()
        {
            //単項目エラーを一度クリア
            txtGroupName.BackColor = Color.Empty;
            // Error colours from an earlier failed attempt are reset first, so only the control
            // that fails this time is highlighted.
            txtPort.BackColor = Color.Empty;
            lsbPCNoticeLst.BackColor = Color.Empty;
            dgvMailNoticeList.BackgroundColor = SystemColors.Window;

            try
            {
                //[通知グループ名称]必須チェック
                if (txtGroupName.Text.Trim() == "")
                {
                    // Checks run in a fixed order: name, port, at least one target, duplicate
                    // name. The first failure shows its message and returns, so only one error
                    // appears per click.
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                    txtGroupName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtGroupName.Focus();
                    return false;
                }

                // A port is required only when popup entries exist, so a mail-only group can be
                // saved with a blank port.
                if (lsbPCNoticeLst.Items.Count > 0)
                {
                    //[ポート]必須チェック
                    if (txtPort.Text.Trim() == "")
                    {
                        // Message 3 is used for a blank port and message 7 for a port below 1. The
                        // upper bound 65535 comes from txtPort's MaxValue, set in the designer.
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));
                        txtPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        txtPort.Focus();
                        return false;
                    }
                    //[ポート]1～65535であること
                    if (int.Parse(txtPort.Text) < 1)
                    {
                        // For example, a port of 0 stops here, while 1 passes.
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 7));
                        txtPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        txtPort.Focus();
                        return false;
                    }
                }

                /// [ポップアップ通知先][メール通知先]未入力チェック
                if (lsbPCNoticeLst.Items.Count == 0
                    && dgvMailNoticeList.Rows.Count == 0)
                {
                    // Both lists are highlighted, because adding an entry to either one clears
                    // this error.
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 4));
                    lsbPCNoticeLst.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    dgvMailNoticeList.BackgroundColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return false;
                }

                //新規登録の場合テーブル内の同一グループ名をチェック
                //編集の場合はグループ名が変更された時のみチェック
                if (m_TempNoticeGroupSetting.GroupName != txtGroupName.Text.ToString() 
                    && !CheckGroupName(txtGroupName.Text.ToString()))
                {
                    // The duplicate search runs only when the typed name differs from the working
                    // copy's name, so saving an existing group under its own name does not match
                    // itself.
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                    txtGroupName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtGroupName.Focus();
                    return false;
                }
            }
            catch (Exception Ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    Ex.StackTrace + "\r\n[メッセージ]" + Ex.Message);
            }
            // Reaching this line means every check above passed.
            return true;
        }

        /// <summary>
        /// グループ名の多重登録チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckGroupName(string name)
        {
            // With an empty group list, no name can clash and the method returns true.
            bool bRet = true;
            foreach (NoticeGroupInfo info in m_NoticeGroupList)
            {
                // Exact, case-sensitive string equality: "Group" and "group" count as different
                // names.
                if (info.GroupName == name)
                {
                    bRet = false;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 設定されたデータの取得
        /// </summary>
        /// <returns></returns>
        public NoticeGroupInfo GetNoticeGroupInfo()
        {
            // Returns the committed object: after a successful register it is the edited working
            // copy, otherwise the object the form started with.
            return m_NoticeGroupSetting;
        }


    }
}
