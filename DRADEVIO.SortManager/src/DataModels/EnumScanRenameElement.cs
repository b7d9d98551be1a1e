namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// リネームに使用する要素
    /// </summary>
    public enum EnumScanRenameElement
    {
        /// <summary>
        /// 任意の文字列１
        /// </summary>
        AnyString1,

        /// <summary>
        /// 任意の文字列２
        /// </summary>
        AnyString2,

        /// <summary>
        /// 任意の文字列３
        /// </summary>
        AnyString3,

        /// <summary>
        /// 日付
        /// </summary>
        Date,

        /// <summary>
        /// 時刻
        /// </summary>
        Time,

        /// <summary>
        /// ボタン名
        /// </summary>
        ButtonName,

        /// <summary>
        /// 通し番号
        /// </summary>
        UniqueNum,
    }
}
