namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// ログ出力レベルを表します
    /// </summary>
    public enum EnumSortApLogOutputType
    {

        /// <summary>
        /// 性能トレース用ログ出力設定値
        /// </summary>
        Performance = -1,

        /// <summary>
        /// ログ出力なし
        /// </summary>
        NoOutput = 0,

        /// <summary>
        /// 強制ログレベルを表します。
        /// </summary>
        Fatal = 1,

        /// <summary>
        /// エラーログレベルを表します。
        /// </summary>
        Error = 2,

        /// <summary>
        /// 警告ログレベルを表します。
        /// </summary>
        Warn = 3,

        /// <summary>
        /// 情報ログレベルを表します。
        /// </summary>
        Info = 4,

        /// <summary>
        /// デバッグログ(イベント)ログレベルを表します。
        /// </summary>
        DebugEvent = 5,

        /// <summary>
        /// デバッグログ(トレース)ログレベルを表します。
        /// </summary>
        DebugTrace = 6,

        /// <summary>
        /// トレース(DebugTrace の別名)
        /// </summary>
        Trace = DebugTrace
    }
}
