/*
 * Defines the event arguments and delegates of a scanner file fetch, a sort key that orders file
 * listings by creation time, a version box, and a managed reader for INI values. IniFileHandler
 * reads the file line by line itself and follows the kernel32 function's buffer contract. The
 * caller passes a StringBuilder and a size and gets back the copied length.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ScanDirect
{
    /// <summary>ログ通知の引数</summary>
    public class LogEventArgs : EventArgs
    {
        public string sLogData;
    }

    /// <summary>取得対象ファイルの通知の引数(bFileGetで取得可否を返す)</summary>
    public class FileStatusEventArgs : EventArgs
    {
        public string sScannerFileName;
        public string sTempFileName;
        public long lFileSize;
        public DateTime dtCreateTime;
        public bool bFileGet;
    }

    /// <summary>読み込んだサイズの通知の引数(bNextで継続可否を返す)</summary>
    public class GetFileSizeEventArgs : EventArgs
    {
        public long lSize;
        public bool bNext;
    }

    /// <summary>ファイル取得結果の通知の引数(nFileDeleteで複合機上のファイル削除を返す)</summary>
    public class GetFileEventArgs : EventArgs
    {
        public long lErrorCode;
        public string sSaveFilePath;
        public short nFileDelete;
    }

    /// <summary>複合機上のファイル削除の通知の引数</summary>
    public class DelFileEventArgs : EventArgs
    {
        public long lErrorCode;
        public string sSaveFilePath;
        public bool bDelete;
    }

    /// <summary>INIファイルパス取得の引数</summary>
    public class GetIniFilePathEventArgs : EventArgs
    {
        public string sIniFilePath;
    }

    public delegate void LogHandler(object sender, LogEventArgs e);
    public delegate void FileStatusHandler(object sender, FileStatusEventArgs e);
    public delegate void GetFileSizeHandler(object sender, GetFileSizeEventArgs e);
    public delegate void GetFileHandler(object sender, GetFileEventArgs e);
    public delegate void DelFileHandler(object sender, DelFileEventArgs e);
    public delegate void EndGetFileHandler(object sender, EventArgs e);
    public delegate void GetIniFilePathHandler(object sender, GetIniFilePathEventArgs e);

    /// <summary>
    /// ファイル一覧の並べ替え要素: 作成日時の古い順、同時刻はファイル名順
    /// </summary>
    public class ListSort : IComparable
    {
        public DateTime objTempTime;
        public string strFileName;
        public long dwFileSize;

        /// <summary>
        /// The size comes in as an int and is widened into the long field.
        /// </summary>
        public ListSort(DateTime time, string fileName, int fileSize)
        {
            objTempTime = time;
            strFileName = fileName;
            dwFileSize = fileSize;
        }

        public int CompareTo(object obj)
        {
            ListSort other = (ListSort)obj;
            int result = objTempTime.CompareTo(other.objTempTime);
            // Ties on time fall back to an ordinal name comparison, so for equal times "B.pdf"
            // sorts before "a.pdf" because uppercase codes come first. The obj argument must be a
            // ListSort.
            return result != 0 ? result : string.CompareOrdinal(strFileName, other.strFileName);
        }
    }

    /// <summary>バージョン情報</summary>
    public class IDD_ABOUTBOX_SCANDIRECT : Form
    {
        public IDD_ABOUTBOX_SCANDIRECT()
        {
            Text = "ScanDirect";
            // The version shown is that of the assembly that defines the ScanDirect type.
            Label label = new Label { Text = "ScanDirect " + typeof(ScanDirect).Assembly.GetName().Version, AutoSize = true, Left = 12, Top = 12 };
            Controls.Add(label);
        }
    }

    /// <summary>
    /// INIファイルの読み込み(kernel32 GetPrivateProfileStringと同じ値を返す)
    /// </summary>
    public static class IniFileHandler
    {
        public static uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName)
        {
            // The default comes back when the file is missing or when the section or key is
            // absent.
            string value = lpDefault;
            if (!string.IsNullOrEmpty(lpFileName) && System.IO.File.Exists(lpFileName))
            {
                string section = null;
                // Lines are decoded with the system's default ANSI code page.
                foreach (string raw in System.IO.File.ReadAllLines(lpFileName, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // Text between the brackets is trimmed, so "[ Main ]" names section Main.
                        section = line.Substring(1, line.Length - 2).Trim();
                    }
                    else if (line.Contains("=") && string.Equals(section, lpAppName, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), lpKeyName, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the first '=' splits, so "path=a=b" yields "a=b".
                        value = line.Substring(line.IndexOf('=') + 1).Trim();
                        break;
                    }
                }
            }
            lpReturnedString.Length = 0;
            // As in the Win32 call, nSize counts a terminator, so at most nSize-1 characters are
            // copied. For example, value "abcdef" with nSize 5 gives "abcd" and returns 4. nSize
            // must be at least 1 here.
            lpReturnedString.Append(value.Length < nSize ? value : value.Substring(0, (int)nSize - 1));
            return (uint)lpReturnedString.Length;
        }
    }
}
