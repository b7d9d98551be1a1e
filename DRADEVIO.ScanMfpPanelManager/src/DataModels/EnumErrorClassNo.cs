namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// エラークラス番号の定義クラス
    /// </summary>
    public enum EnumErrorClassNo
    {
        /// <summary>エラークラス  パネル管理アプリ[0x030100]</summary>
        DeviceManager = 0x030100
    }
}
