/*
 * Holds an incoming request from the main-unit application for transfer configuration. It carries
 * device ID, node, session, and the ID and name of the user. The constructor parses the
 * ReqGetApplicationConfiguration message. ToReqGetApplicationConfiguration rebuilds it, always
 * creating all four sections even when their values are null.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// 本体アプリからの転送情報設定要求を表します。
	/// </summary>
	public class ImageTransferSettingRequest : ScanDevRequest
	{
		/// <summary >利用者のユーザ識別番号</summary>
		private string m_UserID;
		/// <summary >利用者のユーザ名</summary>
		private string m_UserName;
		#region プロパティ
		/// <summary>
		/// 利用者のユーザ識別番号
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
		#endregion
		/// <summary>
		/// ImageTransferSettingRequestのインスタンスを初期化します。
		/// </summary>
		/// <param name="request">スキャンデータ転送情報要求メッセージ</param>
		public ImageTransferSettingRequest(ReqGetApplicationConfiguration request)
			: base()
		{
			// Parse is virtual and is called from this constructor. An override in a subclass
			// therefore runs before that subclass's own constructor body and its field initial
			// values are set.
			m_MessageName = "DevReqExtGetApplicationConfiguration";
			Parse(request);
		}

		public ReqGetApplicationConfiguration ToReqGetApplicationConfiguration()
		{
			ReqGetApplicationConfiguration request = new ReqGetApplicationConfiguration();

			// DeviceInformation
			request.DeviceInformation = new DeviceInformation();
			request.DeviceInformation.DeviceID = m_MacAddress;
			// ApplicationRegistration
			request.ApplicationRegistration = new ApplicationRegistration();
			request.ApplicationRegistration.Node = m_MfpNode;

			// Session
			request.Session = new IF.ReqGetApplicationConfigurationNS.Session();

			// Session here uses this message's own Session type from
			// ReqGetApplicationConfigurationNS, not the common SessionNS type the other requests
			// use.
			request.Session.ID = m_SessionID;
			// User
			request.User = new User();

			request.User.ID = m_UserID;
			request.User.Name = m_UserName;
			return request;
		}
		/// <summary>
		/// スキャンデータ転送情報要求メッセージのプロパティを、ImageTransferSettingRequestのプロパティにコピーします。
		/// </summary>
		/// <param name="source">スキャンデータ転送情報要求メッセージ</param>
		public virtual void Parse(ReqGetApplicationConfiguration source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (source.ApplicationRegistration != null)
				m_MfpNode = source.ApplicationRegistration.Node;
			if (source.DeviceInformation != null)
				m_MacAddress = source.DeviceInformation.DeviceID;
			if (source.Session != null)
				m_SessionID = source.Session.ID;
			// User ID and name are taken together and only when User is present. Otherwise both
			// keep their previous values, which are null on a new instance.
			if (source.User != null)
			{
				m_UserID = source.User.ID;
				m_UserName = source.User.Name;
			}
		}
	}
}
