/*
 * Static helpers that write rows to a file as comma-joined lines and read them back from a
 * Shift-JIS file, splitting each line with GetStr. Writing uses the system default encoding and
 * does no quoting, while reading understands double-quoted fields. ReadCSV skips the first line as
 * a header, so rows written by WriteCSV come back whole only if the first row written is a header.
 * Reading retries a few times before it gives up, which helps when the file is briefly held open
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Threading;

namespace SortManagerSetting.Common
{
    
    /// <summary>
    /// CSV読み書きUtil
    /// </summary>
    public class CSVUtil
    {
        #region 定数定義
        /// <summary>
        /// 最大ファイル読み込み試行数
        /// </summary>
        private const int READ_COUNT = 3;

        /// <summary>
        /// ファイル読み込み試行の間隔
        /// </summary>
        private const int TIME_OUT = 500;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// CSVUtilのコンストラクタ
        /// </summary>
        private CSVUtil()
        {
        }

        #endregion

        #region public関数

        /// <summary>
        /// CSVファイルを書き込む（改行は含まない）
        /// </summary>
        /// <param name="filePathName">ファイルパス名</param>
        /// <param name="ls">書き込む情報</param>
        /// <returns>成功の場合true</returns>
        public static bool WriteCSV(string filePathName, List<string[]> ls)
        {
            // Append is false here, so an existing file is replaced rather than extended.
            return WriteCSV(filePathName, false, ls);
        }

        /// <summary>
        /// CSVファイルに書き込みます。
        /// </summary>
        /// <param name="filePathName">ファイルパス名</param>
        /// <param name="append">ファイルを追加モードにするかを表す真偽値</param>
        /// <param name="ls">書き込む情報</param>
        /// <returns>成功の場合true</returns>
        public static bool WriteCSV(string filePathName, bool append, List<string[]> ls)
        {
            try
            {
                // With append true, lines are added to the end of an existing file. With append
                // false, the file is overwritten. In both cases a missing file is created.
                StreamWriter swFile = new StreamWriter(filePathName, append, Encoding.Default);
                foreach (string[] strs in ls)
                {
                    // Fields are joined exactly as given, so a comma inside a value is not escaped
                    // and will be split apart when the file is read back.
                    swFile.WriteLine(string.Join(",", strs));
                }
                swFile.Flush();
                swFile.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Any failure leaves through the throw above, so callers get either true or an
            // exception and never false.
            return true;
        }

        /// <summary>
        /// CSVファイルを読み取る（改行は含まない）
        /// </summary>
        /// <param name="filePathName">ファイルパス名</param>
        /// <returns>読み取った情報</returns>
        public static List<string[]> ReadCSV(string filePathName)
        {
            List<string[]> ls = new List<string[]>();
            try
            {
                Encoding sjisEnc = Encoding.GetEncoding("shift-jis");
                
                bool isRead = false;
                int readCount = READ_COUNT;
                Exception exception = null;
                
                // Makes up to READ_COUNT (3) attempts and waits TIME_OUT (500 ms) after each
                // failure, so a locked file has about 1.5 s to free up before the last exception
                // is rethrown.
                while (isRead == false && readCount > 0)
                {
                    try
                    {
                        using (StreamReader sr = new StreamReader(filePathName, sjisEnc))
                        {
                            string str = "";
                            // The first line is treated as a header and discarded.
                            sr.ReadLine();
                            while (str != null)
                            {
                                str = sr.ReadLine();
                                // A null line ends the loop, and empty lines are skipped rather
                                // than added as rows.
                                if (str != null && str.Length > 0)
                                {
                                    string[] strs = CSVUtil.GetStr(str);
                                    ls.Add(strs);
                                }
                            }
                        }
                        isRead = true;
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                        //試行回数を減らす
                        readCount--;
                        //一定時間待つ
                        Thread.Sleep(TIME_OUT);
                    }
                }

                //ファイル読み込みできない場合、失敗する
                if (isRead == false)
                {
                    throw exception;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ls;
        }
        
        /// <summary>
        /// 文字用配列の取得
        /// </summary>
        /// <param name="strLine">1行しか無い文字列</param>
        /// <returns>文字用配列</returns>
        public static string[] GetStr(string strLine)
        {
            // A line that splits into exactly 8 pieces is returned as Split produced it, with any
            // quotes kept. Any other count goes to the quote-aware scan below.
            string[] strs = strLine.Split(new char[] { ',' });

            //名称変更情報は"(ダブり引用符)で括られていない、通常ないケース
            if (strs.Length == 8)
            {
                return strs;
            }

            List<string> strList = new List<string>();
            //strが有効の場合
            bool flg = false;
            // flg is true while inside a quoted field, and strTemp collects the characters of the
            // current field.
            string strTemp = "";

            for (int i = 0; i < strLine.Length; i++)
            {
                // A closing quote adds its field at once, even when the field is empty.
                if (strLine[i] == '"' && flg != false)
                {
                    flg = false;
                    strList.Add(strTemp);
                    strTemp = "";
                }
                else if (strLine[i] == '"' && flg == false)
                {
                    flg = true;
                }
                else if (strLine[i] == ',' && flg == false)
                {
                    // A comma right after a closing quote only separates, because that field was
                    // already added at the quote. For example, a,"b,c",d yields a, then b,c, then
                    // d.
                    if (i == 0 || strLine[i - 1] != '"')
                    {
                        strList.Add(strTemp);
                        strTemp = "";
                    }
                    continue;
                }
                else
                {
                    strTemp += strLine[i];
                }
            }
            // The last field is added unless the line ends with a quote, since a quoted field was
            // added at its closing quote. An empty line yields one empty field.
            if (strLine.Length == 0 || strLine[strLine.Length - 1] != '"')
            {
                strList.Add(strTemp);
            }
            return strList.ToArray();
        }

        #endregion
    }
}
