/*
 * Response to the main-unit application that a connection has started, carrying the session ID.
 * ToResConnect builds the message from the inherited result and the session ID. Parse reads them
 * back, handing the Result section to the base class. SessionDatas is a dictionary for callers and
 * is written by neither conversion.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// 本体アプリに対する接続開始完了応答を表します。
	/// </summary>
	public class SessionBeginResponse : ScanDevResponse
	{
		/// <summary >処理単位ID</summary>
		private string m_SessionID;
		/// <summary >セッション情報</summary>
		private Dictionary<string, object> m_SessionDatas;
		#region プロパティ
		/// <summary>
		/// 処理単位ID
		/// </summary>
		public string SessionID
		{
			get { return m_SessionID; }
			set { m_SessionID = value; }
		}
		/// <summary>
		/// セッション情報
		/// </summary>
		public Dictionary<string, object> SessionDatas
		{
			get { return m_SessionDatas; }
		}
		#endregion
		/// <summary>
		/// SessionBeginResponseのインスタンスを初期化します。
		/// </summary>
		public SessionBeginResponse()
			: base()
		{
			m_MessageName = "DevResExtConnect";
			m_SessionID = string.Empty;
			// The dictionary is created once and the property has no setter, so callers add to
			// this same instance. It is never copied into ResConnect.
			m_SessionDatas = new Dictionary<string, object>();
		}
		/// <summary>
		/// SessionBeginResponseのプロパティをIF ClassのResConnectのプロパティにコピーします。
		/// </summary>
		public ResConnect ToResConnect()
		{
			// The Result section comes from the inherited ToResult, so the result state must be
			// set before this is called.
			ResConnect connect = new ResConnect();
			// Result
			connect.Result = ToResult();
			// Session
			connect.Session = new IF.Common.SessionNS.Session();
			connect.Session.ID = m_SessionID;
			return connect;
		}
		/// <summary>
		/// IF ClassのResConnectのプロパティをSessionBeginResponseのプロパティにコピーします。
		/// </summary>
		/// <param name="source">DevResExtConnectメッセージ</param>
		public void Parse(ResConnect source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (source.Result != null)
				base.Parse(source.Result);
			// A missing Session leaves SessionID unchanged, the empty string on a new instance.
			if (source.Session != null)
				SessionID = source.Session.ID;
		}
	}
}
