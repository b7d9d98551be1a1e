/*
 * Lets the user maintain a list of FAX sender entries in a grid, either from the main screen,
 * where the changes are saved, or from a box detail screen, where one entry is picked and
 * returned. Both constructors store the lists they are given and call Initialize, which sets
 * captions, shows Save or Select by display mode, and fills the grid through UpdateAddressBook.
 * New, edit, delete, all-delete and CSV import change m_FAXSenderInfoList, and the deletes also
 * change m_FAXTransferSortList, directly in the passed-in lists. Each of these actions then calls
 * UpdateAddressBook, which rebuilds the grid and refocuses a row by the sender ID kept in the
 * hidden fifth column. Save hands both lists to the shared data control singleton and writes them
 * to a temporary folder, and the public getters expose the lists, the selected entry and the
 * update flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Properties;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Address
{
    /// <summary>
    /// fax送信元アドレス帳のフォームクラス
    /// </summary>
    public partial class frmAddressBook : Form
    {
        /// <summary>
        /// リソース
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// メッセージ
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        #region メンバ

        /// <summary>
        /// リストを入れておくところ
        /// </summary>
        private List<FAXSenderInfo> m_FAXSenderInfoList;

        /// <summary>
        /// リストを入れておくところ
        /// </summary>
        private List<FAXTransferSortInfo> m_FAXTransferSortList;

        /// <summary>
        /// List of MFP information.
        /// </summary>
        private List<MFPInfo> m_MFPInfoList;

        /// <summary>
        /// MFPInfo
        /// </summary>
        private MFPInfo m_SelectedMFPInfo;

        /// <summary>
        /// BOXInfo
        /// </summary>
        private BOXInfo m_SelectedBoxInfo;

        /// <summary>
        /// 表示種別
        /// </summary>
        private EnumAddressBookDisplayType displayType;

        /// <summary>
        /// 取り込みデータの列数
        /// </summary>
        private const int DATA_NUM = 4;

        /// <summary>
        /// ID作るときの添字につける
        /// </summary>
        private int DUPLICATE_NUM;

        /// <summary>
        /// 更新有無
        /// </summary>
        private bool m_IsUpdate;

        /// <summary>
        /// 登録可能件数最大値
        /// </summary>
        private const int MAX_REGIST_NUM = 2001;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// メインからのコンストラクタ
        /// </summary>
        /// <param name="list">Faxのリスト</param>
        public frmAddressBook(List<FAXSenderInfo> list, List<FAXTransferSortInfo> faxTransferSortList)
        {
            InitializeComponent();

            // Main mode shows Save and hides Select; the MFP list, selected MFP and selected box
            // fields stay null in this mode.
            this.displayType = EnumAddressBookDisplayType.Main;

            this.m_FAXSenderInfoList = list;

            // The lists are held by reference, not copied, so deletes and edits in this form
            // change the caller's list objects directly.
            this.m_FAXTransferSortList = faxTransferSortList;

            // Initialize runs last because it reads displayType and fills the grid from the list
            // stored just above.
            Initialize();
        }

        /// <summary>
        /// BOX詳細からのコンストラクタ
        /// </summary>
        /// <param name="list">アドレスリスト情報</param>
        /// <param name="faxTransferSortList">FAX転送仕分けリスト</param>
        /// <param name="mfpInfoList">MFPInfo</param>
        /// <param name="selectedMFPInfo">選択中のMFP</param>
        /// <param name="selectedBoxInfo">選択中のBOX</param>
        public frmAddressBook(List<FAXSenderInfo> list, List<FAXTransferSortInfo> faxTransferSortList, List<MFPInfo> mfpInfoList, MFPInfo selectedMFPInfo, BOXInfo selectedBoxInfo)
        {
            InitializeComponent();

            // BoxDetail mode shows Select instead of Save and checks sender usage against the MFP
            // list passed to this constructor.
            this.displayType = EnumAddressBookDisplayType.BoxDetail;

            this.m_FAXSenderInfoList = list;

            this.m_FAXTransferSortList = faxTransferSortList;

            this.m_MFPInfoList = mfpInfoList;

            this.m_SelectedMFPInfo = selectedMFPInfo;

            // The box's current FAXSenderID lets btnSelect_Click allow choosing the sender this
            // box already uses.
            this.m_SelectedBoxInfo = selectedBoxInfo;

            Initialize();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            //フォームのアイコン
            Icon = Resources.start;

            //文字列の置き換え
            InitStrings();

            // Save and Select sit at the same location on the form, so exactly one of them is made
            // visible per mode.
            if (displayType == EnumAddressBookDisplayType.Main)
            {
                this.btnSave.Visible = true;
                this.btnSelect.Visible = false;
            }
            else if (displayType == EnumAddressBookDisplayType.BoxDetail)
            {
                this.btnSave.Visible = false;
                this.btnSelect.Visible = true;
            }

            // A null focus makes the first row current after the initial fill.
            UpdateAddressBook(null);
        }

        /// <summary>
        /// ボタンなどの文字列を入れ替える
        /// </summary>
        private void InitStrings()
        {
            // Captions come from the shared resource manager and replace the designer text; the
            // hidden sender ID column keeps its designer header.
            Text = rm.GetString("STR18_FRM_1");
            btnNew.Text = rm.GetString("STR18_BTN_1");
            btnEdit.Text = rm.GetString("STR18_BTN_2");
            btnDelete.Text = rm.GetString("STR18_BTN_3");
            btnImport.Text = rm.GetString("STR18_BTN_4");
            btnExport.Text = rm.GetString("STR18_BTN_5");
            btnSave.Text = rm.GetString("STR18_BTN_6");
            btnCancel.Text = rm.GetString("STR18_BTN_7");
            btnSelect.Text = rm.GetString("STR18_BTN_8");
            btnAllDelete.Text = rm.GetString("STR18_BTN_9");

            lscFaxID.HeaderText = rm.GetString("STR18_LSC_1");
            lscCompanyName.HeaderText = rm.GetString("STR18_LSC_2");
            lscSectionName.HeaderText = rm.GetString("STR18_LSC_3");
            lscEmployeeName.HeaderText = rm.GetString("STR18_LSC_4");

            importDialog.Title = rm.GetString("STR200_DLG_1");
            // Both file dialogs share one filter string.
            importDialog.Filter = rm.GetString("STR200_DLG_4");
            exportDialog.Title = rm.GetString("STR200_DLG_3");
            exportDialog.Filter = rm.GetString("STR200_DLG_4");
        }

        /// <summary>
        /// アドレス帳更新
        /// </summary>
        /// <param name="focusRowNum">フォーカスする行</param>
        private void UpdateAddressBook(int? focusRowNum)
        {
            // With no entries the grid is emptied and every button that needs a selected row is
            // disabled. This early return also covers the -1 focus value from btnImport_Click,
            // because that value is only passed when the list is empty.
            if (m_FAXSenderInfoList == null || m_FAXSenderInfoList.Count == 0)
            {
                dgvAddress.Rows.Clear();
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnSelect.Enabled = false;
                btnAllDelete.Enabled = false;

                return;
            }

            // The current sort column and direction are captured so the rebuilt rows can be sorted
            // the same way; when no column is sorted, SortedColumn is null and the direction is
            // not used.
            DataGridViewColumn columnBackup = dgvAddress.SortedColumn;
            ListSortDirection directionBackup = ListSortDirection.Ascending;
            if (dgvAddress.SortOrder == SortOrder.Ascending)
            {
                directionBackup = ListSortDirection.Ascending;
            }
            else
            {
                directionBackup = ListSortDirection.Descending;
            }

            // The sender ID of the row to refocus is read from the hidden fifth cell before the
            // rows are cleared, because row indexes change through the rebuild and re-sort while
            // IDs do not.
            string faxSenderID = string.Empty;
            // An index at or past the old row count leaves the ID empty; for example, index 3 with
            // only 3 rows.
            if (focusRowNum != null && dgvAddress.Rows.Count > focusRowNum)
            {
                faxSenderID = dgvAddress.Rows[(int)focusRowNum].Cells[4].Value.ToString();
            }

            dgvAddress.Rows.Clear();

            int banum = 0;

            // Entries with the FAX_DEFAULT sender ID stay in the list but are never shown; banum
            // counts only the rows added, so it is always the index of the next new row.
            foreach (FAXSenderInfo faxSenderInfo in m_FAXSenderInfoList)
            {
                if (faxSenderInfo.FAXSenderID != "FAX_DEFAULT")
                {
                    dgvAddress.Rows.Add();
                    dgvAddress.Rows[banum].Cells[0].Value = faxSenderInfo.FAXID;
                    dgvAddress.Rows[banum].Cells[1].Value = faxSenderInfo.CompanyName;
                    dgvAddress.Rows[banum].Cells[2].Value = faxSenderInfo.SectionName;
                    dgvAddress.Rows[banum].Cells[3].Value = faxSenderInfo.EmployeeName;
                    dgvAddress.Rows[banum].Cells[4].Value = faxSenderInfo.FAXSenderID;

                    banum++;
                }
            }

            // With no ID taken from the old grid, the last row added becomes the target, so an
            // entry just appended to the list is focused when the passed index lies past the old
            // rows.
            if (string.IsNullOrEmpty(faxSenderID) && banum > 0)
            {
                faxSenderID = dgvAddress.Rows[banum - 1].Cells[4].Value.ToString();
            }

            // Sorting happens after all rows are filled, because the cells above are written by
            // the unsorted index banum.
            if (columnBackup != null)
            {
                dgvAddress.Sort(columnBackup, directionBackup);
            }

            //全フォーカスのクリア
            if (dgvAddress.Rows.Count > 0)
            {
                // Selection is cleared first so that setting CurrentCell below leaves a single
                // selected row.
                for (int i = 0; i < dgvAddress.Rows.Count; i++)
                {
                    dgvAddress.Rows[i].Selected = false;
                }
            }

            // The target row is matched by ID. With a null focus the first row is chosen even if
            // an ID was found above, so refreshes after a delete land on row 0.
            if (!string.IsNullOrEmpty(faxSenderID) && focusRowNum != null)
            {
                for (int i = 0; i < dgvAddress.Rows.Count; i++)
                {
                    if (dgvAddress.Rows[i].Cells[4].Value.ToString() == faxSenderID)
                    {
                        dgvAddress.CurrentCell = dgvAddress.Rows[i].Cells[0];
                    }
                }
            }
            else if (dgvAddress.Rows.Count != 0)
            {
                dgvAddress.CurrentCell = dgvAddress.Rows[0].Cells[0];
            }

            // Rows can be zero here when the list holds only the FAX_DEFAULT entry, so the buttons
            // are set again from the row count.
            if (dgvAddress.Rows.Count != 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnSelect.Enabled = true;
                btnAllDelete.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnSelect.Enabled = false;
                btnAllDelete.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// fax送信元情報を得る
        /// </summary>
        /// <param name="faxSenderID">FaxリストのID</param>
        /// <returns>fax送信元情報</returns>
        private FAXSenderInfo GetFAXSenderInfoByFAXSenderID(string faxSenderID)
        {
            // Linear search returning the first entry with this sender ID, or null when none
            // matches.
            foreach (FAXSenderInfo info in m_FAXSenderInfoList)
            {
                if (faxSenderID == info.FAXSenderID)
                {
                	return info;
                }
            }

            return null;
        }

        /// <summary>
        /// 選択されているアドレスの情報を返す
        /// </summary>
        /// <returns></returns>
        public FAXSenderInfo GetSelectedFAXSenderInfo()
        {
            // Needs at least one selected row, since SelectedRows[0] throws on an empty
            // collection; dgvAddress_SelectionChanged keeps the current row selected to satisfy
            // this.
            return GetFAXSenderInfoByFAXSenderID((string)dgvAddress.SelectedRows[0].Cells[4].Value);
        }

        /// <summary>
        /// fax送信元アドレスリストを返す
        /// </summary>
        /// <returns></returns>
        public List<FAXSenderInfo> GetFAXSenderInfoList()
        {
            // Returns the same list object the constructor received, including all changes made
            // here.
            return this.m_FAXSenderInfoList;
        }

        /// <summary>
        /// FAXTransferSortList
        /// </summary>
        public List<FAXTransferSortInfo> GetFAXTransferSortList()
        {
            return m_FAXTransferSortList;
        }

        /// <summary>
        /// 更新有無を返す
        /// </summary>
        /// <returns></returns>
        public bool IsUpdate()
        {
            // Set by afterNewEdit and by the single and all-delete handlers.
            return m_IsUpdate;
        }

        #region ボタンクリック

        #region 保存

        /// <summary>
        /// データ保存
        /// </summary>
        /// <returns>保存結果</returns>
        private bool Save()
        {
            // Both lists are handed to their data access objects before anything is written to the
            // temporary folder.
            var FaxSenderDataAccess = InternalDataControlSingleton.GetInstance().FaxSenderDataAccess;
            //list
            FaxSenderDataAccess.UpdateFAXSenderInfoList(m_FAXSenderInfoList);

            var SortDataAccess = InternalDataControlSingleton.GetInstance().SortDataAccess;
            //list
            SortDataAccess.UpdateFAXTransferSortList(m_FAXTransferSortList);

            //tmp folderを作成
            InternalDataControlSingleton.GetInstance().CreateTemporaryFolder();
            // 一時フォルダへ保存
            bool FaxSenderSavestate = FaxSenderDataAccess.FaxSenderDataSaveForTemporaryFolder();
            // Both saves always run, because the single & does not short-circuit, so a failed
            // sender save still lets the transfer save run.
            bool FaxTransferSortSavestate = SortDataAccess.FAXTransferSortSettingDataSaveForTemporaryFolder();

            if (FaxSenderSavestate & FaxTransferSortSavestate)
            {
                // The service restart event is raised only when both saves succeeded.
                ServiceUtil.ServiceRestartEvent(this);
            }

            return FaxSenderSavestate & FaxTransferSortSavestate;
        }

        #endregion

        /// <summary>
        /// 新規登録のボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // The limit compares the whole list count, hidden entries included, against 2001,
            // while the message is formatted with 2000.
            if (m_FAXSenderInfoList != null && m_FAXSenderInfoList.Count >= MAX_REGIST_NUM)
            {
                APMessage msg2000 = msg.GetMessage("18", 9);
                msg2000.Message = string.Format(msg2000.Message, MAX_REGIST_NUM - 1);
                MessageControl.OutPutMessage(msg2000);

                return;
            }

            frmAddress frmAddress = new frmAddress(m_FAXSenderInfoList);

            if (frmAddress.ShowDialog() == DialogResult.OK)
            {
                afterNewEdit(frmAddress.GetInfo());

                // This index is read against the grid as it stands before the rebuild; when it
                // lies past the old rows, UpdateAddressBook focuses the last entry it adds, which
                // is the one just appended.
                UpdateAddressBook(m_FAXSenderInfoList.Count - 2);
            }

            // ShowDialog does not dispose the form, so it is disposed here on both OK and Cancel.
            frmAddress.Dispose();
        }

        /// <summary>
        /// 編集のボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The entry is found through the sender ID in the hidden column of the selected row.
            frmAddress frm = new frmAddress(GetFAXSenderInfoByFAXSenderID((string)dgvAddress.SelectedRows[0].Cells[4].Value),
                m_FAXSenderInfoList);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                afterNewEdit(frm.GetInfo());

                // The selected row index is taken before the rebuild; UpdateAddressBook turns it
                // into a sender ID first, so the edited entry stays focused even if the edit moves
                // it in the sort order.
                UpdateAddressBook(dgvAddress.SelectedRows[0].Index);
            }

            frm.Dispose();
        }

        /// <summary>
        /// 新規・編集画面から戻ったときの処理
        /// </summary>
        /// <param name="resultInfo">結果</param>
        private void afterNewEdit(FAXSenderInfo resultInfo)
        {
            // A result whose sender ID is not in the list is appended; an existing entry keeps its
            // object and sender ID and only has its four visible fields overwritten.
            FAXSenderInfo info = GetFAXSenderInfoByFAXSenderID(resultInfo.FAXSenderID);

            if (info == null)
            {
                m_FAXSenderInfoList.Add(resultInfo);
            }
            else
            {
                info.FAXID = resultInfo.FAXID;
                info.CompanyName = resultInfo.CompanyName;
                info.SectionName = resultInfo.SectionName;
                info.EmployeeName = resultInfo.EmployeeName;
            }

            m_IsUpdate = true;
        }

        /// <summary>
        /// 削除
        /// 使用中のものは削除しない
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Main mode uses the usage check without a list; BoxDetail mode passes the MFP list
            // given by its constructor.
            FAXSenderInfo info = GetFAXSenderInfoByFAXSenderID((string)dgvAddress.SelectedRows[0].Cells[4].Value);
            bool isUsed = false;

            if (displayType == EnumAddressBookDisplayType.Main)
            {
                isUsed = InternalDataControlSingleton.GetInstance().IsFAXSenderInfoUsed(info.FAXSenderID);
            }
            else if (displayType == EnumAddressBookDisplayType.BoxDetail)
            {
                isUsed = InternalDataControlSingleton.GetInstance().IsFAXSenderInfoUsed(info.FAXSenderID, this.m_MFPInfoList);
            }

            // An entry in use is left untouched and the user gets a message instead of the
            // confirmation.
            if (isUsed)
            {
                MessageControl.OutPutMessage(msg.GetMessage("18", 1));

                return;
            }

            // Only a Yes answer removes the matching transfer entries and then the sender entry
            // itself.
            if (MessageControl.OutPutMessage(msg.GetMessage("18", 2)) == DialogResult.Yes)
            {
                //listの件数が分からないので
                // Every transfer entry with this sender ID is removed.
                m_FAXTransferSortList.RemoveAll(t => t.FAXSenderID == info.FAXSenderID);

                m_FAXSenderInfoList.Remove(info);
                // The grid is refreshed with focus on the first row.
                UpdateAddressBook(null);

                m_IsUpdate = true;
            }
        }

        /// <summary>
        /// CSVのファイルを読み込みリストに追加する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // A null result from ReadCsvFile ends the import with no message and no change.
            if (importDialog.ShowDialog() == DialogResult.OK)
            {
                List<List<string>> lstInputData = CSVUtil.ReadCsvFile(importDialog.FileName, false);
                if (lstInputData == null)
                {
                    return;
                }

                List<string> lstErrMsg = new List<string>();
                bool flg = false;

                // Each row goes through the checks in order: column count, empty ID, ID length
                // over 20, ID characters, then the three name fields. The first failing check
                // records one message, logs it as an error, sets flg, and the row is skipped.
                foreach (List<string> rowData in lstInputData)
                {
                    String strRowData = CSVUtil.GetRowDataStr(rowData);

                    // Exactly four columns are needed, so rows with three or five fields are
                    // rejected before any field is indexed.
                    if (rowData.Count != DATA_NUM)
                    {
                        //列数エラー
                        string newMsg = string.Format(rm.GetString("STR18_ELS_1"), strRowData);
                        lstErrMsg.Add(newMsg);
                        Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                        flg = true;
                    }
                    else if (string.IsNullOrEmpty(rowData[0].Trim()))
                    {
                        //IDが空欄
                        string newMsg = string.Format(rm.GetString("STR18_ELS_2"), strRowData);
                        lstErrMsg.Add(newMsg);
                        Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                        flg = true;
                    }
                    else if (rowData[0].Length > 20)
                    {
                        //ID文字数エラー
                        string newMsg = string.Format(rm.GetString("STR18_ELS_3"), strRowData);
                        lstErrMsg.Add(newMsg);
                        Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                        flg = true;
                    }
                    else if (!StringUtil.IsFaxID(rowData[0]))
                    {
                        //ID文字エラー
                        string newMsg = string.Format(rm.GetString("STR18_ELS_3"), strRowData);
                        lstErrMsg.Add(newMsg);
                        Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                        flg = true;
                    }
                    else
                    {
                        //記号文字
                        char[] notArr = { '`', '~', '!', '@', '#', '$', '^', '&', '*'
                        ,'=','+','[',']','{','}','\\','|',';',':','\'','"','<','>'
                        ,'/','?',',','.',' '};

                        // The name fields may not contain any of these characters, space and
                        // period included; only the first offending field is reported.
                        if (rowData[1].IndexOfAny(notArr) >= 0)
                        {
                            //会社名記号エラー
                            string newMsg = string.Format(rm.GetString("STR18_ELS_4"), strRowData);
                            lstErrMsg.Add(newMsg);
                            Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                            flg = true;
                        }
                        else if (rowData[2].IndexOfAny(notArr) >= 0)
                        {
                            //部署名記号エラー
                            string newMsg = string.Format(rm.GetString("STR18_ELS_5"), strRowData);
                            lstErrMsg.Add(newMsg);
                            Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                            flg = true;

                        }
                        else if (rowData[3].IndexOfAny(notArr) >= 0)
                        {
                            //相手名記号エラー
                            string newMsg = string.Format(rm.GetString("STR18_ELS_6"), strRowData);
                            lstErrMsg.Add(newMsg);
                            Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                            flg = true;
                        }
                        else
                        {
                            //重複チェック
                            bool fullFlg = false;
                            FAXSenderInfo info = null;

                            // Duplicates are matched on FAXID, not sender ID, and against the list
                            // as it grows, so a FAXID repeated within the same file matches the
                            // row added earlier; with several matches, info ends as the last one.
                            foreach (FAXSenderInfo info1 in m_FAXSenderInfoList)
                            {
                                if (rowData[0] == info1.FAXID)
                                {
                                    Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Info, string.Format(rm.GetString("STR18_ELS_7"), strRowData));

                                    fullFlg = true;

                                    info = info1;
                                }
                            }

                            // The grid is refreshed before the overwrite prompt, so entries added
                            // earlier in this import are visible while the user decides.
                            if (fullFlg)
                            {
                                if (m_FAXSenderInfoList.Count != 0)
                                {
                                    UpdateAddressBook(0);
                                }
                                else
                                {
                                    UpdateAddressBook(-1);
                                }

                                APMessage msg1 = msg.GetMessage("18", 3);
                                msg1.Message = string.Format(msg1.Message, strRowData);

                                if (MessageControl.OutPutMessage(msg1) == DialogResult.Yes)
                                {
                                    // On Yes the existing entry keeps its sender ID and takes the
                                    // four CSV fields; on No the row is left as it was and nothing
                                    // is added to lstErrMsg.
                                    SetRowDataToFAXSenderInfo(info, rowData);
                                }
                            }
                            else if (m_FAXSenderInfoList != null && m_FAXSenderInfoList.Count >= MAX_REGIST_NUM)
                            {
                                //overmaxcountのチェック
                                string newMsg = string.Format(rm.GetString("STR18_ELS_8"), MAX_REGIST_NUM - 1, strRowData);
                                // The limit is only checked for rows with a new FAXID, so
                                // overwrites of existing entries still go through when the list is
                                // full.
                                lstErrMsg.Add(newMsg);
                                Control.InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, newMsg);
                                flg = true;

                                continue;
                            }
                            else
                            {
                                //相違ないので追加できる
                                info = new FAXSenderInfo();
                                // The new entry gets a generated sender ID before it is appended.
                                SetRowDataToFAXSenderInfo(info, rowData);
                                m_FAXSenderInfoList.Add(info);
                            }
                        }
                    }
                }

                // The grid is refreshed once after the whole file, with focus on the first row.
                if (m_FAXSenderInfoList.Count != 0)
                {
                    UpdateAddressBook(0);
                }
                else
                {
                    UpdateAddressBook(-1);
                }

                // Any error gives one summary message with all collected row errors appended;
                // otherwise a completion message shows, even when rows were skipped by a No at the
                // overwrite prompt.
                if (flg)
                {
                    APMessage errMessage = msg.GetMessage("18", 4);
                    errMessage.Message += CSVUtil.GetErrMsgString(lstErrMsg);
                    MessageControl.OutPutMessage(errMessage);
                }
                else
                {
                    MessageControl.OutPutMessage(msg.GetMessage("18", 5));
                }
            }
        }

        /// <summary>
        /// 行のデータを、fax送信元情報にセットする
        /// </summary>
        /// <param name="info">Fax送信元</param>
        /// <param name="rowData">行データ</param>
        private void SetRowDataToFAXSenderInfo(FAXSenderInfo info, List<string> rowData)
        {
            // An existing sender ID is kept, so only new entries get a generated one.
            if (string.IsNullOrEmpty(info.FAXSenderID))
            {
                // The ID is FAX_ plus the current time to the second, so entries created within
                // the same second start from the same base.
                String baid = "FAX_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                //idの重複を避ける
                foreach (FAXSenderInfo info1 in m_FAXSenderInfoList)
                {
                    // Example: if the generated ID already exists and DUPLICATE_NUM is 0, a 0 is
                    // appended and the counter becomes 1; the search stops at the first clash.
                    if (info1.FAXSenderID == baid)
                    {
                        baid += DUPLICATE_NUM.ToString();
                        // The counter lives as long as the form and is never reset, so later
                        // suffixes keep growing.
                        DUPLICATE_NUM++;

                        break;
                    }
                }

                info.FAXSenderID = baid;
            }

            info.FAXID = rowData[0];
            info.CompanyName = rowData[1];
            info.SectionName = rowData[2];
            info.EmployeeName = rowData[3];
        }

        /// <summary>
        /// CSVのファイルにリストを書き出す
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (exportDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = exportDialog.FileName;
                // Text is written in code page 932.
                Encoding enc = Encoding.GetEncoding(932);

                //ファイルがあったら、削除する
                try
                {
                    // The old file is deleted first because each line below is appended; if
                    // deletion fails, the export stops with a message and nothing is written.
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }
                }
                catch
                {
                    MessageControl.OutPutMessage(msg.GetMessage("18", 6));
                    return;
                }

                //write all address
                foreach (FAXSenderInfo faxSenderInfo in m_FAXSenderInfoList)
                {
                    // FAX_DEFAULT is left out as in the grid; each other entry becomes one
                    // CRLF-terminated line of four comma-joined fields, written as they are, in
                    // the column order the import checks.
                    if (faxSenderInfo.FAXSenderID != "FAX_DEFAULT")
                    {
                        string writeString = string.Format("{0},{1},{2},{3}\r\n", faxSenderInfo.FAXID, faxSenderInfo.CompanyName, faxSenderInfo.SectionName, faxSenderInfo.EmployeeName);
                        // AppendAllText opens and closes the file for each line and creates it on
                        // the first one.
                        File.AppendAllText(filename, writeString, enc);
                    }
                }

                MessageControl.OutPutMessage(msg.GetMessage("18", 7));
            }
        }

        /// <summary>
        /// 保存ボタンをクリックした時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Owner must be the main form for this cast; nothing is saved when its license check
            // fails.
            if (!((frmMain)Owner).IsLicenseAttested())
            {
                return;
            }

            // On success the dialog closes with OK; on failure it stays open with the edited lists
            // still in memory.
            if (Save())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageControl.OutPutMessage(msg.GetMessage("18", 8));
            }
        }

        /// <summary>
        /// キャンセルボタンをクリックした時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing, but changes already made to the passed-in lists remain in
            // those lists.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 選択する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Without a selected row the click does nothing.
            if (dgvAddress.SelectedRows.Count == 0)
            {
                return;
            }

            if (displayType == EnumAddressBookDisplayType.BoxDetail)
            {
                //in use

                string faxSenderID = (string)dgvAddress.SelectedRows[0].Cells[4].Value;

                // In BoxDetail mode an entry already used on the selected MFP is refused unless it
                // is the sender this box already has; the usage check gets a one-element list
                // holding only that MFP.
                if (faxSenderID != m_SelectedBoxInfo.FAXSenderID && InternalDataControlSingleton.GetInstance().IsFAXSenderInfoUsed(faxSenderID, new List<MFPInfo>(new MFPInfo[] { this.m_SelectedMFPInfo })))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("18", 10));
                    return;
                }
            }

            // OK closes the dialog with the row still selected, so the choice can be read through
            // GetSelectedFAXSenderInfo.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 全削除
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            // Only a No answer cancels; any other result continues.
            if (MessageControl.OutPutMessage(msg.GetMessage("18", 11)) == DialogResult.No)
            {
                return;
            }

            StringBuilder delErrFaxID = new StringBuilder();

            // Entries are removed from the lists, not from the grid, so enumerating the grid rows
            // is not disturbed; the grid is rebuilt after the loop.
            foreach (DataGridViewRow row in dgvAddress.Rows)
            {
                FAXSenderInfo info = GetFAXSenderInfoByFAXSenderID((string)row.Cells[4].Value);

                bool isUsed = false;
                if (displayType == EnumAddressBookDisplayType.Main)
                {
                    isUsed = InternalDataControlSingleton.GetInstance().IsFAXSenderInfoUsed(info.FAXSenderID);
                }
                else if (displayType == EnumAddressBookDisplayType.BoxDetail)
                {
                    isUsed = InternalDataControlSingleton.GetInstance().IsFAXSenderInfoUsed(info.FAXSenderID, this.m_MFPInfoList);
                }

                if (isUsed)
                {
                    // Entries in use are kept and their FAXIDs collected; the collected text only
                    // decides whether the closing message appears.
                    delErrFaxID.Append("\n" + info.FAXID);
                }
                else
                {
                    //delete transfer
                    // Same rule as single delete: every transfer entry with this sender ID is removed.
                    m_FAXTransferSortList.RemoveAll(t => t.FAXSenderID == info.FAXSenderID);

                    //delete sender
                    m_FAXSenderInfoList.Remove(info);

                    // The flag is set only when at least one entry was removed.
                    m_IsUpdate = true;
                }
            }

            UpdateAddressBook(null);

            if (delErrFaxID.Length > 0)
            {
                MessageControl.OutPutMessage(msg.GetMessage("18", 12));
            }
        }

        #endregion

        /// <summary>
        /// 選択している項目がなくならないように。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvAddress_SelectionChanged(object sender, EventArgs e)
        {
            // With single full-row selection, this reselects the current row whenever the
            // selection would become empty, so the SelectedRows[0] lookups in the handlers find a
            // row.
            if (dgvAddress.SelectedRows.Count == 0 && dgvAddress.CurrentRow != null)
            {
                dgvAddress.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// ダブルクリックで開く
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvAddress_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give RowIndex -1 and are ignored; any other double-click
            // repeats the Edit button's flow on the selected row.
            if (e.RowIndex > -1)
            {
                frmAddress frm = new frmAddress(GetFAXSenderInfoByFAXSenderID((string)dgvAddress.SelectedRows[0].Cells[4].Value),
                    m_FAXSenderInfoList);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    afterNewEdit(frm.GetInfo());

                    UpdateAddressBook(dgvAddress.SelectedRows[0].Index);
                }

                frm.Dispose();
            }
        }

        /// <summary>
        /// 閉じるとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void frmAddressBook_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
