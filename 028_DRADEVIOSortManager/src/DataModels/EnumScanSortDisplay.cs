namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// スキャン振り分けの表示方法
    /// </summary>
    public enum EnumScanSortDisplay
    {
        /// <summary>
        /// ディレクトリ表示
        /// </summary>
        Directory,

        /// <summary>
        /// ツリー表示
        /// </summary>
        Tree,

        /// <summary>
        /// ボタンのみ表示
        /// </summary>
        ButtonOnly
    }
}
