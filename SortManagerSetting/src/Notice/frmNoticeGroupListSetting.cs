/*
 * Maintains the list of notice groups in a modal settings dialog. Add, edit, delete and CSV import
 * change only the NoticeSetting held by m_NoticeDataTmpAccess, and nothing is written until Save
 * hands that setting to the shared NoticeDataAccess and saves it to NoticeSetting.xml. The grid
 * shows one group name per row and is rebuilt from GetNoticeGroupList after inserts and imports.
 * Edit and delete find their group by the name in the current row. CSV import reads three-column
 * rows (group name, port, destination), asks before adding to groups whose names already exist,
 * and passes each destination through mail, host or IPv4 checks whose refusal lines are collected
 * and shown at the end. Export writes the working setting back out in the same three-column
 * layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataControls.DataAccessors.DataXmlAccessor;
using DRADEVIO.SortDataControls.DataAccessors.FileAccessors;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Notice;
using SortManagerSetting.Common;
using SortManagerSetting.Control;

namespace SortManagerSetting.Notice
{
    /// <summary>
    /// Each handler that changes the grid also recomputes, from the row count, whether Update and
    /// Delete are enabled, because both act on the current row and would have nothing to act on in
    /// an empty grid.
    /// </summary>
    public class frmNoticeGroupListSetting : Form
    {
        /// <summary>
        /// Resource strings and message definitions are fetched from the singleton once, when the
        /// type is initialised, and are shared by every instance of this form.
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// Upper bound on grid rows, checked only by btnNoticeAdd_Click; adding is refused once the
        /// grid holds 100 rows.
        /// </summary>
        private const Int32 LST_MAX_ITEMS = 100;

        /// <summary>
        /// Shared accessor owned by the singleton; this form writes to it only in btnSave_Click.
        /// </summary>
        private NoticeDataAccess m_NoticeDataAccess = null;
        /// <summary>
        /// Setting read from the shared accessor when the form opens; it serves only as the source
        /// of the working copy.
        /// </summary>
        private NoticeSetting m_NoticeSettingOrg = null;
        /// <summary>
        /// Working accessor created for each form instance; every list, add, edit, delete, import
        /// and export operation goes through it.
        /// </summary>
        private NoticeDataAccess m_NoticeDataTmpAccess = null;

        /// <summary>
        /// Target file for btnSave_Click, built from the application base directory and the ini
        /// folder name.
        /// </summary>
        private String m_SettingFileNotice = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.IniFolder + "/NoticeSetting.xml";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbActionSetting;
        private System.Windows.Forms.Button btnNoticeDelete;
        private System.Windows.Forms.Button btnNoticeUpdate;
        private System.Windows.Forms.Button btnNoticeAdd;
        private System.Windows.Forms.DataGridView lstNoticeList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;

        /// <summary>
        /// The working accessor must receive its copy before InitControlValue runs, because that
        /// method fills the grid from m_NoticeDataTmpAccess.
        /// </summary>
        public frmNoticeGroupListSetting()
        {
            InitializeComponent();

            // データアクセス取得
            this.m_NoticeDataAccess = InternalDataControlSingleton.GetInstance().NoticeDataAccess;
            this.m_NoticeDataTmpAccess = new NoticeDataAccess();
            this.m_NoticeSettingOrg = this.m_NoticeDataAccess.GetNoticeSettingInfo();
            // The working accessor gets the result of DeepCopy of the original setting. Every edit
            // made in this form goes to that setting, and Cancel closes without handing it to the
            // shared accessor.
            this.m_NoticeDataTmpAccess.NoticeSetting
                = (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(this.m_NoticeSettingOrg);

            // 初期表示設定
            InitControlValue();
        }

        /// <summary>
        /// 画面初期表示
        /// </summary>
        /// <remarks></remarks>
        public void InitControlValue()
        {
            // ラベルの初期値
            try
            {
                // リソースからラベル取得
                this.Text = rm.GetString("STR8_FRM_1");
                // Designer texts are replaced here from the resource manager; if a lookup throws,
                // the remaining labels keep their designer text and the error is only logged.
                this.grbActionSetting.Text = rm.GetString("STR8_GRB_1");
                this.lstNoticeList.Columns[0].HeaderText = rm.GetString("STR8_LSC_1");
                this.btnNoticeAdd.Text = rm.GetString("STR8_BTN_1");
                this.btnNoticeUpdate.Text = rm.GetString("STR8_BTN_2");
                this.btnNoticeDelete.Text = rm.GetString("STR8_BTN_3");
                this.btnSave.Text = rm.GetString("STR8_BTN_4");
                this.btnCancel.Text = rm.GetString("STR8_BTN_5");
                this.btnImport.Text = rm.GetString("STR8_BTN_6");
                this.btnExport.Text = rm.GetString("STR8_BTN_7");
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }

            // Kept in its own try so that a failure while setting labels does not stop the grid
            // from being filled.
            try
            {
                List<NoticeGroupInfo> groupList = this.m_NoticeDataTmpAccess.GetNoticeGroupList();

                // A null list leaves the grid empty, which then disables Update and Delete below.
                if (groupList != null)
                {
                    foreach (NoticeGroupInfo info in groupList)
                    {
                        this.lstNoticeList.Rows.Add(info.GroupName);
                    }
                }

                // Update and Delete read the current row, so they are enabled only when the grid
                // has at least one row.
                if (this.lstNoticeList.Rows.Count > 0)
                {
                    this.btnNoticeUpdate.Enabled = true;
                    this.btnNoticeDelete.Enabled = true;
                }
                else
                {
                    this.btnNoticeUpdate.Enabled = false;
                    this.btnNoticeDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }

            // サーバがsortによって起動されていない場合はボタンを制御
            if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
            {
                // When SortManagerService equals 2, add, delete, save, import and export are
                // disabled. Update stays enabled, so a group can still be opened for editing, but
                // the change cannot be saved.
                this.btnNoticeAdd.Enabled = false;
                this.btnNoticeDelete.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnImport.Enabled = false;
                this.btnExport.Enabled = false;
            }

        }

        /// <summary>
        /// 新規ボタン押し処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnNoticeAdd_Click(object sender, EventArgs e)
        {
            // The row count stands for the group count, since the grid holds one row per group.
            if (this.lstNoticeList.Rows.Count >= LST_MAX_ITEMS)
            {
                MessageControl.OutPutMessage(msg.GetMessage("8", 1, EnumMsgTypeID.ERR.ToString()));
                return;
            }

            int index;
            // Remember the current row so the same position can be reselected after the grid is
            // rebuilt; -1 means no row was current.
            if (this.lstNoticeList.CurrentRow != null)
            {
                index = this.lstNoticeList.CurrentRow.Index;
            }
            else
            {
                index = -1;
            }

            // 詳細設定画面を開く
            frmNoticeGroupSetting form = new frmNoticeGroupSetting(this.m_NoticeDataTmpAccess);
            // Only an OK result inserts a group; any other result skips straight to the button
            // refresh and disposal below.
            if (form.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // [通知グループID] - [登録日時] 12桁へ変換（NTG_yymmddhhmmss）
                    DateTime time = DateTime.Now;
                    // The ID is NTG_ followed by 12 digits, two each for the year, month, day,
                    // hour, minute and second of the current time.
                    String timeStr = time.ToString("yyMMddHHmmss");
                    String groupID = "NTG_" + timeStr;

                    // 新規登録
                    form.GetNoticeGroupInfo().GroupID = groupID;
                    // The ID is set on the object returned by GetNoticeGroupInfo before that
                    // object is inserted into the working setting.
                    this.m_NoticeDataTmpAccess.InsertGroupInfo(form.GetNoticeGroupInfo());

                    // グループ情報一覧を再取得（描画）
                    this.lstNoticeList.Rows.Clear();
                    // The grid is rebuilt from the working setting rather than by appending one
                    // row, so its order follows GetNoticeGroupList.
                    List<NoticeGroupInfo> groupList = this.m_NoticeDataTmpAccess.GetNoticeGroupList();
                    foreach (NoticeGroupInfo info in groupList)
                    {
                        this.lstNoticeList.Rows.Add(info.GroupName);
                    }
                    // Reselecting the remembered index works because an insert only adds rows;
                    // setting CurrentCell from the selection makes the reselected row current
                    // again.
                    if (index >= 0)
                    {
                        this.lstNoticeList.Rows[index].Selected = true;
                        this.lstNoticeList.CurrentCell = this.lstNoticeList.SelectedCells[0];
                    }
                }
                catch (Exception ex)
                {
                    // ログの出力
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                      ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                      ex.Message);
                }
            }

            // Recomputed after the dialog closes, whatever its result.
            if (this.lstNoticeList.Rows.Count > 0)
            {
                this.btnNoticeUpdate.Enabled = true;
                this.btnNoticeDelete.Enabled = true;
            }
            else
            {
                this.btnNoticeUpdate.Enabled = false;
                this.btnNoticeDelete.Enabled = false;
            }

            // 表示元資源の開放
            form.Dispose();
        }

        /// <summary>
        /// 編集ボタンOnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnNoticeUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid allows only a single full-row selection, so this returns only when
                // nothing is selected.
                if (this.lstNoticeList.SelectedRows.Count == 0)
                {
                    return;
                }

                // 選択されたグループ名
                String groupName = this.lstNoticeList.Rows[this.lstNoticeList.CurrentCell.RowIndex]
                                                         .Cells["GroupName"].Value.ToString();

                // The group is looked up by its displayed name, so this relies on each name
                // identifying one group in the working setting.
                NoticeGroupInfo info = this.m_NoticeDataTmpAccess.SelectNameNoticeGroupInfo(groupName);

                // 詳細設定画面を開く
                frmNoticeGroupSetting form = new frmNoticeGroupSetting(this.m_NoticeDataTmpAccess, info);
                // On OK the edited group is written back and only the current row's cell is
                // changed, so the grid is not rebuilt or reordered.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        this.m_NoticeDataTmpAccess.UpdateNoticeGroupInfo(form.GetNoticeGroupInfo());
                        this.lstNoticeList.Rows[this.lstNoticeList.CurrentCell.RowIndex].Cells["GroupName"].Value =
                            form.GetNoticeGroupInfo().GroupName;
                    }
                    catch
                    {
                    }
                }

                // 表示元資源の開放
                form.Dispose();
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }
        }

        /// <summary>
        /// 削除ボタンOnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnNoticeDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstNoticeList.SelectedRows.Count == 0)
                {
                    return;
                }

                // 選択されたグループ名
                String groupName = this.lstNoticeList.Rows[this.lstNoticeList.CurrentCell.RowIndex]
                                                         .Cells["GroupName"].Value.ToString();

                // ソートルール設定で使われているかチェック
                Boolean checkRes = InternalDataControlSingleton.GetInstance().CheckDeleteGroupInfo(groupName);
                // When CheckDeleteGroupInfo returns false, the row and the working setting stay
                // unchanged and this method shows no message of its own.
                if (checkRes)
                {
                    // [通知グループ設定]テーブルよりレコードを削除
                    this.m_NoticeDataTmpAccess.DeleteNoticeGroupInfo(groupName);

                    // データ設定情報を再取得（描画）
                    this.lstNoticeList.Rows.RemoveAt(this.lstNoticeList.CurrentCell.RowIndex);
                }

                // Deleting the last row disables Update and Delete.
                if (this.lstNoticeList.Rows.Count > 0)
                {
                    this.btnNoticeUpdate.Enabled = true;
                    this.btnNoticeDelete.Enabled = true;
                }
                else
                {
                    this.btnNoticeUpdate.Enabled = false;
                    this.btnNoticeDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }
        }

        /// <summary>
        /// 保存ボタンOnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // 一時退避しておいたノティス設定情報を突っ込む
                this.m_NoticeDataAccess.NoticeSetting = this.m_NoticeDataTmpAccess.NoticeSetting;

                // 保存
                if (!this.m_NoticeDataAccess.NoticeSettingDataSave(this.m_SettingFileNotice))
                {
                    // On a failed save the dialog stays open and shows an error; the assignment
                    // above has already handed the working setting to the shared accessor.
                    MessageControl.OutPutMessage(msg.GetMessage("1", 9, EnumMsgTypeID.ERR.ToString()));
                    return;
                }

                // ダイアログ終了
                this.DialogResult = DialogResult.OK;
                // DialogResult is set to OK before Close so the caller can tell a saved close from
                // Cancel, which closes without setting it.
                this.Close();
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }
        }

        /// <summary>
        /// キャンセルボタンOnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ダイアログ終了
            this.Close();
        }

        /// <summary>
        /// セルダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void lstNoticeList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index comes from a header click and is ignored. Otherwise the
                // double-click reuses the edit button's handler, which edits the current row.
                if (e.RowIndex < 0 || e.RowIndex > this.lstNoticeList.RowCount)
                {
                    return;
                }
                btnNoticeUpdate.PerformClick();
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }
        }

        /// <summary>
        /// インポートボタン押し処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The import runs in three stages: parse the whole file into memory, find names that
            // already exist, then add or update row by row in AddCSVData.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "CSVファイルを選択";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // ファイルの初期表示場所(デスクトップ)
            dlg.Filter = "CSVファイル|*.csv"; // ファイルの種類を絞る //表示される名前|拡張子
            dlg.FileName = ""; // デフォルトで表示されるファイル名

            if (dlg.ShowDialog() == DialogResult.OK) //OKボタンが押された場合
            {
                //CSVファイルを取得し、リストに追加
                string path = dlg.FileName; //ダイアログ上で指定したファイルのパス
                Boolean appendConfirmation = false;

                ArrayList csvArray = new ArrayList(); //CSVファイルの中身
                try
                {
                    // Code page 932 is the same encoding btnExport_Click writes with, so an
                    // exported file can be read back by this parser.
                    using (TextFieldParser parser = new TextFieldParser(path, Encoding.GetEncoding(932)))
                    {
                        //CSVの解析方法を区切り形式に指定
                        parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                        //デリミタ(区切り文字を指定)
                        parser.SetDelimiters(",");
                        //最後までファイルを読み込む
                        while (!parser.EndOfData)
                        {
                            //フィールドを読み込んで、文字列型の配列に保存
                            string[] values = parser.ReadFields();
                            // Each record's fields are copied into an ArrayList, the shape that
                            // NameCheck and AddCSVData index by position.
                            ArrayList csvData = new ArrayList();
                            foreach (string str in values)
                            {
                                csvData.Add(str);
                            }
                            csvArray.Add(csvData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // ログの出力
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                      ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                      ex.Message);
                    // Any file or parse error is logged and ends the import before the working
                    // setting is touched.
                    return;
                }

                //全角スペースのみを参照項目として使用することは不可能なのでトリム処理は無し

                String[] dupName = NameCheck(csvArray);

                // The user is asked only when some names already exist. The answer decides whether
                // rows for those names add destinations to the existing groups or are skipped.
                if (dupName.Length > 0)
                {
                    APMessage tmpMsg = msg.GetMessage("8", 2, EnumMsgTypeID.QES.ToString());
                    // The message placeholders receive, in order, a line break, the comma-joined
                    // existing names and another line break.
                    tmpMsg.Message = String.Format(tmpMsg.Message, "\r\n", String.Join(",", dupName), "\r\n");
                    if (MessageControl.OutPutMessage(tmpMsg) == DialogResult.Yes)
                    {
                        appendConfirmation = true;
                    }
                    else
                    {
                        appendConfirmation = false;
                    }
                }
                // With no existing names appendConfirmation stays false, which has no effect
                // because dupName is then empty.
                AddCSVData(csvArray, dupName, appendConfirmation);
            }
        }

        /// <summary>
        /// エクスポートボタン押し処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Title = "保存する場所を選択";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // ファイルの初期表示場所(デスクトップ)
            dlg.Filter = "CSVファイル|*.csv"; // ファイルの種類を絞る //表示される名前|拡張子
            dlg.OverwritePrompt = true; // 上書き時確認

            if (dlg.ShowDialog() == DialogResult.OK) //OKボタンが押された場合
            {
                string path = dlg.FileName;
                Encoding enc = Encoding.GetEncoding(932); //Shift-JISで保存

                //同一ファイルがあった場合は削除
                try
                {
                    // AppendAllText appends to a file, so any existing file is deleted first; if
                    // the deletion fails, the export stops with an error message.
                    if (System.IO.File.Exists(path))
                    {
                        System.IO.File.Delete(path);
                    }
                }
                catch
                {
                    MessageControl.OutPutMessage(msg.GetMessage("8", 18, EnumMsgTypeID.ERR.ToString()));
                    return;
                }

                //データ格納
                List<NoticeGroupInfo> infoList = this.m_NoticeDataTmpAccess.NoticeSetting.NoticeGroupList;

                // Each destination becomes one line of group name, port and destination, matching
                // the three fields AddCSVData requires, and a group with no popup or mail entries
                // writes no line. For example, group G1 with port 25, popup h1 and mail a@b gives
                // the lines G1,25,h1 and G1,25,a@b.
                foreach (NoticeGroupInfo info in infoList)
                {
                    String groupName = info.GroupName;
                    // The data comes from the working setting, so unsaved edits and imports are
                    // exported too.
                    String port = info.Port.ToString();
                    foreach (String popup in info.PopupList)
                    {
                        System.IO.File.AppendAllText(path, String.Format("{0},{1},{2}\r\n", groupName, port, popup), enc);

                    }
                    foreach (String mail in info.MailList)
                    {
                        System.IO.File.AppendAllText(path, String.Format("{0},{1},{2}\r\n", groupName, port, mail), enc);
                    }
                }

                // The completion message is shown even when no lines were written.
                MessageControl.OutPutMessage(msg.GetMessage("8", 12, EnumMsgTypeID.INF.ToString()));

            }

        }

        /// <summary>
        /// 通知グループ名重複チェック
        /// </summary>
        /// <param name="csvData"></param>
        private String[] NameCheck(ArrayList csvData)
        {
            // Collects, once each, the stored names of groups already in the working setting that
            // match a row's first field. Empty names and names starting with an apostrophe are
            // passed over because AddCSVData refuses or skips those rows anyway.
            List<string> dupName = new List<String>();
            
            foreach (ArrayList param in csvData)
            {
                String groupName = param[0].ToString();

                if (groupName.Length > 0 && !(groupName.Substring(0, 1) == "'"))
                {
                    NoticeGroupInfo info = this.m_NoticeDataTmpAccess.SelectNameNoticeGroupInfo(groupName);
                    // info.GroupName is read directly, so the lookup must return an object for
                    // unknown names as well; a non-empty GroupName marks an existing group.
                    if (!string.IsNullOrEmpty(info.GroupName) && !dupName.Contains(info.GroupName))
                    {
                        dupName.Add(info.GroupName);
                    }

                }
            }

            return dupName.ToArray();
        }

        /// <summary>
        /// CSVファイルのデータを一覧に追加
        /// 結果メッセージの出力
        /// </summary>
        private void AddCSVData(ArrayList csvData, String[] dupName, Boolean isAppendOK)
        {

            // Collects one CRLF-terminated line per refused row; rows that are skipped on purpose
            // add nothing.
            String refusedMsg = "";

            foreach (ArrayList param in csvData)
            {
                String groupName = param[0].ToString();
                Boolean isExist = false;

                //項目数チェック
                if (param.Count != 3)
                {
                    // A row must have exactly three fields, and the refusal line shows the row's
                    // fields joined with commas.
                    refusedMsg += msg.GetMessage("8", 10, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0})", String.Join(",", (string[])param.ToArray(typeof(string)))) + "\r\n";
                    continue;
                }

                // An empty first field is refused before the apostrophe test, which needs at least
                // one character.
                if (groupName.Length <= 0)
                {
                    refusedMsg += msg.GetMessage("8", 11, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0})", String.Join(",", (string[])param.ToArray(typeof(string)))) + "\r\n";
                    continue;
                }

                //アプストロフィ始まり判定(データ削除扱い)
                if (groupName.Substring(0, 1) == "'")
                {
                    // A leading apostrophe drops the row without adding a refusal line.
                    continue;
                }

                //[通知グループ]内の重複グループ名確認
                foreach (String name in dupName)
                {

                    // Names from NameCheck are matched exactly. If the user declined, isExist is
                    // still set but nothing is updated, so the row is dropped without a refusal
                    // line.
                    if (name == groupName)
                    {
                        isExist = true;

                        if (isAppendOK)
                        {
                            refusedMsg += UpdateGroupInfoForImport(param);
                            break;
                        }
                    }

                }

                // A name missing from dupName may exist by now, because an earlier row of the same
                // file may have inserted it; the lookup below turns that case into an update. For
                // example, with new group G1 and rows G1,25,a@b then G1,25,h1, the first row
                // inserts G1 with mail a@b and the second adds popup h1 to it.
                if (!isExist)
                {
                    NoticeGroupInfo info = this.m_NoticeDataTmpAccess.SelectNameNoticeGroupInfo(groupName);
                    // An empty GroupID in the lookup result means no group has this name yet.
                    if (String.IsNullOrEmpty(info.GroupID))
                    {
                        refusedMsg += InsertGroupInfoForImport(param);
                    }
                    else
                    {
                        refusedMsg += UpdateGroupInfoForImport(param);
                    }
                }

            }

            //一覧をリフレッシュする
            int index;
            // The grid is rebuilt once, after all rows are processed, and the previously current
            // row index is selected again.
            if (this.lstNoticeList.CurrentRow != null)
            {
                index = this.lstNoticeList.CurrentRow.Index;
            }
            else
            {
                index = -1;
            }

            this.lstNoticeList.Rows.Clear();
            List<NoticeGroupInfo> groupList = this.m_NoticeDataTmpAccess.GetNoticeGroupList();
            foreach (NoticeGroupInfo info in groupList)
            {
                this.lstNoticeList.Rows.Add(info.GroupName);
            }
            if (index >= 0)
            {
                this.lstNoticeList.Rows[index].Selected = true;
                this.lstNoticeList.CurrentCell = this.lstNoticeList.SelectedCells[0];
            }

            if (this.lstNoticeList.Rows.Count > 0)
            {
                this.btnNoticeUpdate.Enabled = true;
                this.btnNoticeDelete.Enabled = true;
            }
            else
            {
                this.btnNoticeUpdate.Enabled = false;
                this.btnNoticeDelete.Enabled = false;
            }

            //メッセージ出力

            if (!String.IsNullOrEmpty(refusedMsg))
            {

                // count counts every refused line, but only the first ten go into the dialog. For
                // example, 13 refused lines show ten lines followed by the extra message formatted
                // with 13.
                int count = 0;
                APMessage tmpMsg = msg.GetMessage("8", 9, EnumMsgTypeID.WRN.ToString());
                tmpMsg.Message += "\r\n\r\n";
                using (var sr = new System.IO.StringReader(refusedMsg))
                {
                    while (sr.Peek() > -1)
                    {
                        if (count < 10)
                        {
                            tmpMsg.Message += sr.ReadLine() + "\r\n";
                        }
                        else
                        {
                            sr.ReadLine();
                        }
                        count++;
                    }
                }
                if (count > 10)
                {
                    APMessage detailMsg = msg.GetMessage("8", 19, EnumMsgTypeID.WRN.ToString());
                    detailMsg.Message = string.Format(detailMsg.Message, count);
                    tmpMsg.Message += detailMsg.Message;
                }

                MessageControl.OutPutMessage(tmpMsg);
                // The full refusal text is logged, including any lines beyond the first ten.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, refusedMsg);

                return;
            }

            // Success is reported only when no row was refused.
            MessageControl.OutPutMessage(msg.GetMessage("8", 3, EnumMsgTypeID.INF.ToString()));


        }

        /// <summary>
        /// CSVファイルのデータを一覧に追加する
        /// </summary>
        /// <param name="data"></param>
        private String InsertGroupInfoForImport(ArrayList data)
        {
            String refusedMsg = "";
            String groupName = data[0].ToString();
            String port = data[1].ToString();
            String obj = data[2].ToString();

            NoticeGroupInfo tmpNoticeGroupInfo = new NoticeGroupInfo();
            NoticeGroupInfo checkGroupInfo = new NoticeGroupInfo();

            DateTime time = DateTime.Now;
            // Here the ID has 17 digits, five fraction-of-second digits after the 12 used by
            // btnNoticeAdd_Click.
            String timeStr = time.ToString("yyMMddHHmmssfffff");
            String groupID = "NTG_" + timeStr;

            // The ID is rebuilt from the current time until SelectNoticeGroupInfo finds no group
            // that already uses it.
            while (true)
            {
                checkGroupInfo = this.m_NoticeDataTmpAccess.SelectNoticeGroupInfo(groupID);
                if (String.IsNullOrEmpty(checkGroupInfo.GroupID))
                {
                    break;
                }
                else
                {
                    time = DateTime.Now;
                    timeStr = time.ToString("yyMMddHHmmssfffff");
                    groupID = "NTG_" + timeStr;
                }
            }

            tmpNoticeGroupInfo.GroupID = groupID;
            tmpNoticeGroupInfo.GroupName = groupName;

            // Port is set only when the field parses as an Int32; an empty or non-numeric port
            // leaves the NoticeGroupInfo default and is not reported as a refusal.
            Int32 portNum;
            if (!String.IsNullOrEmpty(port))
            {
                if (Int32.TryParse(port, out portNum))
                {
                    tmpNoticeGroupInfo.Port = portNum;
                }
            }

            if (!String.IsNullOrEmpty(obj))
            {
                // A destination containing @ is checked as a mail address; anything else is
                // checked as a popup host.
                if (obj.Contains("@"))
                {
                    refusedMsg = CheckMail(tmpNoticeGroupInfo, groupName, port, obj);
                    if (String.IsNullOrEmpty(refusedMsg))
                    {
                        tmpNoticeGroupInfo.MailList.Add(obj);
                        // The group is inserted only when its first destination passes the check,
                        // so a refused row for a new name creates no group.
                        this.m_NoticeDataTmpAccess.InsertGroupInfo(tmpNoticeGroupInfo);
                    }
                }
                else
                {
                    refusedMsg = CheckHost(tmpNoticeGroupInfo, groupName, port, obj);
                    if (String.IsNullOrEmpty(refusedMsg))
                    {
                        tmpNoticeGroupInfo.PopupList.Add(obj);
                        this.m_NoticeDataTmpAccess.InsertGroupInfo(tmpNoticeGroupInfo);
                    }
                }
            }
            else
            {
                // An empty destination refuses the row, and no group is created.
                refusedMsg = msg.GetMessage("8", 8, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
            }


            return refusedMsg;


        }

        /// <summary>
        /// CSVファイルのデータを一覧に追加する
        /// </summary>
        /// <param name="data"></param>
        private String UpdateGroupInfoForImport(ArrayList data)
        {
            String refusedMsg = "";
            String groupName = data[0].ToString();
            String port = data[1].ToString();
            String obj = data[2].ToString();


            // The caller has already found a group with this name. Unlike the insert path, the
            // port field is not applied here; it appears only in refusal lines.
            NoticeGroupInfo tmpNoticeGroupInfo = this.m_NoticeDataTmpAccess.SelectNameNoticeGroupInfo(groupName);


            if (!String.IsNullOrEmpty(obj))
            {
                if (obj.Contains("@"))
                {
                    refusedMsg = CheckMail(tmpNoticeGroupInfo, groupName, port, obj);
                    if (String.IsNullOrEmpty(refusedMsg))
                    {
                        tmpNoticeGroupInfo.MailList.Add(obj);
                        // Each accepted row adds one destination to the existing group, and the
                        // whole group is written back.
                        this.m_NoticeDataTmpAccess.UpdateNoticeGroupInfo(tmpNoticeGroupInfo);
                    }
                }
                else
                {
                    refusedMsg = CheckHost(tmpNoticeGroupInfo, groupName, port, obj);
                    if (String.IsNullOrEmpty(refusedMsg))
                    {
                        tmpNoticeGroupInfo.PopupList.Add(obj);
                        this.m_NoticeDataTmpAccess.UpdateNoticeGroupInfo(tmpNoticeGroupInfo);
                    }
                }
            }
            else
            {
                refusedMsg = msg.GetMessage("8", 8, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
            }

            return refusedMsg;

        }

        /// <summary>
        /// Returns an empty string when obj is accepted as a popup host, otherwise one refusal
        /// line. The checks run in order and the first failure wins: already in the group, group
        /// full, not all single-byte, then either the IPv4 check for exactly four dot-separated
        /// parts or the invalid-character check.
        /// </summary>
        private String CheckHost(NoticeGroupInfo tmpNoticeGroupInfo, String groupName, String port, String obj)
        {
            // The Shift_JIS byte count equals the character count only when every character is
            // single-byte in that encoding. For example, a three-character full-width name counts
            // six bytes and is refused.
            int inputLen = Encoding.GetEncoding("Shift_JIS").GetByteCount(obj);
            char[] invalidChars = new char[]{
		        '`', '~', '!', '@', '#', '$', '^', '&', '*', '(', ')', '=', '+', '[', ']', '{', '}', 
		        '\\', '|', ';', ':', '\'', '"', '<', '>', '/', '?', ',', '.', ' '
	        };
            char[] splitChar = { '.' };
            string refusedMsg = "";
            try
            {
                if (tmpNoticeGroupInfo.PopupList.Contains(obj))
                {
                    refusedMsg = msg.GetMessage("8", 7, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
                else if (tmpNoticeGroupInfo.PopupList.Count >= InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxPopupItems)
                {
                    APMessage tmpMsg = msg.GetMessage("8", 6, EnumMsgTypeID.ERR.ToString());
                    tmpMsg.Message = String.Format(tmpMsg.Message, InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxPopupItems);
                    refusedMsg = tmpMsg.Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
                else if (obj.Length != inputLen)
                {
                    refusedMsg = msg.GetMessage("8", 13, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
                else if (obj.Split(splitChar).Length == 4)
                {
                    string[] result = obj.Split(splitChar);
                    refusedMsg = CheckIP(result[0], result[1], result[2], result[3], groupName, port, obj);
                }
                else if (obj.IndexOfAny(invalidChars) >= 0)
                {
                    refusedMsg = msg.GetMessage("8", 14, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }

            // If a check throws, the exception is logged and the message built so far is returned.
            return refusedMsg;
        }

        /// <summary>
        /// A mail address is refused when it has characters that are not single-byte in Shift_JIS,
        /// is already in the group's mail list, or would exceed MaxMailItems, tested in that order.
        /// </summary>
        private String CheckMail(NoticeGroupInfo tmpNoticeGroupInfo, String groupName, String port, String obj)
        {
            string refused = "";
            try
            {
                int inputLen = Encoding.GetEncoding("Shift_JIS").GetByteCount(obj);

                if (obj.Length != inputLen)
                {
                    refused = msg.GetMessage("8", 15, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
                else if (tmpNoticeGroupInfo.MailList.Contains(obj))
                {
                    refused = msg.GetMessage("8", 5, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
                else if (tmpNoticeGroupInfo.MailList.Count >= InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMailItems)
                {
                    // The limit message is formatted with the configured maximum.
                    APMessage tmpMsg = msg.GetMessage("8", 4, EnumMsgTypeID.ERR.ToString());
                    tmpMsg.Message = String.Format(tmpMsg.Message, InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMailItems);
                    refused = tmpMsg.Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
            }
            catch (Exception ex)
            {
                // ログの出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                                                  ex.StackTrace + Environment.NewLine + @"[メッセージ]" +
                                                                  ex.Message);
            }

            return refused;
        }

        private String CheckIP(string strIP1, string strIP2, string strIP3, string strIP4, String groupName, String port, String obj)
        {
            int ip1 = 0;
            int ip2 = 0;
            int ip3 = 0;
            int ip4 = 0;
            bool resultNum = true;
            string refused = "";

            if (!Int32.TryParse(strIP1, out ip1))
            {
                resultNum = false;
            }
            if (!Int32.TryParse(strIP2, out ip2))
            {
                resultNum = false;
            }
            if (!Int32.TryParse(strIP3, out ip3))
            {
                resultNum = false;
            }
            if (!Int32.TryParse(strIP4, out ip4))
            {
                resultNum = false;
            }

            if (!resultNum)
            {
                refused = msg.GetMessage("8", 16, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
            }

            if (resultNum)
            {
                // Each part must lie between 0 and 255 inclusive.
                if (ip1 < 0 || ip1 > 255)
                {
                    resultNum = false;
                }
                if (ip2 < 0 || ip2 > 255)
                {
                    resultNum = false;
                }
                if (ip3 < 0 || ip3 > 255)
                {
                    resultNum = false;
                }
                if (ip4 < 0 || ip4 > 255)
                {
                    resultNum = false;
                }

                if (!resultNum)
                {
                    refused = msg.GetMessage("8", 17, EnumMsgTypeID.ERR.ToString()).Message + String.Format("({0},{1},{2})", groupName, port, obj) + "\r\n";
                }
            }

            return refused;


        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is laid out as read-only, with one full-row selection and no new-row line, so
        /// the handlers can treat the current row as the selected group. The texts set here are
        /// replaced from resources by InitControlValue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoticeGroupListSetting));
            this.grbActionSetting = new System.Windows.Forms.GroupBox();
            this.btnNoticeDelete = new System.Windows.Forms.Button();
            this.btnNoticeUpdate = new System.Windows.Forms.Button();
            this.btnNoticeAdd = new System.Windows.Forms.Button();
            this.lstNoticeList = new System.Windows.Forms.DataGridView();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.grbActionSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNoticeList)).BeginInit();
            this.SuspendLayout();
            // 
            // grbActionSetting
            // 
            this.grbActionSetting.Controls.Add(this.btnExport);
            this.grbActionSetting.Controls.Add(this.btnImport);
            this.grbActionSetting.Controls.Add(this.btnNoticeDelete);
            this.grbActionSetting.Controls.Add(this.btnNoticeUpdate);
            this.grbActionSetting.Controls.Add(this.btnNoticeAdd);
            this.grbActionSetting.Controls.Add(this.lstNoticeList);
            this.grbActionSetting.Location = new System.Drawing.Point(12, 12);
            this.grbActionSetting.Name = "grbActionSetting";
            this.grbActionSetting.Size = new System.Drawing.Size(620, 306);
            this.grbActionSetting.TabIndex = 0;
            this.grbActionSetting.TabStop = false;
            this.grbActionSetting.Text = "通知グループ一覧";
            // 
            // btnNoticeDelete
            // 
            this.btnNoticeDelete.Location = new System.Drawing.Point(178, 276);
            this.btnNoticeDelete.Name = "btnNoticeDelete";
            this.btnNoticeDelete.Size = new System.Drawing.Size(80, 24);
            this.btnNoticeDelete.TabIndex = 4;
            this.btnNoticeDelete.Text = "削除(D)";
            this.btnNoticeDelete.UseVisualStyleBackColor = true;
            this.btnNoticeDelete.Click += new System.EventHandler(this.btnNoticeDelete_Click);
            // 
            // btnNoticeUpdate
            // 
            this.btnNoticeUpdate.Location = new System.Drawing.Point(92, 276);
            this.btnNoticeUpdate.Name = "btnNoticeUpdate";
            this.btnNoticeUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnNoticeUpdate.TabIndex = 3;
            this.btnNoticeUpdate.Text = "編集(E)";
            this.btnNoticeUpdate.UseVisualStyleBackColor = true;
            this.btnNoticeUpdate.Click += new System.EventHandler(this.btnNoticeUpdate_Click);
            // 
            // btnNoticeAdd
            // 
            this.btnNoticeAdd.Location = new System.Drawing.Point(6, 276);
            this.btnNoticeAdd.Name = "btnNoticeAdd";
            this.btnNoticeAdd.Size = new System.Drawing.Size(80, 24);
            this.btnNoticeAdd.TabIndex = 2;
            this.btnNoticeAdd.Text = "新規登録(N)";
            this.btnNoticeAdd.UseVisualStyleBackColor = true;
            this.btnNoticeAdd.Click += new System.EventHandler(this.btnNoticeAdd_Click);
            // 
            // lstNoticeList
            // 
            this.lstNoticeList.AllowUserToAddRows = false;
            this.lstNoticeList.AllowUserToResizeRows = false;
            this.lstNoticeList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstNoticeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstNoticeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroupName});
            this.lstNoticeList.Location = new System.Drawing.Point(6, 18);
            this.lstNoticeList.MultiSelect = false;
            this.lstNoticeList.Name = "lstNoticeList";
            this.lstNoticeList.ReadOnly = true;
            this.lstNoticeList.RowHeadersVisible = false;
            this.lstNoticeList.RowTemplate.Height = 21;
            this.lstNoticeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstNoticeList.Size = new System.Drawing.Size(608, 252);
            this.lstNoticeList.StandardTab = true;
            this.lstNoticeList.TabIndex = 1;
            this.lstNoticeList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstNoticeList_CellDoubleClick);
            // 
            // GroupName
            // 
            this.GroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.GroupName.HeaderText = "通知グループ設定名称";
            this.GroupName.MinimumWidth = 605;
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.Width = 605;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 324);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(264, 276);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 24);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "インポート(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(350, 276);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(83, 24);
            this.btnExport.TabIndex = 6;
            this.btnExport.Text = "エクスポート(&X)";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmNoticeGroupListSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 360);
            this.Controls.Add(this.grbActionSetting);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeGroupListSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知グループ一覧画面";
            this.grbActionSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstNoticeList)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
