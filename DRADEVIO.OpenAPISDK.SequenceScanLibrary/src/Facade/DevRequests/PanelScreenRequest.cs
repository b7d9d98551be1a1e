/*
 * Holds a panel screen request in fields and converts it back. The constructor sets the message
 * name and calls Parse, which copies each present section of a ReqGetScreen into fields, some of
 * them inherited. ToReqGetScreen then builds a fresh ReqGetScreen from those fields. Sections
 * missing from the source leave their fields at defaults, yet ToReqGetScreen creates every
 * section, so a round trip turns absent sections into present ones holding nulls.
 */
using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests {
	/// <summary>
	/// 撚紮鞯攜蛯孔C忱俄擊默仟
	/// </summary>
	public class PanelScreenRequest : ScanDevRequest {
		private string m_UserID;
		private string m_UserName;
		private ScreenEventInfo m_EventSource;
		private PanelLanguage m_Language;

		/// <summary>
		/// 俄擊雇源梗恤
		/// </summary>
		/// <param name="request">SDK I/F嘸満徨</param>
		public PanelScreenRequest(ReqGetScreen request) {
			m_MessageName="DevReqExtGetScreen";
			Parse(request);
		}

		/// <summary>
		/// 僉夲輝念幡繹盺SDK I/F
		/// </summary>
		public ReqGetScreen ToReqGetScreen() {
			ReqGetScreen request=new ReqGetScreen();
			request.DeviceInformation=new DeviceInformation();
			// DeviceID comes from the inherited MAC address field, which Parse reads from
			// DeviceInformation.
			request.DeviceInformation.DeviceID=m_MacAddress;
			request.ApplicationRegistration=new ApplicationRegistration();
			request.ApplicationRegistration.Node=m_MfpNode;
			request.Session=new Session();
			request.Session.ID=m_SessionID;
			request.User=new User();
			request.User.ID=m_UserID;
			request.User.Name=m_UserName;
			request.EventInfo=PanelConvert.ToEventInfo(m_EventSource);
			// Writes the enum's number. A null Langcode on input leaves m_Language at its default
			// 0, so the output then carries "0".
			request.Langcode=((int)m_Language).ToString();
			return request;
		}

		/// <summary>
		/// SDK I/Fみ僉夲隆峭慰Я
		/// </summary>
		/// <param name="source">SDK I/Fみ慰Я</param>
		public void Parse(ReqGetScreen source) {
			if (source==null) {
				throw new ArgumentNullException("source");
			}

			if (source.DeviceInformation!=null) {
				m_MacAddress=source.DeviceInformation.DeviceID;
			}

			if (source.ApplicationRegistration!=null) {
				m_MfpNode=source.ApplicationRegistration.Node;
			}

			if (source.Session!=null) {
				m_SessionID=source.Session.ID;
			}

			if (source.User!=null) {
				m_UserID=source.User.ID;
				m_UserName=source.User.Name;
			}

			if (source.EventInfo!=null) {
				m_EventSource=PanelConvert.ToScreenEventInfo(source.EventInfo);
			}

			if (source.Langcode!=null) {
				// int.Parse throws on non-numeric text, and the enum cast accepts any integer, so
				// "7" becomes (PanelLanguage)7 even when no such member is declared.
				m_Language=(PanelLanguage)int.Parse(source.Langcode);
			}
		}

		/// <summary>
		/// ユ崘揃ID
		/// </summary>
		public string UserID {
			get {
				return m_UserID;
			}
		}

		/// <summary>
		/// ユ崘揃
		/// </summary>
		public string UserName {
			get {
				return m_UserName;
			}
		}

		/// <summary>
		/// 俄撹孔
		/// </summary>
		public ScreenEventInfo EventSource {
			get {
				return m_EventSource;
			}
		}

		/// <summary>
		/// 俄撹孔純俳
		/// </summary>
		public PanelLanguage Language {
			get {
				return m_Language;
			}
		}
	}
}
