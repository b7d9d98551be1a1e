/*
 * Holds a request from the main-unit application for data that goes with a panel screen. It
 * carries the device and session details, the user, the screen ID and type, and the language. The
 * constructor calls the virtual Parse to fill the fields from ReqGetData, and outside code can
 * only read them. ToReqGetData turns the stored values back into a message, writing the enums as
 * their integer values in decimal strings.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// 本体アプリからの画面付随データ要求を表します。
	/// </summary>
	public class PanelScreenDataRequest : ScanDevRequest
	{
		/// <summary >利用者のユーザID</summary>
		private string m_UserID;
		/// <summary >利用者のユーザ名</summary>
		private string m_UserName;
		/// <summary >画面に付随するデータを利用する部品ID</summary>
		private string m_ScreenID;
		/// <summary >画面の種類</summary>
		private PanelScreenType m_ScreenType;
		/// <summary >アプリが動利用する言語</summary>
		private PanelLanguage m_Language;
		#region プロパティ
		/// <summary>
		/// 利用者のユーザID
		/// </summary>
		public string UserID
		{
			get { return m_UserID; }
		}
		/// <summary>
		/// 利用者のユーザ名
		/// </summary>
		public string UserName
		{
			get { return m_UserName; }
		}
		/// <summary>
		/// 画面に付随するデータを利用する部品ID
		/// </summary>
		public string ScreenID
		{
			get { return m_ScreenID; }
		}
		/// <summary>
		/// 画面の種類
		/// </summary>
		public PanelScreenType ScreenType
		{
			get { return m_ScreenType; }
		}
		/// <summary>
		/// アプリが動利用する言語
		/// </summary>
		public PanelLanguage Language
		{
			get { return m_Language; }
		}
		#endregion
		/// <summary>
		/// PanelScreenDataRequestのインスタンスを初期化します。
		/// </summary>
		/// <param name="request">本体アプリからの画面付随データ要求</param>
		public PanelScreenDataRequest(ReqGetData request)
			: base()
		{
			m_MessageName = "DevReqExtGetData";
			// Parse is virtual and is called from the constructor. CategoryScreenItemsRequest then
			// parses the same message again in its own constructor.
			Parse(request);
		}
		/// <summary>
		/// PanelScreenDataRequestのプロパティをIF ClassのReqGetDataのプロパティにコピーします。
		/// </summary>
		public virtual ReqGetData ToReqGetData()
		{
			ReqGetData request = new ReqGetData();
			// DeviceInformation
			request.DeviceInformation = new DeviceInformation();
			request.DeviceInformation.DeviceID = m_MacAddress;
			// ApplicationRegistration
			request.ApplicationRegistration = new ApplicationRegistration();
			request.ApplicationRegistration.Node = m_MfpNode;
			// Session
			request.Session = new IF.Common.SessionNS.Session();
			request.Session.ID = m_SessionID;
			// User
			request.User = new User();
			request.User.ID = m_UserID;
			request.User.Name = m_UserName;
			// Screen
			request.Screen = new Screen();
			request.Screen.ID = m_ScreenID;
			// Enum values are written as integer strings: a screen type with value 12 becomes
			// "12". Langcode below is written the same way, so both round-trip through int.Parse
			// in Parse.
			request.Screen.Type = ((int)m_ScreenType).ToString();
			// Langcode
			request.Langcode = ((int)m_Language).ToString();
			return request;
		}
		/// <summary>
		/// IF ClassのReqGetDataのプロパティをPanelScreenDataRequestのプロパティにコピーします。
		/// </summary>
		/// <param name="source">DevReqExtGetDataメッセージ</param>
		public virtual void Parse(ReqGetData source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (source.ApplicationRegistration != null)
				m_MfpNode = source.ApplicationRegistration.Node;
			if (source.DeviceInformation != null)
				m_MacAddress = source.DeviceInformation.DeviceID;
			if (source.Session != null)
				m_SessionID = source.Session.ID;
			if (source.User != null)
			{
				m_UserID = source.User.ID;
				m_UserName = source.User.Name;
			}
			if (source.Screen != null)
			{
				m_ScreenID = source.Screen.ID;
				// A null or non-numeric Type throws, and then Langcode is not read. The enum cast
				// accepts any integer, including one with no named PanelScreenType member.
				m_ScreenType = (PanelScreenType)int.Parse(source.Screen.Type);
			}
			// With no Langcode the language stays at its previous value, the enum's zero value on
			// a new instance.
			if (source.Langcode != null)
				m_Language = (PanelLanguage)int.Parse(source.Langcode);
		}
	}
}
