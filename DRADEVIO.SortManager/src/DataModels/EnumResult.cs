namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// 動作結果の結果を表します
    /// </summary>
    public enum EnumResult
    {
        /// <summary>
        /// OK
        /// </summary>
        OK = 0,

        /// <summary>
        /// Other
        /// </summary>
        Error = 1,

        /// <summary>
        /// RenameError
        /// </summary>
        RenameError = 2,

        /// <summary>
        /// SortError
        /// </summary>
        SortError = 3
    }
}
