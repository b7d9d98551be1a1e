namespace DRADEVIO.ScanMfpPanelManager.DataModels
{
    /// <summary>
    /// エラー画面IDの定義クラス
    /// </summary>
    public enum EnumErrorScreenID
    {
        /// <summary>エラー画面IDの値</summary>
        ERROR
        , CATEGORY
        , JOB
        , SORT
        , CUSTOM
    }
}
