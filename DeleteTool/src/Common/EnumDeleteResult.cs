namespace DeleteTool.Common
{
    /// <summary>
    /// 削除結果
    /// </summary>
    public enum EnumDeleteResult
    {
        /// <summary>
        /// 正常
        /// </summary>
        Success,
        /// <summary>
        /// 未登録
        /// </summary>
        NoRegisted,
        /// <summary>
        /// 異常
        /// </summary>
        Error
    }
}
