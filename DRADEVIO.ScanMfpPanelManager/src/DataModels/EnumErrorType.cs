namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// エラータイプの定義クラス
    /// </summary>
    public enum EnumErrorType
    {
        /// <summary>パネル管理アプリエラー</summary>
        PMA
        /// <summary>パネル管理アプリ内部エラー</summary>
        , CTL
        /// <summary>表示エラー</summary>
        , ERR
    }
}
