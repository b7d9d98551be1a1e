/*
 * WebDAV settings for sending scanned images, converted to and from the WebDavConfiguration part
 * of ImageTransferProtocolSetting. ToImageTransferProtocolSetting lets the base build the common
 * part, then writes the address, the port as a decimal string, the folder, user, password, proxy
 * flag and an SSL setting; Parse reads the same values back after the base has parsed its part.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	public class WebDavImageTransferSetting : ImageTransferSetting
	{
		#region Fields
		private String m_Address;
		private Int32 m_PortNo;
		private String m_Directory;
		private String m_UserName;
		private String m_UserPassword;
		private Boolean m_UseProxy;
		private Boolean m_UseSsl;
		#endregion
		
		#region Constructor
		/// <summary>
		/// Defaults: empty address, port 21, a single backslash as directory, user anonymous, empty
		/// password, and proxy and SSL off.
		/// </summary>
		public WebDavImageTransferSetting()
			: base( ScanTransferProtocolType.Webdav )
		{
			m_Address = String.Empty;
			m_PortNo = 21;
			m_UseSsl = false;
			
			m_Directory = "\\";
			m_UserName = "anonymous";
			m_UserPassword = String.Empty;

		}
		#endregion
		
		#region Convert
		public override ImageTransferProtocolSetting ToImageTransferProtocolSetting()
		{
			ImageTransferProtocolSetting obj = base.ToImageTransferProtocolSetting();
			
			obj.WebDavConfiguration = new WebDavConfiguration();
			obj.WebDavConfiguration.Address = m_Address;
			obj.WebDavConfiguration.PortNo = m_PortNo.ToString();
			obj.WebDavConfiguration.Folder = m_Directory;
			obj.WebDavConfiguration.User = m_UserName;
			obj.WebDavConfiguration.Password = m_UserPassword;
			// OAPConvert.OFFON turns each flag into its wire string here, and Parse uses it to
			// turn the string back into a Boolean.
			obj.WebDavConfiguration.Proxy = OAPConvert.OFFON( m_UseProxy );
			
			obj.WebDavConfiguration.WebDavSslSetting = new WebDavSslSetting();
			obj.WebDavConfiguration.WebDavSslSetting.Enable = OAPConvert.OFFON( m_UseSsl );
			
			return obj;
		}
		
		public override void Parse( ImageTransferProtocolSetting source )
		{
			base.Parse( source );
			
			if( source.WebDavConfiguration != null )
			{
				m_Address = source.WebDavConfiguration.Address;
				// Int32.Parse throws on a null or non-numeric PortNo, and by then the address has
				// already been overwritten.
				m_PortNo = Int32.Parse( source.WebDavConfiguration.PortNo );
				
				m_Directory = source.WebDavConfiguration.Folder;
				m_UserName = source.WebDavConfiguration.User;
				m_UserPassword = source.WebDavConfiguration.Password;
				m_UseProxy = OAPConvert.OFFON( source.WebDavConfiguration.Proxy );
				
				// Without an SSL element, UseSsl keeps its current value.
				if( source.WebDavConfiguration.WebDavSslSetting != null )
				{
					m_UseSsl = OAPConvert.OFFON( source.WebDavConfiguration.WebDavSslSetting.Enable );
				}
			}
		}
		#endregion
		
		#region Properties
		public String Address
		{
			get { return m_Address; }
			set { m_Address = value; }
		}
		
		public Int32 PortNo
		{
			get { return m_PortNo; }
			set { m_PortNo = value; }
		}
		
		public String Directory
		{
			get { return m_Directory; }
			set { m_Directory = value; }
		}
		
		public String UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		
		public String UserPassword
		{
			get { return m_UserPassword; }
			set { m_UserPassword = value; }
		}
		
		public Boolean UseProxy
		{
			get { return m_UseProxy; }
			set { m_UseProxy = value; }
		}
		
		public Boolean UseSsl
		{
			get { return m_UseSsl; }
			set { m_UseSsl = value; }
		}
		#endregion
	}
}
