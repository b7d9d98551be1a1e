namespace SortManagerSetting.Common
{
    using System;
    using System.Text;
    /// <summary>
    /// 文字列共通クラス
    /// </summary>
    internal class StrCommon
    {
        /// <summary>
        /// 文字列内文字のコードが全角文字或は半角文字のチェック
        /// </summary>
        /// <param name="inputString">チェック用文字列</param>
        /// <returns>True：全角文字存在　False：全角文字はない</returns>
        public static bool HaveEMChar(string inputString)
        {
            //戻る値
            bool ret = false;

            //長さ0の場合は出ます
            if (inputString.Length == 0)
            {
                // An empty string reports no full-width chars.
                return ret;
            }

            //String ⇒　Char
            char[] chars = inputString.ToCharArray();

            for (int iIndex = 0; iIndex < chars.Length; iIndex++)
            {
                // Unicode here is UTF-16 little-endian, so the high byte comes second and any char
                // above U+00FF counts, except the half-width forms: 'A' gives 41 00, 'あ' gives 42 30.
                byte[] bytes = Encoding.Unicode.GetBytes(chars, iIndex, 1);
                //全角文字を判定
                if (bytes.Length == 2 && bytes[1] != 0
                    && !(chars[iIndex] >= '\uFF61' && chars[iIndex] <= '\uFFDC')
                    && !(chars[iIndex] >= '\uFFE8' && chars[iIndex] <= '\uFFEE'))
                {
                    ret = true;
                    break;
                }
            }
          

            return ret;

        }
    }
}
