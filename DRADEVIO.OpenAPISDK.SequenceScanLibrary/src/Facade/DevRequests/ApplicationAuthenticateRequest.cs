/*
 * Wraps an authentication request under the message name DevReqExtAuthenticate: the constructor
 * fills it from a ReqAuthenticate, and the properties expose the values read-only.
 * ToReqAuthenticate rebuilds a ReqAuthenticate from the stored fields, including the device ID and
 * node held in the base fields m_MacAddress and m_MfpNode and the session ID. Parse copies each
 * section that is present and leaves the matching fields unchanged otherwise.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// ユーザー認証を使用する他社アプリからの認証要求を表します。
	/// </summary>
	/// <seealso cref="DRADEVIO.SDKSequenceScanLibrary.SelectionListItemsResponse"/>
	/// <seealso cref="DRADEVIO.SDKSequenceScanLibrary.ScanDevRequest"/>
    /// <remarks>
    /// <alert class="caution">
    /// <para>DevRequests API は、SDK スキャン機能に使用する API です。</para>
    /// <para>SDK スキャン機能では、TO にあらかじめワイルドカードを含む Address を指定し、Address を指定しません。</para>
    /// <para>ワイルドカード * は、すべてを意味し 0 文字以上の任意の文字列にマッチします。</para>
    /// <para>ワイルドカード ? は、任意の 1 文字分の値にマッチします。</para>
    /// <para>ワイルドカード # は、任意の 0 文字または 1 文字分の値にマッチします。</para>
    /// </alert>
    /// </remarks>
	public class ApplicationAuthenticateRequest : ScanDevRequest
	{
		private String m_UserName;

		/// <summary>
		/// ユーザー名を取得します
		/// </summary>
		public String UserName
		{
			get
			{
				return m_UserName;
			}
		}

		private String m_UserPassword;

		/// <summary>
		/// ユーザーのパスワードを取得します
		/// </summary>
		public String UserPassword
		{
			get
			{
				return m_UserPassword;
			}
		}

		private String m_AuthenticationServerName;

		/// <summary>
		/// 認証を実行するサーバを取得します
		/// </summary>
		public String AuthenticationServerName
		{
			get
			{
				return m_AuthenticationServerName;
			}
		}

		/// <summary>
		/// Converted from the User.External value by OAPConvert.OFFON and written back through the
		/// same converter.
		/// </summary>
		private Boolean m_IsAlreadyExternalAuthenticate;

		/// <summary>
		/// 同一機での多重認証を認めるかどうかを取得します
		/// </summary>
		public Boolean IsAlreadyExternalAuthenticate
		{
			get
			{
				return m_IsAlreadyExternalAuthenticate;
			}
		}

		/// <summary>
		/// Comes from LoginInfo.ID and goes back to the same place.
		/// </summary>
		private String m_LoginID;

		/// <summary>
		/// 認証の種類を指定する識別子を取得します
		/// </summary>
		public String LoginID
		{
			get
			{
				return m_LoginID;
			}
		}


		/// <summary>
		/// ApplicationAuthenticateRequest クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="request">初期化に使用する ReqAuthenticate</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks>MfpNode、MacAddress は、base クラスの MfpNode、MacAddress プロパティに設定されます。
		/// </remarks>
		public ApplicationAuthenticateRequest(ReqAuthenticate request) : base()
		{
            // Parse throws ArgumentNullException for a null request, so no instance can be built
            // without one.
            m_MessageName = "DevReqExtAuthenticate";
			Parse(request);
		}

		/// <summary>
		/// ApplicationAuthenticateRequest クラスをReqAuthenticate 形式に変換します
		/// </summary>
		/// <returns></returns>
		public ReqAuthenticate ToReqAuthenticate()
		{
			// All five sections are created even when their fields are null, so the result has
			// DeviceInformation, ApplicationRegistration, Session, User and LoginInfo whatever
			// Parse found.
			ReqAuthenticate result = new ReqAuthenticate();

			result.DeviceInformation = new DeviceInformation();
			result.DeviceInformation.DeviceID = m_MacAddress;
			result.ApplicationRegistration = new ApplicationRegistration();
			result.ApplicationRegistration.Node = m_MfpNode;
			result.Session = new Session();
			result.Session.ID = this.m_SessionID;

			result.User = new User();
			result.User.Name = m_UserName;
			result.User.Password = m_UserPassword;
			result.User.ServerName = m_AuthenticationServerName;
            result.User.External = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.OFFON(m_IsAlreadyExternalAuthenticate);
			result.LoginInfo = new LoginInfo();
			result.LoginInfo.ID = m_LoginID;

			return result;
		}

		/// <summary>
		/// ReqAuthenticate オブジェクトの内容をプロパティに設定します
		/// </summary>
		/// <param name="source">初期化に使用するReqAuthenticate</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		public virtual void Parse(ReqAuthenticate source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// A missing section keeps the earlier value; for this class's own fields that is null
			// for strings and false for the flag after construction.
			if (source.DeviceInformation != null)
			{
				m_MacAddress = source.DeviceInformation.DeviceID;
			}

			if (source.ApplicationRegistration != null)
			{
				m_MfpNode = source.ApplicationRegistration.Node;
			}

			if (source.Session != null)
			{
                m_SessionID = source.Session.ID;
			}

			// The whole User section is copied together, so a present User with a null Password
			// overwrites any stored password with null.
			if (source.User != null)
			{
				m_UserName = source.User.Name;
				m_UserPassword = source.User.Password;
				m_AuthenticationServerName = source.User.ServerName;
                m_IsAlreadyExternalAuthenticate = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.OFFON(source.User.External);
			}

			if (source.LoginInfo != null)
			{
				m_LoginID = source.LoginInfo.ID;
			}
		}
	}
}
