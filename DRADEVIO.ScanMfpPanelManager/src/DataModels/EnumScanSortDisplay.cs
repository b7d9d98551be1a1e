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
        /// <summary>ディレクトリ表示: the sort folder comes from the device's scan sort setting</summary>
        , LowFunctionDevice = Directory
        /// <summary>ボタン表示: the sort folder comes from the chosen use button</summary>
        , Alititude = ButtonOnly
    }
}
