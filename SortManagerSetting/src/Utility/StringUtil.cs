/*
 * Holds static checks and formatters for settings input. They cover character-class tests built on
 * regular expressions and UTF-16 bytes; IP, mail, number and path validation; building and
 * splitting UNC and FTP paths; SHA-1 hex hashing; and drive checks. No state is kept between
 * calls. GetHostName and GetFilePath return an empty string unless IsNetworkFolderPath accepts the
 * path. IsFaxID chains the Contains checks and returns false at the first one that finds a match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Net;
using System.IO;


namespace SortManagerSetting.Utility
{
    class StringUtil
    {
        /// <summary>
        /// 文字列中に全角文字があるかをチェックする
        /// </summary>
        /// <param name="inputString">チェックしたい文字列</param>
        /// <returns>全角有り：true、全角無し：false</returns>
        public static bool HaveEMChar(string inputString)
        {
            bool result = false;

            // An empty string returns false without any scan.
            if (inputString.Length == 0)
            {
                return result;
            }

            char[] chars = inputString.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                // Encoding.Unicode is UTF-16 little-endian, so code[1] is the high byte, and a
                // nonzero high byte means a code point above U+00FF. For example, 'A' (U+0041)
                // gives {0x41, 0x00} and passes, while 'あ' (U+3042) gives {0x42, 0x30} and counts
                // as full-width.
                byte[] code = System.Text.Encoding.Unicode.GetBytes(chars, i, 1);

                if (code.Length == 2 && code[1] != 0)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 文字列がメールアドレスの形式か判定する
        /// </summary>
        /// <param name="inputString">チェックしたい文字列</param>
        /// <returns>メールアドレス形式：true、未入力、またはメールアドレス形式以外：false</returns>
        public static bool IsMailFormat(string inputString)
        {
            // The only test is for an '@' anywhere, so "a@" counts as a mail address.
            if (inputString.Contains("@"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 文字列がIPアドレスの形式か判定する
        /// </summary>
        /// <param name="value">検証文字列</param>
        /// <returns>IPアドレス形式：true、未入力、またはIPアドレス形式以外：false</returns>
        public static bool IsIPAddressFormat(string value)
        {
            try
            {
                // IPAddress.Parse accepts IPv6 text as well as IPv4. Any exception, including the
                // one thrown for null, turns into false.
                IPAddress.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 引数が正規のネットワーク上のフォルダのパスかを判断する
        /// </summary>
        /// <param name="path">検証文字列</param>
        /// <returns>正規のネットワーク上のフォルダのパス：true、異常：false</returns>
        public static bool IsNetworkFolderPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            if (!path.StartsWith("\\\\"))
            {
                return false;
            }

            // "\\\\server\\share\\dir" splits into "", "", "server", "share", "dir", so at least
            // four parts and a non-empty fourth mean a share name is present.
            string[] split_path = path.Split('\\');

            if (split_path.Length < 4 || string.IsNullOrEmpty(split_path[3]))
            {
                return false;
            }

            // The loop stops before the last part, so one trailing backslash (an empty last part)
            // is accepted, while an empty middle part such as in "share\\\\dir" is rejected.
            for (int i = 3; i < split_path.Length - 1; i++)
            {
                if (string.IsNullOrEmpty(split_path[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ホスト名とパスを引数に渡して、\\ｈｏｓｔ名\ファイルパス
        /// となるよう文字列を組み合わせて返す。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="filePath">送信先フォルダのフルパス</param>
        /// <returns>パス結合した文字列</returns>
        public static string GetFolderPath(string hostName, string filePath)
        {
            if (string.IsNullOrEmpty(hostName))
            {
                return null;
            }
            // A null filePath adds nothing, because C# string concatenation treats null as empty.
            return "\\\\" + hostName + "\\" + filePath;
        }

        /// <summary>
        /// 送信先フォルダ名からホスト名を返却する
        /// </summary>
        /// <param name="folderPath">送信先フォルダのフルパス</param>
        /// <returns>ホスト名</returns>
        public static string GetHostName(string folderPath)
        {
            if (!IsNetworkFolderPath(folderPath))
            {
                return "";
            }
            // Index 2 is the segment just after the leading "\\\\".
            return folderPath.Split('\\')[2];
        }

        /// <summary>
        /// 送信先フォルダ名からフォルダパス部分を返却する
        /// </summary>
        /// <param name="folderPath">送信先フォルダのフルパス</param>
        /// <returns>フォルダパス</returns>
        public static string GetFilePath(string folderPath)
        {
            if (!IsNetworkFolderPath(folderPath))
            {
                return "";
            }
            string return_val = "";

            string[] split_path = folderPath.Split('\\');

            // Segments from index 3 onward are joined back with backslashes. Because
            // IsNetworkFolderPath requires segment 3 to be non-empty, the strip loop below always
            // stops before the string is empty.
            for (int i = 3; i < split_path.Length; i++)
            {
                return_val += split_path[i] + "\\";
            }

            // 末尾のセパレータを削除
            if (!string.IsNullOrEmpty(return_val))
            {
                // Strips every trailing backslash, e.g. "\\\\srv\\share\\dir\\" first builds
                // "share\\dir\\\\" and ends as "share\\dir".
                while (return_val.LastIndexOf("\\") == return_val.Length - 1)
                {
                    return_val = return_val.Substring(0, return_val.Length - 1);
                }
            }

            return return_val;
        }

        /// <summary>
        /// ホスト名とパスを引数に渡して、
        /// FTP://ホスト名:ポート番号/ファイルパス
        /// となるよう文字列を組み合わせて返す。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="filePath">FTP送信先パス</param>
        /// <returns>FTPのパス</returns>
        public static string GetUri(string hostName, string portNo, string filePath)
        {
            if (string.IsNullOrEmpty(hostName) || string.IsNullOrEmpty(portNo))
            {
                return null;
            }
            return "FTP://" + hostName + ":" + portNo.Trim() + "/" + (filePath.StartsWith("/") ? filePath.Substring(1) : filePath);
        }

        /// <summary>
        /// 文字列が数字かを判定するメソッド
        /// </summary>
        /// <param name="str">判定する文字列</param>
        /// <returns>true：数字 / false：数字以外</returns>
        public static bool IsNumeric(string str)
        {
            double result;
            // NumberStyles.Any with a null provider parses with the current culture and allows
            // surrounding spaces, thousands separators, currency symbols, parentheses and
            // exponents, so "1e3" and " 1,000 " both count as numeric.
            return Double.TryParse(str, System.Globalization.NumberStyles.Any, null, out result);
        }

        /// <summary>
        /// 値が数字かを判定するメソッド
        /// </summary>
        /// <param name="oTarget">判定する値</param>
        /// <returns>true：数字 / false：数字以外</returns>
        public static bool IsNumeric(object oTarget)
        {
            return IsNumeric(oTarget.ToString());
        }

        /// <summary>
        /// FAX IDのチェック
        /// </summary>
        /// <param name="str">チェックする文字列</param>
        /// <returns>true：問題なし / false：問題あり</returns>
        public static bool IsFaxID(string str)
        {
            // 指定文字のチェック
            string pattern = @"[""'\\*,/?_<>|:]";
            // Rejects any of " ' \ * , / ? _ < > | : at once. Together with the checks below, only
            // printable ASCII from space to '~' minus these symbols gets through; e.g. "ABC-123"
            // passes and "ABC_123" fails.
            Regex regex = new Regex(pattern);
            bool result = regex.IsMatch(str);
            if (result)
            {
                return false;
            }

            // 全角文字のチェック
            result = ContainsZenkaku(str);
            if (result)
            {
                return false;
            }

            // ひらがなのチェック
            result = ContainsHiragana(str);
            if (result)
            {
                return false;
            }

            // カタカナのチェック
            result = ContainsKatakana(str);
            if (result)
            {
                return false;
            }

            // 漢字のチェック
            result = ContainsKanji(str);
            if (result)
            {
                return false;
            }

            // 半角ｶﾀｶﾅのチェック
            result = ContainsHankakuKana(str);
            if (result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文字列に全角文字が含まれていないか判定する
        /// </summary>
        /// <param name="str">チェックする文字列</param>
        /// <returns>true：全角文字あり / false：全角文字なし</returns>
        public static bool ContainsZenkaku(string str)
        {
            // Anything outside space through '~' and outside half-width ｡ through ﾟ is a hit. That
            // includes tabs, line breaks and every character beyond those two ranges.
            string pattern = @"[^ -~｡-ﾟ]";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(str);
        }

        /// <summary>
        /// ひらがなチェック
        /// </summary>
        /// <param name="str">チェックする文字列</param>
        /// <returns>true：ひらがなあり / false：ひらがななし</returns>
        public static bool ContainsHiragana(string str)
        {
            string pattern = @"\p{IsHiragana}";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(str);
        }

        /// <summary>
        /// カタカナチェック
        /// </summary>
        /// <param name="str">チェックする文字列</param>
        /// <returns>true：カタカナあり / false：カタカナなし</returns>
        public static bool ContainsKatakana(string str)
        {
            // The IsKatakana block covers full-width katakana only; half-width forms are caught by
            // ContainsHankakuKana.
            string pattern = @"\p{IsKatakana}";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(str);
        }

        /// <summary>
        /// 漢字チェック
        /// </summary>
        /// <param name="str">チェックする文字列</param>
        /// <returns>true：漢字あり / false：漢字なし</returns>
        public static bool ContainsKanji(string str)
        {
            string pattern = @"\p{IsCJKUnifiedIdeographs}";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(str);
        }

        /// <summary>
        /// 半角ｶﾀｶﾅチェック
        /// </summary>
        /// <param name="str">チェックする文字列</param>
        /// <returns>true：半角ｶﾀｶﾅあり / false：半角ｶﾀｶﾅなし</returns>
        public static bool ContainsHankakuKana(string str)
        {
            // Matches the same half-width range, U+FF61 to U+FF9F, that ContainsZenkaku's pattern
            // lets through.
            string pattern = @"[\uFF61-\uFF9F]";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(str);
        }

        /// <summary>
        /// 文字列をSHA1に基づいてハッシュ化する
        /// </summary>
        /// <param name="input">ハッシュ化したい文字列</param>
        /// <returns>ハッシュ化された文字列</returns>
        public static string CreateSHA1String(string input, Encoding enc)
        {
            SHA1CryptoServiceProvider cryptoProvider = new SHA1CryptoServiceProvider();
            byte[] HashData;
            byte[] bytesConvertedData;
            StringBuilder hash_str = new StringBuilder();

            // The caller's encoding decides which bytes get hashed, so non-ASCII input hashes
            // differently under UTF-8 and Shift-JIS.
            bytesConvertedData = enc.GetBytes(input);
            HashData = cryptoProvider.ComputeHash(bytesConvertedData);

            for (int i = 0; i < HashData.Length; i++)
            {
                // "X2" writes two uppercase hex digits per byte (0x0A gives "0A"), so the 20-byte
                // SHA-1 digest becomes 40 characters.
                hash_str.AppendFormat("{0:X2}", HashData[i]);
            }

            return hash_str.ToString();
        }

        /// <summary>
        /// 引数で渡されたパスを表示用の最後に¥が付かないパスを返す。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>表示用のパス</returns>
        public static string GetFixedPathStringFormat(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            // The length guard is needed because on an empty string LastIndexOf returns -1, which
            // equals Length - 1. For example, "C:\\data\\\\" becomes "C:\\data" and "\\\\" becomes
            // "".
            while (path.Length > 0 && path.LastIndexOf("\\") == path.Length - 1)
            {
                path = path.Substring(0, path.Length - 1);
            }
            return path;
        }

        /// <summary>
        /// 禁止記号が含まれていないかの確認
        /// </summary>
        /// <param name="value">チェック対象文字列</param>
        /// <returns>true：禁止記号なし / false：禁止記号が含まれた</returns>
        public static bool IsValidValue(string value)
        {
            // Rejects \ ? / < > * | : and the double quote anywhere in the value.
            string pattern = @"[\\?/<>*|:""]";
            Regex regex = new Regex(pattern);

            if (regex.IsMatch(value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// パス名に禁止記号が含まれていないかの確認
        /// </summary>
        /// <param name="pathName">チェック対象文字列</param>
        /// <returns>true：禁止記号なし / false：禁止記号が含まれた</returns>
        public static bool IsValidPathName(string pathName)
        {
            // (「\\server\folder」)の先頭部分を削除（「server\folder」を対象とする）
            string CheckName = pathName.Remove(0, 2);
            // The backslash is left out of this pattern so that folder separators after the
            // removed prefix are allowed.
            string pattern = @"[?/<>*|:""]";
            Regex regex = new Regex(pattern);

            if (regex.IsMatch(CheckName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 絶対指定であるかどうかを確認する
        /// </summary>
        /// <param name="folderPath">フォルダパス文字列</param>
        /// <returns>指定フォルダのチェック結果</returns>
        public static bool IsAbsolutePath(string folderPath)
        {
            try
            {
                // ドライブ名のチェック
                DriveInfo dI = new DriveInfo(folderPath);

                // パスの長さのチェック
                if (folderPath.Length < 3)
                {
                    throw new ArgumentException();
                }

                // 絶対ではなく、相対指定がされた場合を想定したチェック
                if (folderPath.Substring(2, 1) != @"\")
                {
                    throw new ArgumentException();
                }

                // そのまま2つ「\」がある場合は、たぶんネットワークを指していると想定
                if (folderPath.Contains(@"\\"))
                {
                    throw new ArgumentException();
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定したドライブが準備できているか確認する
        /// </summary>
        /// <param name="drive">ドライブ</param>
        /// <returns>true：準備できている / false：準備できていない</returns>
        public static bool IsReadyDrive(DriveInfo drive)
        {
            // Reflects DriveInfo.IsReady, so a drive that is not ready, such as empty removable
            // media, gives false.
            if (!drive.IsReady)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定可能なドライブ（固定ディスクまたはリムーバブル メディア）かどうか判定する
        /// </summary>
        /// <param name="drive">ドライブ</param>
        /// <returns>true：設定可能 / false：設定不可</returns>
        public static bool IsConfigurableDrive(DriveInfo drive)
        {
            bool find = false;

            // ハードディスクの確認
            if (drive.DriveType.ToString() == "Fixed")
            {
                find = true;
            }

            // リムーバブル メディアの確認
            if (drive.DriveType.ToString() == "Removable")
            {
                find = true;
            }

            if (!find)
            {
                // 別ドライブ
                return false;
            }

            return true;
        }

        /// <summary>
        /// パスが「\\」のみでないかを確認する
        /// </summary>
        /// <param name="folderPath">フォルダパス文字列</param>
        /// <returns>true：「\\」のみ以外 / false：「\\」のみ</returns>
        public static bool IsUNCRoot(string folderPath)
        {
            // Surrounding spaces are trimmed first, so " \\\\ " gives false, while "\\\\srv" gives
            // true.
            if (folderPath.Trim().Equals(@"\\"))
            {
                return false;
            }
            return true;
        }
    }
}
