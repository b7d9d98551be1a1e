/*
 * Lists sort log records kept as CSV files under a SortLog folder next to the executable, with one
 * subfolder per year and month (six digits) and one file per two-digit day, and lets the user page
 * through them, export them and delete a date range. frmLog_Load and btnSearch_Click read every
 * file in the picked range into m_lstLogs, the one list all handlers share. DisplayLogData and
 * DisplaySpecLogData copy one page of at most LST_MAX_ITEMS records from it into the grid, while
 * m_nPreCount and m_nNextCount count the records before and after that page and drive the previous
 * and next buttons. m_lstLogs is created only in frmLog_Load, so that handler must run before any
 * button handler. Exceptions caught in the handlers go to InternalDataControlSingleton's Output
 * rather than to the user.
 */
using SortManagerSetting.Common;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataControls.DataAccess;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SortManagerSetting.Control;

namespace SortManagerSetting.Log
{
    /// <summary>
    /// ログ一覧画面クラス
    /// </summary>
    public partial class frmLog : System.Windows.Forms.Form
    {
        #region 変数

        //読み込んだログ一覧
        private List<LogData> m_lstLogs;
        //表示中ページより前の件数
        private int m_nPreCount;
        //表示中ページより後の件数
        private int m_nNextCount;
        //画面と一覧の原サイズ
        private int m_nFormWidth;
        private int m_nFromHeigth;
        /// <summary>
        /// These are captured once in frmLog_Load before any resize. frmLog_Resize writes the list
        /// sizes and m_nBtnLocation back when the window returns to Normal, and uses m_nFromHeigth
        /// to measure the band under the grid when maximizing.
        /// </summary>
        private int m_nListWidth;
        private int m_nListHeight;
        private System.Drawing.Point m_nBtnLocation;

        #endregion

        #region イベント

        /// <summary>
        /// Only builds the controls. Log loading, caption setup and the creation of m_lstLogs all
        /// happen in frmLog_Load.
        /// </summary>
        public frmLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面終了処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }

