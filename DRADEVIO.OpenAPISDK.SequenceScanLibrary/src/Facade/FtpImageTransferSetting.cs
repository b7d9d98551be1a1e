/*
 * FTP form of the transfer destination setting sent to the main-unit application: server address,
 * port, folder, credentials and the anonymous, proxy and passive flags. The base class writes the
 * encryption and protocol-type parts first, and this class then adds an FtpConfiguration section.
 * Parse works the same way in the other direction. Port numbers go as decimal strings, and the
 * flags pass through OAPConvert.OFFON in each direction.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	/// <summary>
	/// 本体アプリへ通知するFTPプロトコル対応の転送先プロトコル設定を表します。
	/// </summary>
	public class FtpImageTransferSetting : ImageTransferSetting
	{
		/// <summary >FTPサーバアドレス</summary>
		private string m_Address;
		/// <summary >FTPサーバポート番号</summary>
		private int m_PortNo;
		/// <summary >FTPサーバ上の画像データ格納フォルダ</summary>
		private string m_Directory;
		/// <summary >ユーザ名</summary>
		private string m_UserName;
		/// <summary >ユーザパスワード</summary>
		private string m_UserPassword;
		/// <summary >匿名ユーザ使用可否</summary>
		private bool m_AllowAnonymous;
		/// <summary >Proxy経由での接続</summary>
		private bool m_UseProxy;
		/// <summary >パッシブモード</summary>
		private bool m_UsePassive;
		#region プロパティ
		/// <summary>
		/// FTPサーバアドレス
		/// </summary>
		public string Address
		{
			get { return m_Address; }
			set { m_Address = value; }
		}
		/// <summary>
		/// FTPサーバポート番号
		/// </summary>
		public int PortNo
		{
			get { return m_PortNo; }
			set { m_PortNo = value; }
		}
		/// <summary>
		/// FTPサーバ上の画像データ格納フォルダ
		/// </summary>
		public string Directory
		{
			get { return m_Directory; }
			set { m_Directory = value; }
		}
		/// <summary>
		/// ユーザ名
		/// </summary>
		public string UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		/// <summary>
		/// ユーザパスワード
		/// </summary>
		public string UserPassword
		{
			get { return m_UserPassword; }
			set { m_UserPassword = value; }
		}
		/// <summary>
		/// 匿名ユーザ使用可否
		/// </summary>
		public bool AllowAnonymous
		{
			get { return m_AllowAnonymous; }
			set { m_AllowAnonymous = value; }
		}
		/// <summary>
		/// Proxy経由での接続
		/// </summary>
		public bool UseProxy
		{
			get { return m_UseProxy; }
			set { m_UseProxy = value; }
		}
		/// <summary>
		/// パッシブモード
		/// </summary>
		public bool UsePassive
		{
			get { return m_UsePassive; }
			set { m_UsePassive = value; }
		}
		#endregion
		/// <summary>
		/// FtpImageTransferSettingのインスタンスを初期化します。
		/// </summary>
		public FtpImageTransferSetting()
			: base(ScanTransferProtocolType.FTP)
		{
			// Defaults: port 21, folder "\", anonymous login allowed with user name "anonymous"
			// and an empty password, proxy and passive mode off. The address is empty and must be
			// set by the caller.
			m_Address = string.Empty;
			m_PortNo = 21;
			m_Directory = @"\";
			m_UseProxy = false;
			m_UsePassive = false;
			m_AllowAnonymous = true;
			m_UserName = @"anonymous";
			m_UserPassword = string.Empty;
		}
		/// <summary>
		/// FtpImageTransferSettingのプロパティをIF ClassのImageTransferProtocolSettingのプロパティにコピーします。
		/// </summary>
		public override ImageTransferProtocolSetting ToImageTransferProtocolSetting()
		{
			ImageTransferProtocolSetting setting = base.ToImageTransferProtocolSetting();
			// FtpConfiguration
			setting.FtpConfiguration = new FtpConfiguration();
			setting.FtpConfiguration.Address = m_Address;
			// The port goes out as a decimal string: 2121 becomes "2121".
			setting.FtpConfiguration.PortNo = m_PortNo.ToString();
			setting.FtpConfiguration.Folder = m_Directory;
			setting.FtpConfiguration.User = m_UserName;
			setting.FtpConfiguration.Password = m_UserPassword;
			// All three flags use the same OAPConvert.OFFON conversion, and Parse uses its
			// reverse.
			setting.FtpConfiguration.Anonymous = OAPConvert.OFFON(m_AllowAnonymous);
			setting.FtpConfiguration.Proxy = OAPConvert.OFFON(m_UseProxy);
			setting.FtpConfiguration.Passive = OAPConvert.OFFON(m_UsePassive);
			return setting;
		}
		/// <summary>
		/// IF ClassのImageTransferProtocolSettingのプロパティをFtpImageTransferSettingのプロパティにコピーします。
		/// </summary>
		/// <param name="source">設定情報</param>
		public override void Parse(ImageTransferProtocolSetting source)
		{
			// The base call goes first: it rejects a null source and reads encryption and the
			// protocol type. If it throws, no FTP field changes.
			base.Parse(source);
			// Without an FtpConfiguration section every FTP field keeps its current value, which
			// is the constructor default on a new instance.
			if (source.FtpConfiguration != null)
			{
				m_Address = source.FtpConfiguration.Address;
				// int.Parse throws on a null or non-numeric PortNo. Address has already been
				// overwritten by then, and the fields after it have not.
				m_PortNo = int.Parse(source.FtpConfiguration.PortNo);
				m_Directory = source.FtpConfiguration.Folder;
				m_UserName = source.FtpConfiguration.User;
				m_UserPassword = source.FtpConfiguration.Password;
				m_AllowAnonymous = OAPConvert.OFFON(source.FtpConfiguration.Anonymous);
				m_UseProxy = OAPConvert.OFFON(source.FtpConfiguration.Proxy);
				m_UsePassive = OAPConvert.OFFON(source.FtpConfiguration.Passive);
			}
		}
	}
}
