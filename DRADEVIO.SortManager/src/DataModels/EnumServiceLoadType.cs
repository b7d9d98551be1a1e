namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// SortServiceの起動タイプ(SortAppSetupで使用)
    /// </summary>
    public enum EnumServiceLoadType
    {
        /// <summary>
        /// 設定ファイルに記載なし(デフォルト)
        /// </summary>
        Nothing,

        /// <summary>
        /// 設定ファイルにSCANを記載
        /// </summary>
        SCAN,

        /// <summary>
        /// 設定ファイルにOtherを記載
        /// </summary>
        Other,

        /// <summary>
        /// 設定ファイルにSCANとOtherを記載
        /// </summary>
        Both
    }
}
