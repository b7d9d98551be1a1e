/*
 * A screen-change request of type ReloadBrowserScreen that always goes through the ScanBrowser
 * client. To the base message it adds a session ID and the URL to reload. In both conversion
 * directions the base fields are handled first and the session and URL follow.
 */
using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
	/// <summary>
	/// ブラウザに対する接続情報の再接続（リロード）要求を表します。
	/// </summary>
	public class ReloadBrowserScreenRequest : ChangePanelScreenRequest
	{
		/// <summary >処理単位識別文字列</summary>
		private string m_SessionID;
		/// <summary >再接続先のURL</summary>
		private Uri m_Url;
		#region プロパティ
		/// <summary>
		/// 処理単位識別文字列
		/// </summary>
		public string SessionID
		{
			get { return m_SessionID; }
			set { m_SessionID = value; }
		}
		/// <summary>
		/// 再接続先のURL
		/// </summary>
		public Uri Url
		{
			get { return m_Url; }
			set { m_Url = value; }
		}
		#endregion

		/// <summary>
		/// ReloadBrowserScreenRequestのインスタンスを初期化します。
		/// </summary>
		public ReloadBrowserScreenRequest()
			: base(PanelScreenType.ReloadBrowserScreen)
		{
			// This makes the base Send choose ScanBrowserClientManager whatever the protocol's
			// default application type is.
			m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.ScanBrowser;
			m_SessionID = string.Empty;
		}
		/// <summary>
		/// ReloadBrowserScreenRequestのプロパティをIF ClassのReqChangeScreenのプロパティにコピーします。
		/// </summary>
		public override ReqChangeScreen ToReqChangeScreen()
		{
			ReqChangeScreen request = base.ToReqChangeScreen();
			request.Session = new IF.Common.SessionNS.Session();
			request.Session.ID = m_SessionID;
			// Url must be set before conversion, because a null Url throws NullReferenceException
			// here. OriginalString sends the text exactly as it was given, not in normalised form.
			request.URL = m_Url.OriginalString;
			return request;
		}
		/// <summary>
		/// IF ClassのReqChangeScreenのプロパティをReloadBrowserScreenRequestのプロパティにコピーします。
		/// </summary>
		/// <param name="source">AppReqBrowserReloadメッセージ</param>
		public override void Parse(ReqChangeScreen source)
		{
			base.Parse(source);
			if (source.Session != null)
				m_SessionID = source.Session.ID;
			// base.Parse has already rejected a null source. The Uri constructor throws if URL is
			// null or is not an absolute URI, so URL is required while Session is optional.
			m_Url = new Uri(source.URL);
		}
	}
}
