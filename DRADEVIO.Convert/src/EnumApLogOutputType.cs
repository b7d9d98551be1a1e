namespace DRADEVIO.Convert
{
	/// <summary>
	/// ログ出力方式型挙型
	/// </summary>
	public enum EnumApLogOutputType : int
	{
		/// <summary>
		/// パフォーマンス
		/// </summary>
		Performance = -1,

		/// <summary>
		/// 出力しない
		/// </summary>
		NoOutput = 0,

		/// <summary>
		/// 致命的
		/// </summary>
		Fatal = 1,

		/// <summary>
		/// エラー
		/// </summary>
		Error = 2,

		/// <summary>
		/// 警告
		/// </summary>
		Warn = 3,

		/// <summary>
		/// 情報
		/// </summary>
		Info = 4,

		/// <summary>
		/// デバッグ（イベント）
		/// </summary>
		DebugEvent = 5,

		/// <summary>
		/// デバッグ（トレース）
		/// </summary>
		DebugTrace = 6,
	};
}
