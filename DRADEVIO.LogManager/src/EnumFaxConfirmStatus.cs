namespace DRADEVIO.LogManager
{
	/// <summary>
	/// FAXログの状態
	/// </summary>
	public enum EnumFaxConfirmStatus
	{
		/// <summary>
		/// 未読
		/// </summary>
		NotRead	= 0,

		/// <summary>
		/// 確認中
		/// </summary>
		Confirm	= 1,

		/// <summary>
		/// 既読
		/// </summary>
		AlreadyRead	= 2,
	}
}
