/*
 * Shows, exports and deletes sort log entries stored as CSV files under a SortLog folder beside
 * the application. The folder holds yyyyMM subfolders, and each subfolder holds dd.csv files.
 * Loading runs on form load and on search: it filters folders and files by the two date pickers,
 * parses each CSV row into a LogData, and collects the results in m_lstLogs, the one list that
 * display, paging, export and delete all read. The grid shows at most LST_MAX_ITEMS entries at a
 * time. m_nPreCount and m_nNextCount count the entries before and after the visible page, so pre +
 * shown rows + next equals the list count. Errors are written to the shared singleton's log; only
 * a few cases also show a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Professional;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Log
{
    /// <summary>
    /// ¥Ä¥¢¥í¥°ÊÌ¾È²¼ÌÉ½¼¨¥Õ¥á¡¼¥à¥¯¥é¥¹¤Ç¤¹¡£
    /// </summary>
    public class frmSortLogView : Form
    {
        #region ÄêµÁ¡¢Êѿ৤

        /// <summary>
        /// ¥ê¥½¡¼¥¹Éô²
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// ¥á¥Ã¥»¡¼¥¸¥Ç¡¼¥¿Àß·×½èÍý
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// ¥Õ¥¡¥¤¥ëÀèÆ⤠
        /// </summary>
        private string m_strFilePath = AppDomain.CurrentDomain.BaseDirectory + "SortLog/";
        /// <summary>
        /// Rename¡öÄ´¤Ù»þ¥¨¥é¡¼Ê¸»úÎó
        /// </summary>
        private string m_conStrRenameError = rm.GetString("STR2_RET_1");
        /// <summary>
        /// À®¸ùÊ̤ν¸·×·ë²ÌÊ¸»úÎó
        /// </summary>
        private string m_conStrResultOK = rm.GetString("STR2_RET_2");
        /// <summary>
        /// ¥½¡¼¥ÈÀ®ÉÔ²ÄÊ̤ÎÊ¸»úÎó
        /// </summary>
        private string m_conStrSortError = rm.GetString("STR2_RET_3");
        /// <summary>
        /// ¤½¤ÎÂ¾¥¨¥é¡¼Ê¸»úÎó
        /// </summary>
        private string m_conStrError = rm.GetString("STR2_RET_4");

        /// <summary>
        /// ¥¹¥­¥ã¥óÊýË¡¤Î¥Ä¥¢¥í¥°ÊÌʸ»úÎó
        /// </summary>
        private string m_conStrTypeScan = rm.GetString("STR2_RET_5");

        /// <summary>
        /// ¤½¤ÎÂ¾¤Î¥Ä¥¢¥í¥°ÊÌʸ»úÎó
        /// </summary>
        private string m_conStrTypeOther = rm.GetString("STR2_RET_6");

        /// <summary>
        /// BOX°ÆÆâ¤Î¥Ä¥¢¥í¥°ÊÌʸ»úÎó
        /// </summary>
        private string m_conStrTypeBox = rm.GetString("STR2_RET_7");

        /// <summary>
        /// TSI¼õ¿®¤Î¥Ä¥¢¥í¥°ÊÌʸ»úÎó
        /// </summary>
        private string m_conStrTypeTSI = rm.GetString("STR2_RET_8");

        /// <summary>
        /// TSI¼õ¿®ÅÅÊá¤Î¥Ä¥¢¥í¥°ÊÌʸ»úÎó
        /// </summary>
        private string m_conStrTypeFAXTran = rm.GetString("STR2_RET_9");

        /// <summary>
        /// ¥Ç¡¼¥¿¥Ï¥ó¥É¥ë
        /// </summary>
        private List<LogData> m_lstLogs;

        /// <summary>
        /// ÁÁÁíÅÙÁ°
        /// </summary>
        private int m_nPreCount;

        /// <summary>
        /// ÁÁÁíÅÙ¸å
        /// </summary>
        private int m_nNextCount;

        /// <summary>
        /// ¥ê¥¹¥È¤ÎÉÁ²è¸Â³¦Ãͳä
        /// </summary>
        private const int LST_MAX_ITEMS = 100;

        #endregion

        #region ¥É¥Ç¥£¥Ð¥¤¥¹£Ï£Ë¥Ü¥¿¥ó·¿

        #endregion

        #region ¥¹¥­¥óÀ°ÎóÆâḬ̀ʳ°¤ÎÄêµÁ¡¢Êѿ৤

        #endregion  ¥¹¥­¥óÀ°ÎóÆâḬ̀ʳ°¤ÎÄêµÁ¡¢Êѿ৤

        #region ¥³¥ó¥¹¥È¥é¥¯¥¿

        /// <summary>
        /// ¥³¥ó¥¹¥È¥é¥¯¥¿¡¼
        /// </summary>
        public frmSortLogView()
        {
            // InitializeComponent builds the controls and wires the Load and Click handlers, so no
            // log data is read until the form's Load event fires.
            InitializeComponent();
        }
        #endregion

        #region ¥¤¥Ù¥ó¥È

        /// <summary>
        /// ¥Õ¥©¡¼¥à¥í¡¼¥É
        /// </summary>
        /// <param name="sender">¥¤¥Ù¥ó¥È¤òȯÀ¸¤µ¤»¤¿¥ª¥Ö¥¸¥§¥¯¥È</param>
        /// <param name="e">¥¤¥Ù¥ó¥È»ØÄꥤ¥Ù¥ó¥È¥¤¥ó¥¹¥¿¥ó¥¹</param>
        private void frmSortLogView_Load(object sender, EventArgs e)
        {
            // The whole load is wrapped so that a failure is logged and the form still opens; the
            // column auto-resize after the catch runs either way.
            try
            {
                // Icon
                this.Icon = Resources.start;

                // Message¤ÎÄêµÁ
                this.InitString();

                // dateTimePicker¤Îµ¯Æ°»þÉ½¼¨
                this.dateStart.Value = DateTime.Now;
                // Both pickers start at the current time, so the start and end keys built below
                // are normally equal and the first load covers a single day's file.
                this.dateEnd.Value = DateTime.Now;

                // µ¯Æ°»þÉôʬ
                this.lblTotal.Text = "0";
                // The range part of the counter is hidden until DisplayLogData shows more than one
                // row.
                this.lblFrom.Visible = false;
                this.lblCount3.Visible = false;
                this.lblTo.Text = "0";

                // m_lstLogs is created here, so the search, delete, paging and export handlers
                // rely on Load having reached this point.
                m_lstLogs = new List<LogData>();
                // A missing log root is created so that GetDirectories below has a folder to read
                // and simply returns nothing on a fresh install.
                DirectoryInfo di = new DirectoryInfo(m_strFilePath);
                if (!di.Exists)
                {
                    di.Create();
                }

                DirectoryInfo[] diArry = di.GetDirectories();
                // regex1 is checked against month folder names: four digits followed by a month
                // part starting with 0 or 1. regex2 is checked against folder name plus file stem
                // and adds a day part.
                string regex1 = @"^(\d{4})((0([1-9]{1}))|(1[0|1|2]))$";
                string regex2 = @"^(\d{4})((0([1-9]{1}))|(1[0|1|2]))((0([1-9]{1}))|([1-2]([0-9]{1}))|(3[0|1]))$";

                string strStart1, strEnd1;
                string strStart2, strEnd2;

                // Keys are zero-padded to a fixed width so that plain string CompareTo orders them
                // the same way as the dates: month 3 becomes "03", which sorts before "11",
                // whereas unpadded "3" would sort after it.
                strStart1 = this.dateStart.Value.Year.ToString("0000") + this.dateStart.Value.Month.ToString("00");
                strEnd1 = this.dateEnd.Value.Year.ToString("0000") + this.dateEnd.Value.Month.ToString("00");

                // Day-level yyyyMMdd keys bound the files inside a month folder, because the first
                // and last month folders may reach past the chosen range.
                strStart2 = strStart1 + this.dateStart.Value.Day.ToString("00");
                strEnd2 = strEnd1 + this.dateEnd.Value.Day.ToString("00");

                // A folder is opened only if its name matches regex1 and lies within
                // strStart1..strEnd1, inclusive at both ends.
                foreach (DirectoryInfo tempDir in diArry)
                {
                    if (Regex.IsMatch(tempDir.Name, regex1) && tempDir.Name.CompareTo(strStart1) >= 0 && tempDir.Name.CompareTo(strEnd1) <= 0)
                    {
                        FileInfo[] fileInfoArry = tempDir.GetFiles();
                        foreach (FileInfo tempFile in fileInfoArry)
                        {
                            // Folder name plus the part of the file name before the first dot
                            // gives the day key; a folder named yyyyMM holding 07.csv yields
                            // yyyyMM07.
                            string tempFullName = tempDir.Name + tempFile.Name.Split('.')[0];
                            string[] strSplit = tempFile.Name.Split('.');

                            // A file is read only if it has an extension, the text after its first
                            // dot is CSV in any letter case, its day key matches regex2 and the
                            // key lies within the day range. A file named 07.old.csv is skipped
                            // because its second part is "old".
                            if (strSplit.Length < 2 || strSplit[1].ToUpper() != "CSV" || !Regex.IsMatch(tempFullName, regex2) || tempFullName.CompareTo(strStart2) < 0 || tempFullName.CompareTo(strEnd2) > 0) continue;
                            // Errors are caught per file. Rows parsed before a bad row stay in the
                            // list, the rest of that file is dropped, and the loop carries on with
                            // the next file.
                            try
                            {
                                // Each row must hold at least nine fields in a fixed order; a
                                // shorter row throws on indexing and ends the reading of this
                                // file.
                                List<string[]> aryLst = CSVUtil.ReadCSV(tempFile.FullName);
                                for (int i = 0; i < aryLst.Count; i++)
                                {
                                    string[] strTemp = aryLst[i];
                                    LogData data = new LogData();
                                    // Surrounding double quotes are trimmed from every field;
                                    // PrepareData adds them back on export.
                                    data.LogDateTime = strTemp[0].Trim('"');
                                    // Type and Result are stored as integer codes and turned into
                                    // text only when rows are displayed; a non-numeric value
                                    // throws FormatException and ends the reading of this file.
                                    data.Type = Int32.Parse(strTemp[1].Trim('"'));
                                    data.CheckFolder = strTemp[2].Trim('"');
                                    data.SortFolder = strTemp[3].Trim('"');
                                    data.PreFileName = strTemp[4].Trim('"');
                                    data.AfterFileName = strTemp[5].Trim('"');
                                    data.NoticeName = strTemp[6].Trim('"');
                                    data.Result = Int32.Parse(strTemp[7].Trim('"'));
                                    data.MFPName = strTemp[8].Trim('"');
                                    m_lstLogs.Add(data);
                                }
                            }
                            catch (Exception ec)
                            {
                                // The log text is the stack trace followed by the exception
                                // message, the same format every catch in this form uses.
                                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
                            }
                        }
                    }
                }

                // DisplayLogData must run before the counters are set, because m_nNextCount uses
                // the row count it leaves. Example: 250 entries give 100 rows shown and
                // m_nNextCount = 150.
                this.DisplayLogData();
                m_nPreCount = 0;
                m_nNextCount = m_lstLogs.Count - lstLogList.Rows.Count;
                // Next is enabled only when the list holds more than one page. Prev always starts
                // disabled because the first page is shown.
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    // ¼¡¤Ø¥Ü¥¿¥óÍ­¸ú²½
                    this.btnNext.Enabled = true;
                }
                else
                {
                    // ¼¡¤Ø¥Ü¥¿¥ó̵¸ú²½
                    this.btnNext.Enabled = false;
                }
                // Á°¤Ø¥Ü¥¿¥ó̵¸ú²½
                this.btnPrev.Enabled = false;

                // Export is available only when the grid has at least one row.
                if (lstLogList.Rows.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                }
                else
                {
                    btnOutPut.Enabled = true;
                }
            }
            catch (Exception ec)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }

            // Sits outside the try so the columns fit their contents even when loading failed
            // part-way.
            lstLogList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Ê Â¼Ã¯¡¼¥Ç¥£¥¹¥×¥ì¥¤³«ºÑ¤ß¥¤¥Ù¥ó¥È
        /// </summary>
        /// <param name="sender">¥¤¥Ù¥ó¥È¤òȯÀ¸¤µ¤»¤¿¥ª¥Ö¥¸¥§¥¯¥È</param>
        /// <param name="e">¥¤¥Ù¥ó¥È»ØÄꥤ¥Ù¥ó¥È¥¤¥ó¥¹¥¿¥ó¥¹</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the form needs no save step; files are written or removed only by the export
            // and delete buttons.
            this.Close();
        }

        /// <summary>
        /// Ì¸¡º÷¡¼¥Ü¥¿¥óÏ¢ÁõÍѥ᥽¥Ã¥É
        /// </summary>
        /// <param name="sender">¥¤¥Ù¥ó¥È¤òȯÀ¸¤µ¤»¤¿¥ª¥Ö¥¸¥§¥¯¥È</param>
        /// <param name="e">¥¤¥Ù¥ó¥È¤Ë´Ø¤¹¤ëÊä½õ¾ðÊó</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An inverted range is rejected before anything is cleared, so the previous results
            // stay on screen.
            if (this.dateStart.Value.Date > this.dateEnd.Value.Date)
            {
                MessageControl.OutPutMessage(msg.GetMessage("2", 1));
                return;
            }

            // The progress dialog is shown modeless over this form, and its Canceled flag is
            // polled after each row is read.
            ProgressDialog dlg = new ProgressDialog();
            try
            {
                dlg.Show(this);
                dlg.Title = rm.GetString("STR2_PRO_1");
                dlg.Message = rm.GetString("STR2_PRO_2");

                // The list is cleared in place, so every handler keeps reading the same list
                // object.
                m_lstLogs.Clear();
                DirectoryInfo di = new DirectoryInfo(m_strFilePath);
                if (!di.Exists)
                {
                    di.Create();
                }

                DirectoryInfo[] diArry = di.GetDirectories();
                string regex1 = @"^(\d{4})((0([1-9]{1}))|(1[0|1|2]))$";
                string regex2 = @"^(\d{4})((0([1-9]{1}))|(1[0|1|2]))((0([1-9]{1}))|([1-2]([0-9]{1}))|(3[0|1]))$";

                string strStart1, strEnd1;
                string strStart2, strEnd2;
                // isCanceled carries a cancel request out of the row loop, the file loop and the
                // folder loop; each loop checks it and breaks.
                bool isCanceled = false;

                strStart1 = this.dateStart.Value.Year.ToString("0000") + this.dateStart.Value.Month.ToString("00");
                strEnd1 = this.dateEnd.Value.Year.ToString("0000") + this.dateEnd.Value.Month.ToString("00");

                strStart2 = strStart1 + this.dateStart.Value.Day.ToString("00");
                strEnd2 = strEnd1 + this.dateEnd.Value.Day.ToString("00");

                foreach (DirectoryInfo tempDir in diArry)
                {
                    // Same folder filter as in the load handler, written as an early continue.
                    if (!Regex.IsMatch(tempDir.Name, regex1) || tempDir.Name.CompareTo(strStart1) < 0 ||
                        tempDir.Name.CompareTo(strEnd1) > 0) continue;
                    FileInfo[] fileInfoArry = tempDir.GetFiles();
                    foreach (FileInfo tempFile in fileInfoArry)
                    {
                        string tempFullName = tempDir.Name + tempFile.Name.Split('.')[0];
                        string[] strSplit = tempFile.Name.Split('.');

                        if (strSplit.Length < 2 || strSplit[1].ToUpper() != "CSV" || !Regex.IsMatch(tempFullName, regex2) || tempFullName.CompareTo(strStart2) < 0 || tempFullName.CompareTo(strEnd2) > 0) continue;
                        try
                        {
                            List<string[]> aryLst = CSVUtil.ReadCSV(tempFile.FullName);
                            for (int i = 0; i < aryLst.Count; i++)
                            {
                                string[] strTemp = aryLst[i];
                                LogData data = new LogData();
                                data.LogDateTime = strTemp[0].Trim('"');
                                data.Type = Int32.Parse(strTemp[1].Trim('"'));
                                data.CheckFolder = strTemp[2].Trim('"');
                                data.SortFolder = strTemp[3].Trim('"');
                                data.PreFileName = strTemp[4].Trim('"');
                                data.AfterFileName = strTemp[5].Trim('"');
                                data.NoticeName = strTemp[6].Trim('"');
                                data.Result = Int32.Parse(strTemp[7].Trim('"'));
                                data.MFPName = strTemp[8].Trim('"');
                                m_lstLogs.Add(data);

                                // Cancellation is checked after the row has been added, so the row
                                // read last is kept and the partial results are displayed below.
                                if (dlg.Canceled)
                                {
                                    isCanceled = true;
                                    break;
                                }
                            }

                            if (isCanceled)
                            {
                                break;
                            }
                        }
                        catch (Exception ec)
                        {
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
                        }
                    }

                    if (isCanceled)
                    {
                        break;
                    }
                }

                // Paging is reset exactly as on load, so a search always shows its first page with
                // Prev disabled.
                this.DisplayLogData();
                this.m_nPreCount = 0;
                this.m_nNextCount = m_lstLogs.Count - lstLogList.Rows.Count;
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    // ¼¡¤Ø¥Ü¥¿¥óÍ­¸ú²½
                    this.btnNext.Enabled = true;
                }
                else
                {
                    // ¼¡¤Ø¥Ü¥¿¥ó̵¸ú²½
                    this.btnNext.Enabled = false;
                }
                // Á°¤Ø¥Ü¥¿¥ó̵¸ú²½
                this.btnPrev.Enabled = false;

                // The dialog is closed before this form is reactivated and brought back in front
                // of other windows.
                dlg.Close();
                Activate();
                BringToFront();
            }
            catch (Exception ec)
            {
                // On failure only the dialog is closed; the grid keeps the rows it showed before
                // the search started.
                dlg.Close();
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }
        }

        /// <summary>
        /// ½ÐÎϥܥ¿¥óÏ¢ÁõÍѥ᥽¥Ã¥É
        /// </summary>
        /// <param name="sender">¥¤¥Ù¥ó¥È¤òȯÀ¸¤µ¤»¤¿¥ª¥Ö¥¸¥§¥¯¥È</param>
        /// <param name="e">¥¤¥Ù¥ó¥È¤Ë´Ø¤¹¤ëÊä½õ¾ðÊó</param>
        private void btnOutPut_Click(object sender, EventArgs e)
        {
            // The save dialog's title and file filter both come from resources.
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Title = rm.GetString("STR200_DLG_3");
            fileDlg.Filter = rm.GetString("STR200_DLG_4");
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // PrepareData covers all of m_lstLogs, not just the page visible in the grid,
                    // and hands WriteCSV fields that are already quoted.
                    CSVUtil.WriteCSV(fileDlg.FileName, PrepareData());
                    // The success message appears only when writing did not throw.
                    MessageControl.OutPutMessage(msg.GetMessage("2", 4));
                }
                catch (Exception ec)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
                    MessageControl.OutPutMessage(msg.GetMessage("2", 3));
                }
            }
            // The dialog is disposed whether or not the user confirmed a file name.
            fileDlg.Dispose();
        }

        /// <summary>
        /// ´Ø¿ô̾£ºbtnDelete_Click
        /// ´Ø¿ô³µÍס§¾ÃµëÅÙ´¶¡¼¥Ü¥¿¥ó²¡²¼¥¤¥Ù¥ó¥[¥É
        ///
        /// ¸Æ½Ð·µ»Ñ¡§sender    EVENT¤òȯÀ¸¤·¤¿¥ª¥Ö¥¸¥§¥¯¥È
        ///           e      EVENT¤Ë´Ø¤¹¤ëÊä½õ¾ðÊó
        /// ÌáÎ͡ʷ¿¡Ë¡§void
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Same inverted-range check as the search button.
                if (this.dateStart.Value.Date > this.dateEnd.Value.Date)
                {// ³«»ÏÆü¤ÈÃÙ»ßÆü¤¬Åù¤·¤¤¾ì¹ç
                    MessageControl.OutPutMessage(msg.GetMessage("2", 1));
                    return;
                }

                // »ÅÍÍËܤˤ¢¤ê¤¿¤¤Ê¸¤òÅŻҲ½

                // ¾å°ÌÉÔÄ¶¹ÔÎó·¿¤ÎɽÌ¿¤òɽ¼¨¤¹¤ë
                APMessage msgPM = msg.GetMessage("2", 2);
                // The confirmation message is a format string: {0} and {1} receive the start and
                // end dates formatted as yyyy/MM/dd.
                msgPM.Message = string.Format(msgPM.Message, this.dateStart.Value.Date.ToString("yyyy/MM/dd"), this.dateEnd.Value.Date.ToString("yyyy/MM/dd"));

                // Any answer other than Yes leaves both the list and the files untouched.
                if (MessageControl.OutPutMessage(msgPM) != DialogResult.Yes)
                {// ¹Ô¤Î¿ô¤¬0¤«¤éÁªÂò¤µ¤ì¤Æ¤¤¤ë¹Ô¤Î¿ô¤òOld¤Ë¤¹¤ë´Ø¿ô¤òǧ¤ì¤·¤§Åö¥Ü¥¿¥ó²¡²¼»þ¤Ë¼Â¹Ô
                    return;
                }
                // The button stays disabled while deleting and is re-enabled at the end or in the
                // catch.
                btnDelete.Enabled = false;

                // The list is copied to an array so entries can be flagged there and the list then
                // rebuilt from the survivors.
                LogData[] datas = new LogData[m_lstLogs.Count];
                m_lstLogs.CopyTo(datas);

                for (int i = 0; i < datas.Length; i++)
                {
                    // Each entry's LogDateTime text is parsed back to a DateTime, and only its
                    // date part is compared, inclusive at both ends. A text that cannot be parsed
                    // throws to the outer catch before the list is cleared, so m_lstLogs stays as
                    // it was.
                    DateTime datetimetemp = DateTime.Parse(datas[i].LogDateTime);
                    if (datetimetemp.Date >= dateStart.Value.Date && datetimetemp.Date <= dateEnd.Value.Date)
                    {
                        datas[i].DelFlag = true;
                    }
                }

                // The rebuild keeps only unflagged entries, in their original order.
                m_lstLogs.Clear();
                for (int i = 0; i < datas.Length; i++)
                {
                    if (!datas[i].DelFlag)
                    {
                        m_lstLogs.Add(datas[i]);
                    }
                }

                lstLogList.Rows.Clear();

                // The grid is redrawn from the first page, and the paging counters are reset as
                // after a search.
                DisplayLogData();

                this.m_nPreCount = 0;
                this.m_nNextCount = m_lstLogs.Count - lstLogList.Rows.Count;
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    // ¼¡¤Ø¥Ü¥¿¥óÍ­¸ú²½
                    this.btnNext.Enabled = true;
                }
                else
                {
                    // ¼¡¤Ø¥Ü¥¿¥ó̵¸ú²½
                    this.btnNext.Enabled = false;
                }
                // Á°¤Ø¥Ü¥¿¥ó̵¸ú²½
                this.btnPrev.Enabled = false;

                // Files on disk are removed only after the list and grid have been updated, so a
                // later failure here does not bring the removed entries back on screen.
                DirectoryInfo di = new DirectoryInfo(m_strFilePath);
                if (!di.Exists)
                {
                    di.Create();
                }

                DirectoryInfo[] diArry = di.GetDirectories();
                // ToString("yyyyMMdd") produces the same fixed-width day keys that the load and
                // search handlers build by hand.
                string strStart1 = this.dateStart.Value.Year.ToString("0000") + this.dateStart.Value.Month.ToString("00");
                string strEnd1 = this.dateEnd.Value.Year.ToString("0000") + this.dateEnd.Value.Month.ToString("00");
                string strStart2 = dateStart.Value.ToString("yyyyMMdd");
                string strEnd2 = dateEnd.Value.ToString("yyyyMMdd");

                foreach (DirectoryInfo tempDir in diArry)
                {
                    // Unlike load and search, folder names are not checked against regex1 here;
                    // only the range comparison selects folders.
                    if (tempDir.Name.CompareTo(strStart1) >= 0 && tempDir.Name.CompareTo(strEnd1) <= 0)
                    {
                        FileInfo[] fileInfoArry = tempDir.GetFiles();
                        foreach (FileInfo tempFile in fileInfoArry)
                        {
                            string[] strSplit = tempFile.Name.Split('.');
                            // A file is deleted only when the part before its first dot is exactly
                            // two characters and the part after it is CSV in any letter case.
                            if (strSplit[0].Length == 2 && strSplit.Length >= 2 && strSplit[1].ToUpper() == "CSV")
                            {
                                string tempFullName = tempDir.Name + strSplit[0];
                                // The day key must lie within the selected range, inclusive at
                                // both ends.
                                if ((tempFullName.CompareTo(strStart2) >= 0 && tempFullName.CompareTo(strEnd2) <= 0))
                                {
                                    try
                                    {
                                        // ¤³¤³¤Ç¥Õ¥¡¥¤¥ë¤òºï½ü
                                        tempFile.Delete();
                                    }
                                    catch (Exception ec)
                                    {
                                        // A file that cannot be deleted is logged, and the
                                        // remaining files are still processed.
                                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                this.btnDelete.Enabled = true;
            }
            catch (Exception ec)
            {
                this.btnDelete.Enabled = true;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }
        }

        /// <summary>
        /// Á°¤Ø¥Ü¥¿¥ó¥¤¥Ù¥ó¥È
        /// </summary>
        /// <param name="sender">¥¤¥Ù¥ó¥È¤òȯÀ¸¤µ¤»¤¿¥ª¥Ö¥¸¥§¥¯¥È</param>
        /// <param name="e">¥¤¥Ù¥ó¥È¤Ë´Ø¤¹¤ëÊä½õ¾ðÊó</param>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                // m_nPreCount is the number of entries before the visible page. When more than one
                // page precedes it, the handler steps back a page and keeps Prev enabled;
                // otherwise it shows the first page and disables Prev. Example with 250 entries on
                // the last page (rows 200..249): pre 200 shows 100..199 and gives pre 100, next
                // 50; pre 100 then shows 0..99 and gives pre 0, next 150.
                if (this.m_nPreCount > LST_MAX_ITEMS)
                {
                    this.btnPrev.Enabled = true;
                    DisplaySpecLogData(this.m_nPreCount - LST_MAX_ITEMS, this.m_nPreCount - 1);
                    this.m_nPreCount -= LST_MAX_ITEMS;
                    // Recomputed from the total so that pre + shown rows + next keeps equalling
                    // the list count.
                    this.m_nNextCount = m_lstLogs.Count - m_nPreCount - lstLogList.Rows.Count;
                }
                else
                {
                    this.btnPrev.Enabled = false;
                    // m_nPreCount is 100 when this branch is reached by paging forward from the
                    // first page, so the range shown is 0..99.
                    DisplaySpecLogData(this.m_nPreCount - LST_MAX_ITEMS, this.m_nPreCount - 1);
                    this.m_nPreCount = 0;
                    this.m_nNextCount = m_lstLogs.Count - m_nPreCount - lstLogList.Rows.Count;
                }
                // After going back there are always entries beyond the page, so Next is
                // re-enabled.
                this.btnNext.Enabled = true;
            }
            catch (Exception ec)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }
        }

        /// <summary>
        /// ¼¡¤Ø¥Ü¥¿¥ó¥¤¥Ù¥ó¥È
        /// </summary>
        /// <param name="sender">¥¤¥Ù¥ó¥È¤òȯÀ¸¤µ¤»¤¿¥ª¥Ö¥¸¥§¥¯¥È</param>
        /// <param name="e">¥¤¥Ù¥ó¥È¤Ë´Ø¤¹¤ëÊä½õ¾ðÊó</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // When more than a page remains after the visible rows, the next full page is
                // shown; otherwise the remaining entries are shown and Next is disabled. Example
                // with 250 entries from the first page: next 150 shows 100..199 and gives next 50,
                // pre 100; next 50 then shows 200..249 and gives next 0, pre 200.
                if (this.m_nNextCount > LST_MAX_ITEMS)
                {
                    this.btnNext.Enabled = true;
                    // The start index is the first entry after the visible rows; Rows.Count is
                    // read here, before DisplaySpecLogData clears the grid.
                    DisplaySpecLogData(this.m_nPreCount + lstLogList.Rows.Count, this.m_nPreCount + LST_MAX_ITEMS + lstLogList.Rows.Count - 1);
                    this.m_nNextCount -= LST_MAX_ITEMS;
                    // m_nPreCount is derived after the display, using the new row count, so the
                    // three counters stay consistent.
                    this.m_nPreCount = m_lstLogs.Count - m_nNextCount - lstLogList.Rows.Count;
                }
                else
                {
                    this.btnNext.Enabled = false;
                    DisplaySpecLogData(this.m_nPreCount + lstLogList.Rows.Count,
                        this.m_nPreCount + lstLogList.Rows.Count + this.m_nNextCount - 1);
                    this.m_nNextCount = 0;
                    this.m_nPreCount = m_lstLogs.Count - m_nNextCount - lstLogList.Rows.Count;
                }
                // Moving forward always leaves entries before the page, so Prev is enabled.
                this.btnPrev.Enabled = true;
            }
            catch (Exception ec)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }
        }
        #endregion ¥¤¥Ù¥ó¥È

        #region ¥á¥½¥Ã¥É

        /// <summary>
        /// PrepareData¥á¥½¥Ã¥É
        /// </summary>
        /// <returns>½ÐÎͤÎItems</returns>
        private List<string[]> PrepareData()
        {
            List<string[]> aryLst = new List<string[]>();

            // The header row uses the same resource keys as the grid headers in InitString, in the
            // same column order.
            string[] strTitle = new string[]{rm.GetString("STR2_LSC_1"),rm.GetString("STR2_LSC_2"),rm.GetString("STR2_LSC_3"),
                rm.GetString("STR2_LSC_4"),rm.GetString("STR2_LSC_5"),rm.GetString("STR2_LSC_6"),rm.GetString("STR2_LSC_7"),
                rm.GetString("STR2_LSC_8"),rm.GetString("STR2_LSC_9")};

            aryLst.Add(strTitle);

            foreach (LogData itemLine in m_lstLogs)
            {
                // The array is sized from the grid's column count, which the designer layout sets
                // to nine, matching the nine fields filled below.
                string[] tempStr = new string[this.lstLogList.ColumnCount];
                // Each field is wrapped in double quotes, reversing the trimming done when the log
                // files were read.
                tempStr[0] = "\"" + itemLine.LogDateTime + "\"";
                // Type and Result are written as their numeric codes, not as the display text
                // shown in the grid.
                tempStr[1] = "\"" + itemLine.Type.ToString() + "\"";
                tempStr[2] = "\"" + itemLine.CheckFolder + "\"";
                tempStr[3] = "\"" + itemLine.SortFolder + "\"";
                tempStr[4] = "\"" + itemLine.PreFileName + "\"";
                tempStr[5] = "\"" + itemLine.AfterFileName + "\"";
                tempStr[6] = "\"" + itemLine.NoticeName + "\"";
                tempStr[7] = "\"" + itemLine.Result.ToString() + "\"";
                tempStr[8] = "\"" + itemLine.MFPName + "\"";
                aryLst.Add(tempStr);
            }

            return aryLst;
        }

        /// <summary>
        /// ¥á¥Ã¥»¡¼¥¸¤ÎÀߤ·Ì¾µÚ¤Ó¥è¥ß¹þ¤ß
        /// </summary>
        private void InitString()
        {
            // ¥Õ¥©¡¼¥àÊ¸»ú
            this.Text = rm.GetString("STR2_FRM_1");

            // ¥Ó¥ë¥Ü¥¿¥óʸºâ
            this.grbCondition.Text = rm.GetString("STR2_GRB_1");
            // The range labels and the four count captions are set from resources; the numbers
            // between them are written by DisplayLogData and DisplaySpecLogData.
            this.lblStartDate.Text = rm.GetString("STR2_LBL_1");
            this.lblEndDate.Text = rm.GetString("STR2_LBL_2");
            this.lblCount1.Text = rm.GetString("STR2_LBL_3");
            this.lblCount2.Text = rm.GetString("STR2_LBL_4");
            this.lblCount3.Text = rm.GetString("STR2_LBL_5");
            this.lblCount4.Text = rm.GetString("STR2_LBL_6");
            // Button captions come from resources, so designer text is only a placeholder.
            this.btnSearch.Text = rm.GetString("STR2_BTN_1");
            this.btnOutPut.Text = rm.GetString("STR2_BTN_2");
            this.btnDelete.Text = rm.GetString("STR2_BTN_3");
            this.btnPrev.Text = rm.GetString("STR2_BTN_4");
            this.btnNext.Text = rm.GetString("STR2_BTN_5");
            this.btnClose.Text = rm.GetString("STR2_BTN_6");
            // ¥Æ¡¼¥Ö¥ë¥ì¥¤¥¢¥¦¥È
            this.lscDate.HeaderText = rm.GetString("STR2_LSC_1");
            // Grid headers are set in the order LogData fields are passed to Rows.Add.
            this.lscType.HeaderText = rm.GetString("STR2_LSC_2");
            this.lscTargetFolder.HeaderText = rm.GetString("STR2_LSC_3");
            this.lscSortFolder.HeaderText = rm.GetString("STR2_LSC_4");
            this.lscOriginalFileName.HeaderText = rm.GetString("STR2_LSC_5");
            this.lscSortedFileName.HeaderText = rm.GetString("STR2_LSC_6");
            this.lscNotice.HeaderText = rm.GetString("STR2_LSC_7");
            this.lscResult.HeaderText = rm.GetString("STR2_LSC_8");
            this.lscMFPName.HeaderText = rm.GetString("STR2_LSC_9");
        }

        /// <summary>
        /// ¥Ç¡¼¥¿¥Ï¥ó¥É¥ë¤ÎɽÍÑ
        /// </summary>
        private void DisplayLogData()
        {
            try
            {
                // The grid is cleared first, so every call rebuilds the first page from scratch.
                lstLogList.Rows.Clear();
                // With an empty list the total and upper bound show 0, the range is hidden, export
                // is disabled, and the method returns early.
                if (m_lstLogs.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                    lblTotal.Text = m_lstLogs.Count.ToString();
                    lblFrom.Visible = false;
                    lblCount3.Visible = false;
                    lblTo.Text = "0";
                    return;
                }

                // The first page holds at most LST_MAX_ITEMS rows from index 0: 250 entries give
                // 100 rows, 40 entries give 40.
                int nCount = m_lstLogs.Count;
                if (m_lstLogs.Count > LST_MAX_ITEMS)
                {
                    nCount = LST_MAX_ITEMS;
                }

                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    LogData tempData = m_lstLogs[nIndex];
                    string strType = "", strResult = "";

                    // Type codes 0, 1, 3, 4 and 5 map to resource strings; 2 and any other value
                    // leave the column blank because strType starts empty.
                    switch (tempData.Type)
                    {
                        case 0:
                            strType = m_conStrTypeScan;
                            break;
                        case 1:
                            strType = m_conStrTypeOther;
                            break;
                        case 3:
                            strType = m_conStrTypeBox;
                            break;
                        case 4:
                            strType = m_conStrTypeTSI;
                            break;
                        case 5:
                            strType = m_conStrTypeFAXTran;
                            break;
                        default:
                            break;
                    }
                    // Result codes 0 to 3 map to resource strings; any other value leaves the
                    // column blank.
                    if (tempData.Result == 0)
                    {
                        strResult = m_conStrResultOK;
                    }
                    else if (tempData.Result == 1)
                    {
                        strResult = m_conStrError;
                    }
                    else if (tempData.Result == 2)
                    {
                        strResult = m_conStrRenameError;
                    }
                    else if (tempData.Result == 3)
                    {
                        strResult = m_conStrSortError;
                    }
                    // Values are passed in grid column order, from date through to the last field.
                    lstLogList.Rows.Add(tempData.LogDateTime, strType,
                        tempData.CheckFolder, tempData.SortFolder, tempData.PreFileName,
                        tempData.AfterFileName, tempData.NoticeName, strResult, tempData.MFPName);
                }
                // With a single row only the upper bound is shown. Otherwise the range runs from 1
                // to nCount; 250 entries show a total of 250 and 1 - 100.
                if (nCount - 1 <= 0)
                {
                    lblTotal.Text = m_lstLogs.Count.ToString();
                    lblFrom.Visible = false;
                    lblCount3.Visible = false;
                    lblTo.Text = nCount.ToString();
                }
                else
                {
                    lblTotal.Text = m_lstLogs.Count.ToString();
                    lblFrom.Visible = true;
                    lblCount3.Visible = true;
                    lblFrom.Text = "1";
                    lblTo.Text = nCount.ToString();
                }
                // Export is enabled only when at least one row was added.
                if (lstLogList.Rows.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                }
                else
                {
                    btnOutPut.Enabled = true;
                }
            }
            catch (Exception ec)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }
        }

        /// <summary>
        /// ¥Ç¡¼¥¿¥Ï¥ó¥É¥ë¤ÎɽÍÑ
        /// </summary>
        /// <param name="nStart">nStart</param>
        /// <param name="nEnd">nEnd</param>
        private void DisplaySpecLogData(int nStart, int nEnd)
        {
            // Shows entries nStart..nEnd inclusive; both must lie within 0..Count-1. An
            // out-of-range index throws, is caught and logged, and leaves the grid holding the
            // rows added before the failure.
            try
            {
                lstLogList.Rows.Clear();
                for (int nIndex = nStart; nIndex <= nEnd; nIndex++)
                {
                    LogData tempData = m_lstLogs[nIndex];
                    string strType = "", strResult = "";

                    switch (tempData.Type)
                    {
                        case 0:
                            strType = m_conStrTypeScan;
                            break;
                        case 1:
                            strType = m_conStrTypeOther;
                            break;
                        case 3:
                            strType = m_conStrTypeBox;
                            break;
                        case 4:
                            strType = m_conStrTypeTSI;
                            break;
                        case 5:
                            strType = m_conStrTypeFAXTran;
                            break;
                        default:
                            break;
                    }
                    if (tempData.Result == 0)
                    {
                        strResult = m_conStrResultOK;
                    }
                    else if (tempData.Result == 1)
                    {
                        strResult = m_conStrError;
                    }
                    else if (tempData.Result == 2)
                    {
                        strResult = m_conStrRenameError;
                    }
                    else if (tempData.Result == 3)
                    {
                        strResult = m_conStrSortError;
                    }
                    lstLogList.Rows.Add(tempData.LogDateTime, strType,
                        tempData.CheckFolder, tempData.SortFolder, tempData.PreFileName,
                        tempData.AfterFileName, tempData.NoticeName, strResult, tempData.MFPName);
                }
                // The labels show 1-based positions: nStart 100 and nEnd 199 display as 101 - 200.
                // A single-row page hides the lower bound and the dash.
                if (nEnd - nStart <= 0)
                {
                    lblTotal.Text = m_lstLogs.Count.ToString(CultureInfo.CurrentCulture);
                    lblFrom.Visible = false;
                    lblCount3.Visible = false;
                    lblTo.Text = (nEnd + 1).ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    lblTotal.Text = m_lstLogs.Count.ToString(CultureInfo.CurrentCulture);
                    lblFrom.Visible = true;
                    lblCount3.Visible = true;
                    lblFrom.Text = (nStart + 1).ToString(CultureInfo.CurrentCulture);
                    lblTo.Text = (nEnd + 1).ToString(CultureInfo.CurrentCulture);
                }
                if (lstLogList.Rows.Count <= 0)
                {
                    btnOutPut.Enabled = false;
                }
                else
                {
                    btnOutPut.Enabled = true;
                }
            }
            catch (Exception ec)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ec.StackTrace + "\r\n[メッセージ]" + ec.Message);
            }
        }
        #endregion ¥á¥½¥Ã¥É

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCount4 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblCount3 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblCount2 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOutPut = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.grbCondition = new System.Windows.Forms.GroupBox();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lstLogList = new System.Windows.Forms.DataGridView();
            this.lscDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscTargetFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscSortFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscOriginalFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscSortedFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscNotice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscMFPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblCount1 = new System.Windows.Forms.Label();
            this.grbCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCount4
            // 
            this.lblCount4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount4.Location = new System.Drawing.Point(535, 64);
            this.lblCount4.Name = "lblCount4";
            this.lblCount4.Size = new System.Drawing.Size(31, 16);
            this.lblCount4.TabIndex = 26;
            this.lblCount4.Text = "lblCount3";
            this.lblCount4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTo.Location = new System.Drawing.Point(470, 64);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(67, 16);
            this.lblTo.TabIndex = 25;
            this.lblTo.Text = "9999999999";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCount3
            // 
            this.lblCount3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount3.Location = new System.Drawing.Point(460, 64);
            this.lblCount3.Name = "lblCount3";
            this.lblCount3.Size = new System.Drawing.Size(12, 16);
            this.lblCount3.TabIndex = 24;
            this.lblCount3.Text = "-";
            this.lblCount3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFrom.Location = new System.Drawing.Point(395, 64);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(67, 16);
            this.lblFrom.TabIndex = 23;
            this.lblFrom.Text = "9999999999";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount2
            // 
            this.lblCount2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount2.Location = new System.Drawing.Point(366, 64);
            this.lblCount2.Name = "lblCount2";
            this.lblCount2.Size = new System.Drawing.Size(31, 16);
            this.lblCount2.TabIndex = 22;
            this.lblCount2.Text = "lblCount2";
            this.lblCount2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotal.Location = new System.Drawing.Point(302, 64);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(66, 16);
            this.lblTotal.TabIndex = 21;
            this.lblTotal.Text = "9999999999";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(124, 60);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(107, 24);
            this.btnNext.TabIndex = 18;
            this.btnNext.Text = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // dateEnd
            // 
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEnd.Location = new System.Drawing.Point(262, 21);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(105, 19);
            this.dateEnd.TabIndex = 2;
            // 
            // btnOutPut
            // 
            this.btnOutPut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutPut.Location = new System.Drawing.Point(460, 17);
            this.btnOutPut.Name = "btnOutPut";
            this.btnOutPut.Size = new System.Drawing.Size(76, 23);
            this.btnOutPut.TabIndex = 4;
            this.btnOutPut.Text = "btnOutPut";
            this.btnOutPut.UseVisualStyleBackColor = true;
            this.btnOutPut.Click += new System.EventHandler(this.btnOutPut_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Enabled = false;
            this.btnPrev.Location = new System.Drawing.Point(11, 60);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(107, 24);
            this.btnPrev.TabIndex = 17;
            this.btnPrev.Text = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // grbCondition
            // 
            this.grbCondition.Controls.Add(this.btnOutPut);
            this.grbCondition.Controls.Add(this.dateEnd);
            this.grbCondition.Controls.Add(this.dateStart);
            this.grbCondition.Controls.Add(this.btnDelete);
            this.grbCondition.Controls.Add(this.lblEndDate);
            this.grbCondition.Controls.Add(this.btnSearch);
            this.grbCondition.Controls.Add(this.lblStartDate);
            this.grbCondition.Location = new System.Drawing.Point(11, 6);
            this.grbCondition.Name = "grbCondition";
            this.grbCondition.Size = new System.Drawing.Size(623, 48);
            this.grbCondition.TabIndex = 16;
            this.grbCondition.TabStop = false;
            this.grbCondition.Text = "grbCondition";
            // 
            // dateStart
            // 
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateStart.Location = new System.Drawing.Point(77, 21);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(105, 19);
            this.dateStart.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(542, 17);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEndDate.Location = new System.Drawing.Point(192, 24);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(60, 12);
            this.lblEndDate.TabIndex = 6;
            this.lblEndDate.Text = "lblEndDate";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(380, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartDate.Location = new System.Drawing.Point(6, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(66, 12);
            this.lblStartDate.TabIndex = 6;
            this.lblStartDate.Text = "lblStartDate";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(556, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lstLogList
            // 
            this.lstLogList.AllowUserToAddRows = false;
            this.lstLogList.AllowUserToDeleteRows = false;
            this.lstLogList.AllowUserToResizeRows = false;
            this.lstLogList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLogList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstLogList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscDate,
            this.lscType,
            this.lscTargetFolder,
            this.lscSortFolder,
            this.lscOriginalFileName,
            this.lscSortedFileName,
            this.lscNotice,
            this.lscResult,
            this.lscMFPName});
            this.lstLogList.Location = new System.Drawing.Point(11, 89);
            this.lstLogList.MultiSelect = false;
            this.lstLogList.Name = "lstLogList";
            this.lstLogList.ReadOnly = true;
            this.lstLogList.RowHeadersVisible = false;
            this.lstLogList.RowTemplate.Height = 21;
            this.lstLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstLogList.Size = new System.Drawing.Size(620, 318);
            this.lstLogList.StandardTab = true;
            this.lstLogList.TabIndex = 19;
            // 
            // lscDate
            // 
            this.lscDate.HeaderText = "";
            this.lscDate.MinimumWidth = 130;
            this.lscDate.Name = "lscDate";
            this.lscDate.ReadOnly = true;
            this.lscDate.Width = 130;
            // 
            // lscType
            // 
            this.lscType.HeaderText = "";
            this.lscType.MinimumWidth = 100;
            this.lscType.Name = "lscType";
            this.lscType.ReadOnly = true;
            // 
            // lscTargetFolder
            // 
            this.lscTargetFolder.HeaderText = "";
            this.lscTargetFolder.MinimumWidth = 250;
            this.lscTargetFolder.Name = "lscTargetFolder";
            this.lscTargetFolder.ReadOnly = true;
            this.lscTargetFolder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lscTargetFolder.Width = 250;
            // 
            // lscSortFolder
            // 
            this.lscSortFolder.HeaderText = "";
            this.lscSortFolder.MinimumWidth = 250;
            this.lscSortFolder.Name = "lscSortFolder";
            this.lscSortFolder.ReadOnly = true;
            this.lscSortFolder.Width = 250;
            // 
            // lscOriginalFileName
            // 
            this.lscOriginalFileName.HeaderText = "";
            this.lscOriginalFileName.MinimumWidth = 115;
            this.lscOriginalFileName.Name = "lscOriginalFileName";
            this.lscOriginalFileName.ReadOnly = true;
            this.lscOriginalFileName.Width = 115;
            // 
            // lscSortedFileName
            // 
            this.lscSortedFileName.HeaderText = "";
            this.lscSortedFileName.MinimumWidth = 165;
            this.lscSortedFileName.Name = "lscSortedFileName";
            this.lscSortedFileName.ReadOnly = true;
            this.lscSortedFileName.Width = 165;
            // 
            // lscNotice
            // 
            this.lscNotice.HeaderText = "";
            this.lscNotice.MinimumWidth = 208;
            this.lscNotice.Name = "lscNotice";
            this.lscNotice.ReadOnly = true;
            this.lscNotice.Width = 208;
            // 
            // lscResult
            // 
            this.lscResult.HeaderText = "";
            this.lscResult.MinimumWidth = 100;
            this.lscResult.Name = "lscResult";
            this.lscResult.ReadOnly = true;
            // 
            // lscMFPName
            // 
            this.lscMFPName.HeaderText = "";
            this.lscMFPName.MinimumWidth = 150;
            this.lscMFPName.Name = "lscMFPName";
            this.lscMFPName.ReadOnly = true;
            this.lscMFPName.Width = 150;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblCount1
            // 
            this.lblCount1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCount1.Location = new System.Drawing.Point(237, 64);
            this.lblCount1.Name = "lblCount1";
            this.lblCount1.Size = new System.Drawing.Size(66, 16);
            this.lblCount1.TabIndex = 27;
            this.lblCount1.Text = "lblCount1";
            this.lblCount1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmSortLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 443);
            this.Controls.Add(this.lblCount4);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblCount3);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblCount2);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.grbCondition);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstLogList);
            this.Controls.Add(this.lblCount1);
            this.MinimumSize = new System.Drawing.Size(429, 157);
            this.Name = "frmSortLogView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSortLogView";
            this.Load += new System.EventHandler(this.frmSortLogView_Load);
            this.grbCondition.ResumeLayout(false);
            this.grbCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLogList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCount4;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblCount3;
        /// <summary>
        /// lblFrom, lblCount3 and lblTo together show the 1-based range of the visible page;
        /// lblTotal shows the size of m_lstLogs.
        /// </summary>
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblCount2;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.Button btnOutPut;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.GroupBox grbCondition;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// The grid is read-only, selects one full row at a time, and does not let the user add or
        /// delete rows; only the display methods change its contents.
        /// </summary>
        private System.Windows.Forms.DataGridView lstLogList;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblCount1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscType;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscTargetFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscSortFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscOriginalFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscSortedFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscNotice;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscMFPName;
    }
}
