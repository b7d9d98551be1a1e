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
        ButtonOnly,

        /// <summary>
        /// 機器毎の仕分け先(ScanSortList)とカテゴリを使う表示(Directory の別名)
        /// </summary>
        Button = Directory,

        /// <summary>
        /// 機器毎の仕分け先(ScanSortList)とカテゴリを使う表示(Directory の別名)
        /// </summary>
        User = Directory
    }
}
