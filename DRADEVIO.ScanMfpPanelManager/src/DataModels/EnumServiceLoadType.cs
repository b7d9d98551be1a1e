namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// サービスローディングのタイプ定義列挙値
    /// </summary>
    public enum EnumServiceLoadType
    {
        /// <summary>利用しない</summary>
        Nothing
        /// <summary>Scan</summary>
        , SCAN
        /// <summary>ローカルデバイス、Box、SMB、外部サーバー等</summary>
        , Other
        /// <summary>ScanとOther両方</summary>
        , Both
    }
}
