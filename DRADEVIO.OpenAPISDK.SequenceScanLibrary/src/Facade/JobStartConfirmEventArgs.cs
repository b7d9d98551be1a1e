/*
 * Event data for a job-start confirmation from the main-unit application. The constructor wraps
 * the incoming ReqConfirmStartJob in a JobStartConfirmRequest and creates an empty
 * JobStartConfirmResponse for the handler to fill in. Both are read-only references. Addresses,
 * version and application settings go to the base class.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmStartJobNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	/// <summary>
	/// 本体アプリからのジョブ開始確認イベントデータを提供します。
	/// </summary>
	public class JobStartConfirmEventArgs : ScanDevRequestEventArgs
	{
		/// <summary >本体アプリからのリクエスト</summary>
		private JobStartConfirmRequest m_Request;
		/// <summary >ジョブ開始確認に対するアプリケーションの処理結果及び要求</summary>
		private JobStartConfirmResponse m_Response;
		#region プロパティ
		/// <summary>
		/// 本体アプリからのリクエスト
		/// </summary>
		public JobStartConfirmRequest Request
		{
			get { return m_Request; }
		}
		/// <summary>
		/// ジョブ開始確認に対するアプリケーションの処理結果及び要求
		/// </summary>
		public JobStartConfirmResponse Response
		{
			get { return m_Response; }
		}
		#endregion
		/// <summary>
		/// JobStartConfirmEventArgsのインスタンスを初期化します。
		/// </summary>
		/// <param name="ipAddress">本体アプリのIPアドレス</param>
		/// <param name="functionVersion">メッセージ通信バージョン情報</param>
		/// <param name="request">ジョブ開始確認のリクエスト</param>
		public JobStartConfirmEventArgs(string ipAddress, string macAddress,FunctionVersion functionVersion, ReqConfirmStartJob request, ScanApplicationSettingInfo applicationSettingInfo)
			: base(ipAddress, macAddress,functionVersion, applicationSettingInfo)
		{
			// Any exception from JobStartConfirmRequest's constructor while converting the message
			// passes out of this constructor, so the event arguments are never created.
			m_Request = new JobStartConfirmRequest(request);
			// Each event gets its own new response object; handlers fill in this instance rather
			// than replacing it.
			m_Response = new JobStartConfirmResponse();
		}
	}
}
