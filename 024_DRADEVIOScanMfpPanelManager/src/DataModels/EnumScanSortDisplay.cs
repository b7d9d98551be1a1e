namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// ソートダイアログ表示形式列挙値
    /// </summary>
    public enum EnumScanSortDisplay
    {
        /// <summary>ディレクトリのみ</summary>
        Directory
        /// <summary>Treeのみ</summary>
        , Tree
        /// <summary>ボタンダイアログのみ</summary>
        , ButtonOnly
    }
}
