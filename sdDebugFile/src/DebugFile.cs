/*
 * Appends a timestamped line of text to a log file named by the current day and an optional IP,
 * and returns true when it is written and false on an I/O error.
 */
using System;
using System.IO;
using System.Text;

namespace sdDebugFile
{
    /// <summary>
    /// デバッグファイル出力(IPアドレス単位、日付単位のファイルに1行ずつ追記する)
    /// </summary>
    public class DebugFile
    {
        /// <summary>
        /// デバッグファイルに書く: strSaveDir\Debug&lt;年月日&gt;_&lt;IP&gt;.txt
        /// </summary>
        public bool WriteDebugFile1(string strSaveDir, string strData, string strIP)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists, so every call can
                // make it.
                Directory.CreateDirectory(strSaveDir);
                DateTime now = DateTime.Now;
                // Year, month and day are joined without padding or separators; a null or empty IP
                // drops the underscore suffix.
                string name = "Debug" + now.Year + now.Month + now.Day + (string.IsNullOrEmpty(strIP) ? "" : "_" + strIP) + ".txt";
                // AppendAllText creates the file on first use; each line starts with DateTime.Now
                // in the current culture's default format and is written as UTF-8 without a byte
                // order mark.
                File.AppendAllText(Path.Combine(strSaveDir, name), now + " " + strData + Environment.NewLine, new UTF8Encoding(false));
                return true;
            }
            catch (IOException)
            {
                // Only IOException gives false; other exceptions, such as
                // UnauthorizedAccessException, reach the caller.
                return false;
            }
        }
    }
}
