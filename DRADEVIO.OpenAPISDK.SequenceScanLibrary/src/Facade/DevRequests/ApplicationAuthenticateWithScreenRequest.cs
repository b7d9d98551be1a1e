/*
 * Holds an incoming application-authentication request from the main-unit application: device ID,
 * node, session, the authentication screen and the login ID. The constructor parses the
 * ReqAuthenticate message at once, and outside code can only read the result. ToReqAuthenticate
 * rebuilds a message from the stored values. It uses PanelConvert to turn the custom
 * authentication value into a PanelScreenValue and back.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectedApplicationSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// 本体アプリからのアプリケーション認証要求を表します。
	/// </summary>
	public class ApplicationAuthenticateWithScreenRequest : ScanDevRequest
	{
        /// <summary>
        /// After Parse this is never null; when no usable custom value arrived it holds an empty-ID
        /// screen value.
        /// </summary>
        private PanelScreenValue m_AuthenticationScreen;
		private string m_LoginID;
		#region プロパティ

        public PanelScreenValue AuthenticationScreen
        {
			get { return m_AuthenticationScreen; }
		}
        public string LoginID
        {
			get { return m_LoginID; }
		}
		#endregion
		/// <summary>
		/// ApplicationAuthenticateWithScreenRequestのインスタンスを初期化します。
		/// </summary>
		/// <param name="request">アプリケーション認証要求メッセージ</param>
        public ApplicationAuthenticateWithScreenRequest(ReqAuthenticate request)
			: base()
		{
			m_MessageName = "DevReqExtAuthenticate";
			// Parse throws ArgumentNullException for a null request, so construction fails with
			// it.
			Parse(request);
		}

        public ReqAuthenticate ToReqAuthenticate()
        {
            ReqAuthenticate request = new ReqAuthenticate();
			request.DeviceInformation = new DeviceInformation();
			request.DeviceInformation.DeviceID = m_MacAddress;
			request.ApplicationRegistration = new ApplicationRegistration();
			request.ApplicationRegistration.Node = m_MfpNode;
            request.Session = new IF.Common.SessionNS.Session();
			request.Session.ID = m_SessionID;
            // This is the inverse of the conversion in Parse. A screen parsed from an empty ID
            // goes back out through the same converter.
            request.CustomAuthValue = PanelConvert.ToCustomValue(this.m_AuthenticationScreen);
			request.LoginInfo = new LoginInfo();
			request.LoginInfo.ID = m_LoginID;
			return request;
	    }

		/// <summary>
		/// IF ClassのReqAuthenticateのプロパティを、ApplicationAuthenticateWithScreenRequestのプロパティにコピーします。
		/// </summary>
		/// <param name="source">DevReqExtAuthenticateメッセージ</param>
        public void Parse(ReqAuthenticate source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (source.ApplicationRegistration != null)
				m_MfpNode = source.ApplicationRegistration.Node;
			if (source.DeviceInformation != null)
				m_MacAddress = source.DeviceInformation.DeviceID;
			if (source.Session != null)
				m_SessionID = source.Session.ID;
            // This default is kept when CustomAuthValue is missing or its ID equals string.Empty.
            // A null ID does not equal string.Empty, so it still goes to PanelConvert.
            m_AuthenticationScreen = new PanelScreenValue(string.Empty);
            if (source.CustomAuthValue != null && source.CustomAuthValue.ID != string.Empty)
            {
                m_AuthenticationScreen = PanelConvert.ToPanelScreenValue(source.CustomAuthValue);
            }
            // If LoginInfo is absent, LoginID keeps its previous value, which is null on a freshly
            // built instance.
            if (source.LoginInfo != null)
				m_LoginID = source.LoginInfo.ID;
		}
	}
}
