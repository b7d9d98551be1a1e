namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// エラーコード_エラー分類番号
    /// </summary>
    public enum EnumErrorClassNo
    {
        /// <summary>
        /// デバイス未登録
        /// </summary>
        DeviceManager = 0x030100
    }
}
