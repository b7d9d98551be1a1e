namespace DRADEVIO.LogManager
{
	/// <summary>
	/// FTP通信方式(PORT・PASSIVE)
	/// </summary>
	public enum EnumFtpPassive
	{
		/// <summary>
		/// PORT
		/// </summary>
		Port		= 0,

		/// <summary>
		/// PASSIVE
		/// </summary>
		Passive		= 1,
	}
}
