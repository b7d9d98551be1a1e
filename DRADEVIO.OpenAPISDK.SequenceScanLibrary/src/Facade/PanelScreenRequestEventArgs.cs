/*
 * Event data for a screen request from the main-unit application. The constructor wraps the
 * incoming ReqGetScreen in a PanelScreenRequest and creates an empty PanelScreenResponse for the
 * handler to fill in. Both are exposed as read-only references. Addresses, version information and
 * application settings are passed to the base class.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	/// <summary>
	/// 本体アプリ画面情報設定イベントデータを提供します。
	/// </summary>
	public class PanelScreenRequestEventArgs : ScanDevRequestEventArgs
	{
		/// <summary >本体アプリからのリクエスト</summary>
		private PanelScreenRequest m_Request;
		/// <summary >画面表示に対するアプリケーションの処理結果及び要求</summary>
		private PanelScreenResponse m_Response;
		#region プロパティ
		/// <summary>
		/// 本体アプリからのリクエスト
		/// </summary>
		public PanelScreenRequest Request
		{
			get { return m_Request; }
		}
		/// <summary>
		/// 画面表示に対するアプリケーションの処理結果及び要求
		/// </summary>
		public PanelScreenResponse Response
		{
			get { return m_Response; }
		}
		#endregion
		/// <summary>
		/// PanelScreenRequestEventArgsのインスタンスを初期化します。
		/// </summary>
		/// <param name="ipAddress">本体アプリのIPアドレス</param>
		/// <param name="macAddress">本体アプリのMACアドレス</param>
		/// <param name="functionVersion">メッセージ通信バージョン情報</param>
		/// <param name="request">画面表示の要求</param>
		public PanelScreenRequestEventArgs(string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetScreen request, ScanApplicationSettingInfo appllcationSettingInfo)
			: base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
		{
			// The message is converted during construction, so any exception thrown by
			// PanelScreenRequest's constructor stops these event arguments from being created.
			m_Request = new PanelScreenRequest(request);
			// A new response for each event; handlers change this object, because the property has
			// no setter.
			m_Response = new PanelScreenResponse();
		}
	}
}
