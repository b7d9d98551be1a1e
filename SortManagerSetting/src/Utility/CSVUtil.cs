/*
 * Reads and writes comma-separated text files as lists of string arrays or string lists, and turns
 * rows and error lists back into single strings. WriteCSV writes each array as one comma-joined
 * line. ReadCSV decodes as Shift_JIS with up to three attempts, drops the first line and splits
 * each remaining non-empty line through GetStr. ReadCsvFile parses with TextFieldParser, skips any
 * row with a field that starts with an apostrophe, and on failure shows and logs message "200" and
 * returns null. All members are static and share the message access object taken from the
 * singleton when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataControls.DataAccess;
using Microsoft.VisualBasic.FileIO;
using DRADEVIO.SortDataModels.ReName;

namespace SortManagerSetting.Utility
{
    /// <summary>
    /// CSVファイルのインポートと出力
    /// </summary>
    public class CSVUtil
    {
        /// <summary>
        /// Taken once from the singleton when the type is first used, and read only by the failure
        /// path of ReadCsvFile.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// ファイルIO最大試行回数
        /// </summary>
        private const int READ_COUNT = 3;
        /// <summary>
        /// ファイルIO失敗時の再トライの間隔
        /// </summary>
        private const int TIME_OUT = 500;

        #region ユーティリティ メソッド
        /// <summary>
        /// The private constructor stops instances from being made, so every member is called
        /// through the type.
        /// </summary>
        private CSVUtil()
        {
        }

        /// <summary>
        /// CSVファイルをリストに書き出します<BR/>
        /// </summary>
        /// <param name="filePathName">保存名（パスも含む）</param>
        /// <param name="ls">内容</param>
        /// <returns></returns>
        public static bool WriteCSV(string filePathName, List<string[]> ls)
        {
            // Overwrites any existing file, because append is passed as false.
            return WriteCSV(filePathName, false, ls);
        }

        /// <summary>
        /// CSVファイルをリストに書き出します<BR/>
        /// </summary>
        /// <param name="filePathName">保存名（パスも含む）</param>
        /// <param name="append">追加書き出しするか</param>
        /// <param name="ls">内容</param>
        /// <returns></returns>
        public static bool WriteCSV(string filePathName, bool append, List<string[]> ls)
        {
            try
            {
                // Writes with Encoding.Default, while ReadCSV decodes as Shift_JIS and ReadCsvFile
                // as code page 932 (Shift_JIS).
                StreamWriter sw = new StreamWriter(filePathName, append, Encoding.Default);
                foreach (String[] s in ls)
                {
                    // Fields are joined as they are, with no quoting or escaping, so a value that
                    // contains a comma is read back later as more than one column.
                    sw.WriteLine(string.Join(",", s));
                }
                //バッファをクリアする
                sw.Flush();
                //Streamを閉じる
                sw.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns true whenever no exception escapes; any failure reaches the caller as an
            // exception, not as false.
            return true;
        }

        /// <summary>
        /// CSVファイルを読み込み連想配列形式で返す<BR/>
        /// </summary>
        /// <param name="filePathName">CSVファイル名</param>
        /// <returns></returns>
        public static List<string[]> ReadCSV(string filePathName)
        {
            List<string[]> strContent = new List<string[]>();
            try
            {
                Encoding enc = Encoding.GetEncoding("shift-jis");
                //ファイルを開く
                bool isWriteSucceed = false;
                // Three attempts with a 500 ms sleep after each failed one, so a file that never
                // opens costs about 1.5 seconds before the last error is rethrown.
                int cnt = READ_COUNT;
                Exception wEx = null;
                while ((!isWriteSucceed) && (cnt > 0))
                {
                    try
                    {
                        using (StreamReader sr = new StreamReader(filePathName, enc))
                        {
                            String strLine = "";
                            // The first line is read and thrown away as a header, so a one-line
                            // file gives an empty list; ReadCsvFile keeps its first line.
                            sr.ReadLine();
                            //末尾まで繰り返す
                            while (strLine != null)
                            {
                                //一行ずつ読み込む
                                strLine = sr.ReadLine();
                                // Blank lines are skipped, and the null at end of file ends the
                                // loop.
                                if (strLine != null && strLine.Length > 0)
                                {
                                    strContent.Add(GetStr(strLine));
                                }
                            }
                        }
                        isWriteSucceed = true;
                    }
                    catch (Exception rex)
                    {
                        // Only the most recent failure is kept, and that is the one rethrown after
                        // the attempts run out.
                        wEx = rex;
                        cnt--;
                        Thread.Sleep(TIME_OUT);
                    }
                }
                //試行回数内に読み込めなかった場合は例外を投げる
                if (!isWriteSucceed)
                {
                    throw wEx;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strContent;
        }

        /// <summary>
        /// 配列文字取得
        /// </summary>
        /// <param name="strLine"></param>
        /// <returns></returns>
        public static string[] GetStr(string strLine)
        {
            string[] tmp = strLine.Split(',');
            // A line that splits into exactly eight pieces on plain commas is returned unchanged,
            // quotes and all. Any other count goes through the quote-aware scan below.
            if (tmp.Length == 8)
            {
                return tmp;
            }
            //各列数を取得
            List<string> strColVal = new List<string>();
            //文字列であるか
            bool n = false;
            //取得用変数
            string tmpStr = "";
            // Each double quote flips the inside-quotes flag and is never copied. For example,
            // 1,"a,b",2 splits into four pieces on plain commas, so it goes through the scan and
            // gives 1 / a,b / 2. A doubled quote such as "x""y" flips the flag twice and gives xy.
            for (int i = 0; i < strLine.Length; i++)
            {
                if (strLine[i] == '"' & n)
                {
                    n = false;
                    // In the quote parser, a comma outside quotes ends a field and the quotes
                    // themselves are dropped; the last field is added at the end of the line.
                }
                else if (strLine[i] == '"' && !n)
                {
                    n = true;
                }
                else if (strLine[i] == ',' && !n)
                {
                    strColVal.Add(tmpStr);
                    tmpStr = "";
                }
                else
                {
                    tmpStr += strLine[i].ToString();
                }
            }
            strColVal.Add(tmpStr);
            return strColVal.ToArray();
        }

        /// <summary>
        /// CSVファイル読込
        /// <para>ファイルパスを指定してくだし</para>
        /// </summary>
        /// <param name="filePathName">ファイルパス</param>
        /// <returns>読み込んだファイルの内容（格納形式：行数×項目数）</returns>
        public static List<List<string>> ReadCsvFile(string filePathName)
        {
            // Trims unquoted leading and trailing white space by default.
            return ReadCsvFile(filePathName, true);
        }

        /// <summary>
        /// CSVファイル読込
        /// <para>ファイルパスを指定してくだし</para>
        /// </summary>
        /// <param name="filePathName">ファイルパス</param>
        /// <param name="trimWhiteSpace">true:パースするとき (区切りのない) 先頭および末尾の空白を省略します</param>
        /// <returns>読み込んだファイルの内容（格納形式：行数×項目数）</returns>
        public static List<List<string>> ReadCsvFile(string filePathName, bool trimWhiteSpace)
        {
            List<List<string>> retList = new List<List<string>>();

            try
            {
                // Code page 932 is Shift_JIS, so this reads the same encoding as ReadCSV, but here
                // every line is kept, including the first.
                using (TextFieldParser parser = new TextFieldParser(filePathName, Encoding.GetEncoding(932)))
                {
                    // 区切り文字はコンマ
                    parser.TextFieldType = FieldType.Delimited;
                    // 空白を切り取るか判定
                    parser.TrimWhiteSpace = trimWhiteSpace;
                    parser.SetDelimiters(",");

                    while (!parser.EndOfData)
                    {
                        string[] readRow = parser.ReadFields();
                        List<string> addRow = new List<string>();


                        // ignoreを行ごと判定する
                        bool ignore = false;
                        // A row is dropped whole as soon as any of its fields starts with an
                        // apostrophe, and the fields gathered before that point are thrown away
                        // too.
                        foreach(string readColumn in readRow)
                        {
                            if (readColumn.StartsWith("'"))
                            {
                                ignore = true;
                                break;
                            }

                            addRow.Add(readColumn);
                        }
                        
                        if (ignore) 
                        {
                            // An info line is logged for each row that is skipped.
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Info, "「'」で始まる行は読み飛ばします。");
                        }
                        else
                        {
                            retList.Add(addRow);
                        }
                    }
                }

                return retList;
            }
            catch (Exception)
            {
                // Any error during parsing, including a missing file, shows message "200" to the
                // user and logs it, then returns null instead of a partial list. Callers must
                // check for null.
                APMessage mes = msg.GetMessage("200", 1);
                MessageControl.OutPutMessage(mes);
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, mes.ToString());
                return null;
            }

        }

        /// <summary>
        /// 行データの文字列取得
        /// </summary>
        /// <param name="rowData"></param>
        /// <returns></returns>
        public static string GetRowDataStr(List<string> rowData)
        {
            string result = "";
            int i = 0;
            // Joins the values with commas and nothing after the last one. For example, a / b
            // gives "a,b", a one-item list gives that item alone, and an empty list gives "".
            foreach (string data in rowData)
            {
                result += data;
                if (i < rowData.Count - 1)
                {
                    result += ",";
                }
                i++;
            }
            return result;
        }

        /// <summary>
        /// エラー発生時のエラーメッセージの作成
        /// </summary>
        /// <param name="errMsgList"></param>
        /// <returns></returns>
        public static string GetErrMsgString(List<string> errMsgList)
        {
            // The result always starts with one line break, and each message adds another line
            // break before it. For example, x / y gives "\n\nx\ny", and an empty list gives "\n".
            string msg = "\n";
            foreach (string m in errMsgList)
            {
                msg = msg + "\n" + m;
            }
            return msg;
        }
        #endregion
    }
}
