namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// ファイル名リネームで使用する区切り文字
    /// </summary>
    public enum EnumDelimiterNo
    {
        /// <summary>
        /// これ以上のパーツの追加を許可しない
        /// </summary>
        Nothing,

        /// <summary>
        /// _
        /// </summary>
        Underline,

        /// <summary>
        /// 半角スペース
        /// </summary>
        Space,

        /// <summary>
        /// ,
        /// </summary>
        Comma,

        /// <summary>
        /// @
        /// </summary>
        AtMark
    }
}