        /// <summary>
        /// ログ表示
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {

            // Only the date parts are compared. An inverted range shows the error message and
            // returns before the list is cleared, so the current results and page stay as they
            // were.
            if (dateStart.Value.Date > dateEnd.Value.Date)
            {
                MessageControl.OutPutMessage(msg.GetMessage("23", 1, EnumMsgTypeID.ERR.ToString()));
                return;
            }

            // The dialog is closed on the normal path and in the catch block. Its Canceled flag is
            // polled after every row read below.
            ProgressDialog pb = new ProgressDialog();

            try
            {
                pb.Show(this);
                pb.Title = rm.GetString(EnumMsgID.STR23_PRO_1.ToString());
                pb.Message = rm.GetString(EnumMsgID.STR23_PRO_2.ToString());
                pb.Cancel = true;

                //二次開放#474対応 ここから
                m_lstLogs.Clear();

                // m_lstLogs was just emptied, so a search replaces the earlier results instead of
                // adding to them. A missing log root is created so GetDirectories returns an empty
                // array instead of throwing.
                DirectoryInfo dir = new DirectoryInfo(this.m_strFilePath);
                if (!dir.Exists)
                {
                    dir.Create();
                }

                DirectoryInfo[] subDirs = dir.GetDirectories();

                // dateFormat1 accepts a four-digit year followed by a month group for the folder
                // name. dateFormat2 accepts the eight-digit key made of that folder name plus a
                // day group. All keys are fixed-width digit strings, so the CompareTo checks below
                // order them like dates.
                string dateFormat1 = "^(\\d{4})((0([1-9]{1}))|(1[0|1|2]))$";
                string dateFormat2 = "^(\\d{4})((0([1-9]{1}))|(1[0|1|2]))((0([1-9]{1}))|([1-2]([0-9]{1}))|(3[0|1]))$";
                // The picker values become keys of the same shape. A start on the 5th of March of
                // year Y gives strStartMD = Y + "03" and strStartMDD = Y + "0305". A folder Y +
                // "03" holding 07.csv then yields the key Y + "0307", which lies inside that
                // range.
                string strStartMD = dateStart.Value.Year.ToString("0000") + dateStart.Value.Month.ToString("00");
                string strEndMD = dateEnd.Value.Year.ToString("0000") + dateEnd.Value.Month.ToString("00");
                string strStartMDD = strStartMD + dateStart.Value.Day.ToString("00");
                string strEndMDD = strEndMD + dateEnd.Value.Day.ToString("00");

                // isCancel carries a cancel seen in the innermost row loop out through the file
                // loop and the folder loop. Records already added stay in m_lstLogs and are
                // displayed.
                bool isCancel = false;//ユーザーがキャンセルしたかフラグ

                //指定期間内データのみ抽出
                foreach (DirectoryInfo subDir in subDirs)
                {
                    // The folder filter works at month precision only, so a month that only partly
                    // overlaps the range is still opened and its days are filtered per file below.
                    if (Regex.IsMatch(subDir.Name, dateFormat1)
                        && subDir.Name.CompareTo(strStartMD) >= 0
                        && subDir.Name.CompareTo(strEndMD) <= 0)
                    {

                        FileInfo[] files = subDir.GetFiles();
                        foreach (FileInfo file in files)
                        {

                            // The key is the folder name plus the file name up to its first dot.
                            // strExt[1] is the second dot-separated part, so a name like
                            // 07.bak.csv is skipped, and a name with no dot gives a one-element
                            // array and is skipped too.
                            string strName = subDir.Name + file.Name.Split(new char[] { '.' })[0];
                            string[] strExt = file.Name.Split(new char[] { '.' });
                            if (strExt.Length < 2 || strExt[1].ToUpper() != "CSV")
                            {
                                continue;
                            }

                            if (Regex.IsMatch(strName, dateFormat2)
                                && strName.CompareTo(strStartMDD) >= 0
                                && strName.CompareTo(strEndMDD) <= 0)
                            {
                                // Each file has its own try block, so a bad file is logged and the
                                // rest still load. Every row needs at least eight fields, and the
                                // second and eighth must parse as int. At the first row that
                                // fails, the rows already read from that file stay in m_lstLogs
                                // and the rest of the file is dropped.
                                try
                                {
                                    //ログを読み込む
                                    List<string[]> lstAll = CSVUtil.ReadCSV(file.FullName);
                                    for (int index = 0; index < lstAll.Count; index++)
                                    {
                                        string[] strArray = lstAll[index];

                                        LogData lg = new LogData();
                                        // Fields are kept in file column order with surrounding
                                        // double quotes trimmed. PrepareData writes them back in
                                        // the same order with the quotes added again.
                                        lg.LogDateTime = strArray[0].Trim('\"');
                                        lg.Type = int.Parse(strArray[1].Trim('\"'));
                                        lg.CheckFolder = strArray[2].Trim('\"');
                                        lg.SortFolder = strArray[3].Trim('\"');
                                        lg.PreFileName = strArray[4].Trim('\"');
                                        lg.AfterFileName = strArray[5].Trim('\"');
                                        lg.NoticeName = strArray[6].Trim('\"');
                                        lg.Result = int.Parse(strArray[7].Trim('\"'));

                                        this.m_lstLogs.Add(lg);

                                        // Cancellation is checked after the row is added, so the
                                        // row read at that moment is kept.
                                        if (pb.Canceled)
                                        {
                                            isCancel = true;
                                            break;
                                        }
                                    }

                                    if (isCancel)
                                    {
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                                }
                            }
                        }

                        if (isCancel)
                        {
                            break;
                        }
                    }
                }

                //ログ件数表示
                DisplayLogData();

                m_nPreCount = 0;
                // Paging restarts at the first page: nothing comes before it, and m_nNextCount is
                // whatever did not fit. With 250 records the grid holds 100 and m_nNextCount is
                // 150, so only the next button is enabled.
                m_nNextCount = m_lstLogs.Count - this.lstLogList.Rows.Count;
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    btnNext.Enabled = true;
                }
                else
                {
                    btnNext.Enabled = false;
                }
                btnPre.Enabled = false;

                pb.Close();
                // Returns focus to this form after the progress dialog is closed.
                this.Activate();
                this.BringToFront();
                //ここまで
            }
            catch (Exception ex)
            {
                // The progress dialog is closed here too when folder access or display throws. In
                // that case m_lstLogs may hold a partial result.
                pb.Close();
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// ログをCSVファイルへ出力
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void btnOutPut_Click(object sender, EventArgs e)
        {
            // Only the default extension and the filter are set. The dialog is disposed whether or
            // not a file was chosen, and a write error is logged, not reported.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "CSV";
            dlg.Filter = "CSV Files(*.CSV)|*.CSV||";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                //二次開発#474 ここから
                try
                {
                    // PrepareData exports every record in m_lstLogs, not just the page on screen.
                    CSVUtil.WriteCSV(dlg.FileName, PrepareData());
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
                //ここまで
            }
            dlg.Dispose();
        }

        /// <summary>
        /// CSVファイルに保存するデータを作成
        /// </summary>
        private List<string[]> PrepareData()
        {
            //戻り値宣言
            List<string[]> lstAll = new List<string[]>();

            //引数セット
            string[] strHeader = new string[]
                                 { 
                                     rm.GetString(EnumMsgID.STR23_LSC_1.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_2.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_3.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_4.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_5.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_6.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_7.ToString()),
                                     rm.GetString(EnumMsgID.STR23_LSC_8.ToString()) 
                                 };

            // The header texts use the same resource keys as the grid column headings set in
            // frmLog_Load, so the first row of the export matches the grid.
            lstAll.Add(strHeader);

            foreach (LogData lg in this.m_lstLogs)
            {
                // The array length follows the grid's column count, which the designer sets to
                // eight, matching indexes 0 to 7 filled below. Type and Result are written as
                // their numbers, not as the display texts DisplayLogData chooses, and every value
                // is wrapped in double quotes.
                string[] strArray = new string[this.lstLogList.ColumnCount];

                strArray[0] = "\"" + lg.LogDateTime + "\"";
                strArray[1] = "\"" + lg.Type.ToString() + "\"";
                strArray[2] = "\"" + lg.CheckFolder + "\"";
                strArray[3] = "\"" + lg.SortFolder + "\"";
                strArray[4] = "\"" + lg.PreFileName + "\"";
                strArray[5] = "\"" + lg.AfterFileName + "\"";
                strArray[6] = "\"" + lg.NoticeName + "\"";
                strArray[7] = "\"" + lg.Result.ToString() + "\"";

                lstAll.Add(strArray);
            }

            return lstAll;
        }

        /// <summary>
        /// ログ削除
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same range check as the search, done before the confirmation so an inverted
                // range never reaches the question.
                if (dateStart.Value.Date > dateEnd.Value.Date)
                {
                    MessageControl.OutPutMessage(msg.GetMessage("23", 1, EnumMsgTypeID.ERR.ToString()));
                    return;
                }

                // Only a Yes answer goes on. Any other answer returns with the list and files
                // untouched and btnDel still enabled.
                if (MessageControl.OutPutMessage(msg.GetMessage("23", 2, EnumMsgTypeID.QES.ToString())) != DialogResult.Yes)
                {
                    return;
                }

                //二次開発#474対応 変更ここから
                //ここでは削除したくないが、削除フラグを立てる
                this.btnDel.Enabled = false;

                //リストにあるのを削除するのは直観的ではないので、内部データを持つリストを作る
                LogData[] logs = new LogData[this.m_lstLogs.Count];
                // The records are copied out so the list can be cleared and rebuilt from the ones
                // that survive.
                this.m_lstLogs.CopyTo(logs);

                for (int index = 0; index < logs.Length; index++)
                {
                    // The in-memory filter uses the date parsed from each record's LogDateTime,
                    // not the file the record came from. If DateTime.Parse throws, control jumps
                    // to the outer catch before m_lstLogs is cleared, so the list still holds
                    // every record and btnDel is re-enabled there.
                    DateTime startDate = DateTime.Parse(logs[index].LogDateTime);
                    if (startDate.Date < dateStart.Value.Date || startDate.Date > dateEnd.Value.Date)
                    {
                        continue;
                    }
                    else
                    {
                        logs[index].DelFlag = true;
                    }
                }

                //削除して再表示する
                this.m_lstLogs.Clear();
                // Only unflagged records are copied back, in their original order.
                for (int index = 0; index < logs.Length; index++)
                {
                    if (!logs[index].DelFlag)
                    {
                        this.m_lstLogs.Add(logs[index]);
                    }
                }
                this.lstLogList.Rows.Clear();
                DisplayLogData();

                // Paging is reset to the first page exactly as after a search, since the old
                // positions no longer fit the shortened list.
                m_nPreCount = 0;
                m_nNextCount = m_lstLogs.Count - this.lstLogList.Rows.Count;
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    btnNext.Enabled = true;
                }
                else
                {
                    btnNext.Enabled = false;
                }
                btnPre.Enabled = false;


                // Files are removed only after the list and grid are updated. Here folder names
                // are compared without the dateFormat1 pattern.
                DirectoryInfo dir = new DirectoryInfo(this.m_strFilePath);
                if (!dir.Exists)
                {
                    dir.Create();
                }

                DirectoryInfo[] subDirs = dir.GetDirectories();
                string strStartMD = dateStart.Value.Year.ToString("0000") + dateStart.Value.Month.ToString("00");
                string strEndMD = dateEnd.Value.Year.ToString("0000") + dateEnd.Value.Month.ToString("00");
                string strStartD = strStartMD + dateStart.Value.Day.ToString("00");
                string strEndD = strEndMD + dateEnd.Value.Day.ToString("00");

                //削除
                //2.0 項目削減
                foreach (DirectoryInfo subDir in subDirs)
                {
                    if (subDir.Name.CompareTo(strStartMD) >= 0
                        && subDir.Name.CompareTo(strEndMD) <= 0)
                    {
                        FileInfo[] files = subDir.GetFiles();
                        foreach (FileInfo file in files)
                        {
                            string strName = file.Name.Split(new char[] { '.' })[0];
                            string[] strExt = file.Name.Split(new char[] { '.' });
                            // A file qualifies only if its base name is exactly two characters
                            // with a CSV extension, and the folder name plus base name falls
                            // between strStartD and strEndD.
                            if (strName.Length != 2
                                || strExt.Length < 2
                                || strExt[1].ToUpper() != "CSV")
                            {
                                continue;
                            }

                            if ((subDir.Name + strName).CompareTo(strStartD) >= 0
                                && (subDir.Name + strName).CompareTo(strEndD) <= 0)
                            {
                                try
                                {
                                    // A file that cannot be deleted is logged and the loop moves
                                    // on. Its records have already left the list, so they come
                                    // back after the next search.
                                    file.Delete();
                                }
                                catch (Exception ex)
                                {
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                                }
                            }
                        }
                    }
                }

                // btnDel is re-enabled here on success and in the catch block on failure. The
                // early returns above happen before it is disabled.
                btnDel.Enabled = true;
                //二次開発#474対応ここまで
            }
            catch (Exception ex)
            {
                this.btnDel.Enabled = true;

                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 前100件表示
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void btnPre_Click(object sender, EventArgs e)
        {
            //二次開発#474対応 変更ここから
            try
            {
                //前100件を表示処理
                if (m_nPreCount > LST_MAX_ITEMS)
                {
                    // More than one page lies before the view. With 250 records on the last page
                    // (indexes 200 to 249), m_nPreCount is 200, so this shows indexes 100 to 199,
                    // sets m_nPreCount to 100 and m_nNextCount to 250 - 100 - 100 = 50.
                    btnPre.Enabled = true;
                    DisplaySpecLogData(m_nPreCount - LST_MAX_ITEMS, m_nPreCount - 1);
                    m_nPreCount -= LST_MAX_ITEMS;
                    m_nNextCount = m_lstLogs.Count - m_nPreCount - this.lstLogList.Rows.Count;
                }
                else
                {
                    // At most one page lies before the view. With m_nPreCount at 100 this shows
                    // indexes 0 to 99 and returns to the first page, so the previous button is
                    // turned off.
                    btnPre.Enabled = false;
                    DisplaySpecLogData(m_nPreCount - LST_MAX_ITEMS, m_nPreCount - 1);
                    m_nPreCount = 0;
                    m_nNextCount = m_lstLogs.Count - m_nPreCount - this.lstLogList.Rows.Count;
                }
                // Moving back leaves the page just left after the view, so next is enabled again.
                btnNext.Enabled = true;
                //ここまで
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 次100件表示
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //二次開発#474対応 変更ここから
            try
            {
                //次100件を表示処理
                if (m_nNextCount > LST_MAX_ITEMS)
                {
                    btnNext.Enabled = true;
                    // A full page follows, so the next LST_MAX_ITEMS records are shown. With 250
                    // records, the first page moves to indexes 100 to 199, m_nNextCount becomes 50
                    // and m_nPreCount becomes 250 - 50 - 100 = 100. Rows.Count is read after the
                    // redraw, so m_nPreCount is derived from the page now shown.
                    DisplaySpecLogData(m_nPreCount + this.lstLogList.Rows.Count, m_nPreCount + LST_MAX_ITEMS + this.lstLogList.Rows.Count - 1);
                    m_nNextCount -= LST_MAX_ITEMS;
                    m_nPreCount = m_lstLogs.Count - m_nNextCount - this.lstLogList.Rows.Count;
                }
                else
                {
                    btnNext.Enabled = false;
                    // The rest fits on one page. With 250 records and m_nPreCount at 100, this
                    // shows indexes 200 to 249, sets m_nNextCount to 0 and m_nPreCount to 250 - 0
                    // - 50 = 200.
                    DisplaySpecLogData(m_nPreCount + this.lstLogList.Rows.Count, (m_nPreCount + this.lstLogList.Rows.Count) + m_nNextCount - 1);
                    m_nNextCount = 0;
                    m_nPreCount = m_lstLogs.Count - m_nNextCount - this.lstLogList.Rows.Count;
                }
                btnPre.Enabled = true;
                //ここまで
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時引数</param>
        private void frmLog_Load(object sender, EventArgs e)
        {
            try
            {
                //文言初期化
                strInit();

                //日付初期化
                dateStart.Value = DateTime.Now;
                // With both pickers on the current day, the first read below covers only today's
                // file in this month's folder.
                dateEnd.Value = DateTime.Now;

                //画面と一覧の原サイズを保存
                m_nFormWidth = this.Size.Width;
                // The sizes are taken before any resize, so frmLog_Resize can restore the designer
                // layout.
                m_nFromHeigth = this.Size.Height;
                m_nListWidth = this.lstLogList.Size.Width;
                m_nListHeight = this.lstLogList.Size.Height;
                m_nBtnLocation = this.btnOK.Location;

                //原一覧の列タイトル設定
                this.lstLogList.Columns[0].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_1.ToString());
                // The column order must match the row arrays built in DisplayLogData and
                // DisplaySpecLogData and the header order in PrepareData.
                this.lstLogList.Columns[1].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_2.ToString());
                this.lstLogList.Columns[2].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_3.ToString());
                this.lstLogList.Columns[3].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_4.ToString());
                this.lstLogList.Columns[4].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_5.ToString());
                this.lstLogList.Columns[5].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_6.ToString());
                this.lstLogList.Columns[6].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_7.ToString());
                this.lstLogList.Columns[7].HeaderText = rm.GetString(EnumMsgID.STR23_LSC_8.ToString());

                //二次開発#474 ここから
                //仕分けログ件数初期化
                this.lblCount.Text = "0";
                // The counter labels are reset before reading. DisplayLogData rewrites them once
                // the records are in.
                this.lblFrom.Visible = false;
                this.lblMsg3.Visible = false;
                this.lblEnd.Text = "0";

                // This is the only place m_lstLogs is created. The search, delete, paging and
                // export handlers all expect it to exist.
                m_lstLogs = new List<LogData>();

                DirectoryInfo dir = new DirectoryInfo(this.m_strFilePath);
                if (!dir.Exists)
                {
                    dir.Create();
                }

                DirectoryInfo[] subDirs = dir.GetDirectories();

                // Same folder and file filtering as btnSearch_Click, but with no progress dialog
                // and no cancel check.
                string dateFormat1 = "^(\\d{4})((0([1-9]{1}))|(1[0|1|2]))$";
                string dateFormat2 = "^(\\d{4})((0([1-9]{1}))|(1[0|1|2]))((0([1-9]{1}))|([1-2]([0-9]{1}))|(3[0|1]))$";
                string strStartMD = dateStart.Value.Year.ToString("0000") + dateStart.Value.Month.ToString("00");
                string strEndMD = dateEnd.Value.Year.ToString("0000") + dateEnd.Value.Month.ToString("00");
                string strStartMDD = strStartMD + dateStart.Value.Day.ToString("00");
                string strEndMDD = strEndMD + dateEnd.Value.Day.ToString("00");

                //指定した年月フォルダを取得
                foreach (DirectoryInfo subDir in subDirs)
                {
                    if (Regex.IsMatch(subDir.Name, dateFormat1)
                        && subDir.Name.CompareTo(strStartMD) >= 0
                        && subDir.Name.CompareTo(strEndMD) <= 0)
                    {

                        FileInfo[] files = subDir.GetFiles();
                        foreach (FileInfo file in files)
                        {

                            string strName = subDir.Name + file.Name.Split(new char[] { '.' })[0];
                            string[] strExt = file.Name.Split(new char[] { '.' });
                            if (strExt.Length < 2 || strExt[1].ToUpper() != "CSV")
                            {
                                continue;
                            }

                            if (Regex.IsMatch(strName, dateFormat2)
                                && strName.CompareTo(strStartMDD) >= 0
                                && strName.CompareTo(strEndMDD) <= 0)
                            {
                                try
                                {
                                    //ログを読み込む
                                    List<string[]> lstAll = CSVUtil.ReadCSV(file.FullName);
                                    for (int index = 0; index < lstAll.Count; index++)
                                    {
                                        string[] strArray = lstAll[index];

                                        LogData lg = new LogData();
                                        lg.LogDateTime = strArray[0].Trim('\"');
                                        lg.Type = int.Parse(strArray[1].Trim('\"'));
                                        lg.CheckFolder = strArray[2].Trim('\"');
                                        lg.SortFolder = strArray[3].Trim('\"');
                                        lg.PreFileName = strArray[4].Trim('\"');
                                        lg.AfterFileName = strArray[5].Trim('\"');
                                        lg.NoticeName = strArray[6].Trim('\"');
                                        lg.Result = int.Parse(strArray[7].Trim('\"'));

                                        this.m_lstLogs.Add(lg);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                                }
                            }
                        }
                    }
                }
                //ログ件数表示
                DisplayLogData();

                m_nPreCount = 0;
                m_nNextCount = m_lstLogs.Count - this.lstLogList.Rows.Count;
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    btnNext.Enabled = true;
                }
                else
                {
                    btnNext.Enabled = false;
                }
                btnPre.Enabled = false;

                // DisplayLogData already sets btnOutPut from the grid's row count. This sets the
                // same state again once paging is set up.
                if (this.lstLogList.Rows.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                }
                else
                {
                    btnOutPut.Enabled = true;
                }
                //ここまで
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 文言初期化
        /// </summary>
        private void strInit()
        {
            // Every caption is read from the resource manager rm and replaces the designer text.
            this.Text = rm.GetString(EnumMsgID.STR23_FRM_1.ToString());
            this.grbRange.Text = rm.GetString(EnumMsgID.STR23_GRB_1.ToString());
            this.lblStartDate.Text = rm.GetString(EnumMsgID.STR23_LBL_1.ToString());
            this.lblEndDate.Text = rm.GetString(EnumMsgID.STR23_LBL_2.ToString());
            this.lblMsg1.Text = rm.GetString(EnumMsgID.STR23_LBL_3.ToString());
            this.lblMsg2.Text = rm.GetString(EnumMsgID.STR23_LBL_4.ToString());
            this.lblMsg3.Text = rm.GetString(EnumMsgID.STR23_LBL_5.ToString());
            this.lblMsg4.Text = rm.GetString(EnumMsgID.STR23_LBL_6.ToString());
            this.btnSearch.Text = rm.GetString(EnumMsgID.STR23_BTN_1.ToString());
            this.btnOutPut.Text = rm.GetString(EnumMsgID.STR23_BTN_2.ToString());
            this.btnDel.Text = rm.GetString(EnumMsgID.STR23_BTN_3.ToString());
            this.btnPre.Text = rm.GetString(EnumMsgID.STR23_BTN_4.ToString());
            this.btnNext.Text = rm.GetString(EnumMsgID.STR23_BTN_5.ToString());
            this.btnOK.Text = rm.GetString(EnumMsgID.STR23_BTN_6.ToString());
        }

        /// <summary>
        /// ログを表示
        /// </summary>
        private void DisplayLogData()
        {
            try
            {
                this.lstLogList.Rows.Clear();
                // With no records the grid stays empty, export is disabled, and the counter shows
                // 0 with the range start and dash hidden.
                if (this.m_lstLogs.Count <= 0)
                {
                    this.btnOutPut.Enabled = false;

                    this.lblCount.Text = this.m_lstLogs.Count.ToString();
                    this.lblFrom.Visible = false;
                    this.lblMsg3.Visible = false;
                    this.lblEnd.Text = "0";
                    return;
                }

                //二次開発#474 ここから
                int length = this.m_lstLogs.Count;
                if (this.m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    length = LST_MAX_ITEMS;
                }

                //一覧にデータを追加
                for (int index = 0; index < length; index++)
                {
                    LogData lg = this.m_lstLogs[index];
                    string type = "";
                    string result = "";
                    // Types 0 and 1 get their own texts. Any other value, negatives included, gets
                    // m_conStrTypeFax.
                    switch (lg.Type)
                    {
                        case 0:
                            type = m_conStrTypeScan;
                            break;
                        case 1:
                            type = m_conStrTypeOther;
                            break;
                        default:
                            type = m_conStrTypeFax;
                            break;
                    }

                    // Result values outside 0 to 3 leave the result cell empty instead of failing.
                    if (lg.Result == 0)
                    {
                        result = m_conStrResultOK;
                    }
                    else if (lg.Result == 1)
                    {
                        result = m_conStrError;
                    }
                    else if (lg.Result == 2)
                    {
                        result = m_conStrRenameError;
                    }
                    else if (lg.Result == 3)
                    {
                        result = m_conStrSortError;
                    }

                    // Cells are added in the order of the grid's eight columns, with the type and
                    // result replaced by their display texts.
                    this.lstLogList.Rows.Add(new object[] { lg.LogDateTime,
                                                  type,
                                                  lg.CheckFolder,
                                                  lg.SortFolder,
                                                  lg.PreFileName,
                                                  lg.AfterFileName,
                                                  lg.NoticeName,
                                                  result
                    });
                }

                // length - 1 <= 0 means a single record, so only the end number is shown.
                // Otherwise the labels show the total and the range 1 to length, for example 250
                // total with 1 to 100.
                if (length - 1 <= 0)
                {
                    this.lblCount.Text = this.m_lstLogs.Count.ToString();
                    this.lblFrom.Visible = false;
                    this.lblMsg3.Visible = false;
                    this.lblEnd.Text = length.ToString();
                }
                else
                {
                    this.lblCount.Text = this.m_lstLogs.Count.ToString();
                    this.lblFrom.Visible = true;
                    this.lblMsg3.Visible = true;
                    this.lblFrom.Text = "1";
                    this.lblEnd.Text = length.ToString();
                }

                if (this.lstLogList.Rows.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                }
                else
                {
                    btnOutPut.Enabled = true;
                }
                //ここまで
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// ログを表示
        /// </summary>
        private void DisplaySpecLogData(int nStart, int nEnd)
        {
            try
            {
                // nStart and nEnd are zero-based, inclusive indexes into m_lstLogs, and both must
                // lie within the list. An index outside it throws, the catch only logs, and the
                // grid is left cleared.
                this.lstLogList.Rows.Clear();

                //一覧にデータを追加
                for (int index = nStart; index <= nEnd; index++)
                {
                    LogData lg = this.m_lstLogs[index];
                    string type = "";
                    string result = "";
                    switch (lg.Type)
                    {
                        case 0:
                            type = m_conStrTypeScan;
                            break;
                        case 1:
                            type = m_conStrTypeOther;
                            break;
                        default:
                            type = m_conStrTypeFax;
                            break;
                    }

                    if (lg.Result == 0)
                    {
                        result = m_conStrResultOK;
                    }
                    else if (lg.Result == 1)
                    {
                        result = m_conStrError;
                    }
                    else if (lg.Result == 2)
                    {
                        result = m_conStrRenameError;
                    }
                    else if (lg.Result == 3)
                    {
                        result = m_conStrSortError;
                    }

                    this.lstLogList.Rows.Add(new object[] { lg.LogDateTime,
                                                  type,
                                                  lg.CheckFolder,
                                                  lg.SortFolder,
                                                  lg.PreFileName,
                                                  lg.AfterFileName,
                                                  lg.NoticeName,
                                                  result
                    });
                }

                // The labels show one-based numbers, so indexes 100 to 199 appear as 101 to 200.
                // When nEnd equals nStart only the end number is shown, like the single-record
                // case in DisplayLogData.
                if (nEnd - nStart <= 0)
                {
                    this.lblCount.Text = this.m_lstLogs.Count.ToString();
                    this.lblFrom.Visible = false;
                    this.lblMsg3.Visible = false;
                    int end = nEnd + 1;
                    this.lblEnd.Text = end.ToString();
                }
                else
                {
                    this.lblCount.Text = this.m_lstLogs.Count.ToString();
                    this.lblFrom.Visible = true;
                    this.lblMsg3.Visible = true;
                    int start = nStart + 1;
                    int end = nEnd + 1;
                    this.lblFrom.Text = start.ToString();
                    this.lblEnd.Text = end.ToString();
                }

                if (this.lstLogList.Rows.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                }
                else
                {
                    btnOutPut.Enabled = true;
                }
                //ここまで
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        #endregion

        private void frmLog_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                // The grid keeps its left margin on both sides. Below it, space is reserved equal
                // to the original form height minus the button's top. The button is then
                // right-aligned to the grid and placed 5 pixels under it.
                int lstWidth = this.Size.Width - this.lstLogList.Location.X * 2;
                int lstHeigth = this.Size.Height - this.lstLogList.Location.Y - (m_nFromHeigth - btnOK.Location.Y);
                this.lstLogList.Width = lstWidth;
                this.lstLogList.Height = lstHeigth;

                int btnLocationX = this.lstLogList.Location.X + (this.lstLogList.Size.Width - this.btnOK.Size.Width);
                int btnLocationY = this.lstLogList.Location.Y + this.lstLogList.Size.Height + 5;
                System.Drawing.Point location = new Point(btnLocationX, btnLocationY);
                this.btnOK.Location = location;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // Restores the sizes captured in frmLog_Load. The form's own size is not changed
                // here.
                this.lstLogList.Width = m_nListWidth;
                this.lstLogList.Height = m_nListHeight;
                this.btnOK.Location = m_nBtnLocation;
            }
        }
    }
}
