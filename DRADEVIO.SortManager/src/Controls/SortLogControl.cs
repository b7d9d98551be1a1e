/*
 * Appends one CSV record per sort operation to a daily log file under the application folder, in a
 * SortLog subfolder per year and month. LogOutput first builds the file path and creates the
 * folder, then rewrites logData.SortFolder in place so it names the destination folder rather than
 * the file, and then writes nine quoted fields with up to three attempts. Failures inside
 * LogOutput go to the internal error log instead of being thrown to the caller. replacementDel is
 * the text-removal helper used while trimming long destination paths.
 */
using System;
using System.IO;

using DRADEVIO.SortManager.DataModels;
using DRADEVIO.SortManager.Definition;
using DRADEVIO.SortDataModels.Professional;
using System.Text;
namespace DRADEVIO.SortManager.Controls
{
    public class SortLogControl
    {
        // 手動仕分けログ格納フォルダ
        private const string LOGFOLDER = "SortLog";
        // リモートで仕分け先がftpか決める文字列
        private const string FTP_STR = "ftp";
        // 試行回数
        private const int READ_COUNT = 3;
        // リトライ待機ミリ秒数
        private const int TIME_OUT = 500;
        public SortLogControl()
        { }


        /// <summary>
        /// ログ更新
        /// </summary>
        public void LogOutput(LogSetting logSetting, LogData logData)
        {
            // The outer catch turns every exception, including ones from the path adjustment, into
            // an error log entry, so callers never see a failure.
            try
            {
                string folderName;
                string fileName;
                // The path has the shape BaseDirectory + "/SortLog/" + year and zero-padded month
                // + "/" + zero-padded day + ".csv", so each day gets its own file and each month
                // its own folder; DateTime.Now is read separately for each part.
                string LogFilePath;
                string strWriteLine;

                // ログフォルダ名の設定
                folderName = Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Month).PadLeft(2, '0');
                // ログファイル名の設定
                fileName = Convert.ToString(DateTime.Now.Day).PadLeft(2, '0') + ".csv";

                // ログファイルパスの作成
                LogFilePath = AppDomain.CurrentDomain.BaseDirectory + "/" + LOGFOLDER + "/" + folderName + "/" + fileName;
                // 内部ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                    string.Format("[LogOutput] ファイルパス取得処理終了 folderName={0}, fileName={1}, LogFilePath={2}", folderName, fileName, LogFilePath));

                // ログファイル格納フォルダが存在しない場合は、フォルダを作成する
                if (!Directory.Exists(Path.GetDirectoryName(LogFilePath)))
                {
                    // CreateDirectory also creates the SortLog folder itself when it is missing.
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                }
                // 内部ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                    string.Format("[LogOutput] 格納フォルダ作成処理終了 folderPath={0}", Path.GetDirectoryName(LogFilePath)));

                // #1719し分け先パス調整
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                    string.Format("[LogOutput] 仕分け先パス調整開始 logData.SortFolder={0}", logData.SortFolder));
                //仕分け先パスが半角３文字以上でftp以外の場合
                if (logData.SortFolder.Length > 2 && logData.SortFolder.Substring(0, 3) != FTP_STR)
                {
                    //サーバーパスの場合は最終文字に"\\"を追加する
                    if (logData.SortFolder.Substring(0, 2) == @"\\" && logData.SortFolder.Substring(logData.SortFolder.Length - 1) != @"\" && !File.Exists(logData.SortFolder))
                    {
                        // The trailing backslash makes GetDirectoryName below keep the whole
                        // server folder: "\\srv\share\dir" becomes "\\srv\share\dir\" and then
                        // "\\srv\share\dir", whereas without it "dir" would be dropped as if it
                        // were a file name. A path naming an existing file is left as is so its
                        // file name is stripped.
                        logData.SortFolder = logData.SortFolder + @"\";
                    }
                    //仕分け先パスが260文字未満の場合
                    if (logData.SortFolder.Length < 260)
                    {
                        // Drops the last path element, the file name, leaving the destination
                        // folder; 260 is the classic Windows MAX_PATH length.
                        logData.SortFolder = Path.GetDirectoryName(logData.SortFolder);
                    }
                    //仕分け先パスが260文字以上の場合
                    else
                    {
                        // For long paths the file name is removed as text instead: the
                        // error-folder message is taken out of the renamed file name, and if what
                        // remains equals the original name that name is removed, otherwise the
                        // remaining renamed name is, each preceded by a backslash.
                        string strBeforeFileNameNoMessage = replacementDel(logData.AfterFileName, ConstDefinitions.SAVE_ERRORFOLDER_MESSAGE);

                        //エラー
                        if (strBeforeFileNameNoMessage == logData.PreFileName)
                        {
                            // replacementDel removes every occurrence of the backslash and name,
                            // not only the trailing one.
                            logData.SortFolder = replacementDel(logData.SortFolder, @"\" + logData.PreFileName);
                        }
                        else
                        {
                            logData.SortFolder = replacementDel(logData.SortFolder, @"\" + strBeforeFileNameNoMessage);
                        }
                    }
                    // Local and server paths end up with backslashes only, after trimming.
                    logData.SortFolder = logData.SortFolder.Replace("/", @"\");
                }
                // FTPの場合はURLの形にするため「\」を「/」に変換する。
                else if (logData.SortFolder.Length > 2 && logData.SortFolder.Substring(0, 3) == FTP_STR)
                {
                    logData.SortFolder = Path.GetDirectoryName(logData.SortFolder);
                    //"ftp:\" の後ろに区切り文字を補う
                    logData.SortFolder = logData.SortFolder.Insert(FTP_STR.Length + 2, "/");
                    //211028A \を/にする
                    logData.SortFolder = logData.SortFolder.Replace(@"\", "/");
                }
                // 内部ログ出力
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.DebugTrace,
                    string.Format("[LogOutput] 仕分け先パス調整終了 logData.SortFolder={0}", logData.SortFolder));

                // ログ出力文字列
                strWriteLine =
                    "\"" + logData.LogDateTime + "\"" + "," +
                    "\"" + logData.Type + "\"" + "," +
                    "\"" + logData.CheckFolder + "\"" + "," +
                    "\"" + logData.SortFolder + "\"" + "," +
                    "\"" + logData.PreFileName + "\"" + "," +
                    "\"" + logData.AfterFileName + "\"" + "," +
                    "\"" + logData.NoticeName + "\"" + "," +
                    "\"" + logData.Result + "\"" + "," +
                    "\"" + logData.MFPName + "\"";

                // *ログ書き込みリトライ動作 S*
                bool success = false;
                // READ_COUNT allows at most three attempts, and each failure waits TIME_OUT (500
                // ms), including the last one, so a write that keeps failing costs about 1.5
                // seconds before the error is logged.
                int retry_count = READ_COUNT;
                Exception exc = null;

                // ログファイルが存在しない場合は、先頭に空行を付けて書き込みを行う
                if (!File.Exists(LogFilePath))
                {
                    // A file that does not exist yet gets an empty first line written before its
                    // first record.
                    while (!success && retry_count > 0)
                    {
                        try
                        {
                            // ログファイルにログを追加する
                            using (StreamWriter strWrite = new StreamWriter(LogFilePath, true, System.Text.Encoding.Default))
                            {
                                strWrite.WriteLine("");
                                strWrite.WriteLine(strWriteLine);
                            }
                            success = true;
                        }
                        catch (Exception ex)
                        {
                            // Only the most recent exception is kept for the error log.
                            exc = ex;
                            retry_count--;
                            System.Threading.Thread.Sleep(TIME_OUT);
                        }
                    }
                    // リトライしてもうまくいかなかった場合は、ログを残して、エラー終了する。
                    if (!success && exc != null)
                    {
                        // ログ書き込みのエラーは、エラーログ出力に代理させている。2024/06/10
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                            exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
                        // Returning after the error entry means this record is not written and
                        // nothing is thrown.
                        return;
                    }
                }
                else
                {
                    // An existing file gets only the record appended, under the same retry rule.
                    while (!success && retry_count > 0)
                    {
                        try
                        {
                            // ログファイルにログを追加する
                            using (StreamWriter strWrite = new StreamWriter(LogFilePath, true, System.Text.Encoding.Default))
                            {
                                strWrite.WriteLine(strWriteLine);
                            }
                            success = true;
                        }
                        catch (Exception ex)
                        {
                            exc = ex;
                            retry_count--;
                            System.Threading.Thread.Sleep(TIME_OUT);
                        }
                    }
                    // リトライしてもうまくいかなかった場合は、ログを残して、エラー終了する。
                    if (!success && exc != null)
                    {
                        // ログ書き込みのエラーは、エラーログ出力に代理させている。2024/06/10
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                            exc.StackTrace + "\r\n[メッセージ]" + exc.Message);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // ログ書き込みのエラーは、エラーログ出力に代理させている。2024/06/10
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    e.StackTrace + "\r\n[メッセージ]" + e.Message);
            }
        }


        /// <summary>
        /// 対象文字列削除
        /// </summary>
        public string replacementDel(string strSource, string strDel)
        {
            // Removes every occurrence of strDel from strSource; for example "a\x\b\x" with "\x"
            // gives "a\b". An empty strDel makes StringBuilder.Replace throw ArgumentException.
            StringBuilder message = new StringBuilder(strSource);
            message.Replace(strDel, "");

            return message.ToString();
        }

    }
}
