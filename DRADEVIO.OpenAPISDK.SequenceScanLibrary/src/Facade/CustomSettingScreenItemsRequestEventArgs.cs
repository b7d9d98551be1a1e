/*
 * Carries one custom setting screen items request from a device to event handlers. The constructor
 * wraps the incoming ReqGetData and creates an empty response, and getters expose both objects.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// カスタム設定画面情報取得要求イベント引数ハンドラ
    /// </summary>
    public class CustomSettingScreenItemsRequestEventArgs : ScanDevRequestEventArgs
    {
        private DevRequests.CustomSettingScreenItemsRequest m_Request;     // (カスタム設定画面情報取得)リクエスト
        private DevRequests.CustomSettingScreenItemsResponse m_Response;   // (カスタム設定画面情報取得)レスポンス

        /// <summary>
        /// カスタム設定画面情報取得要求イベント引数ハンドラのインスタンスを初期化する
        /// </summary>
        /// <param name="ipAddress">差出人の IP アドレス</param>
        /// <param name="macAddress">差出人の MAC アドレス</param>
        /// <param name="functionVersion">シーケンス機能バージョンコード</param>
        /// <param name="request">リクエスト</param>
        /// <param name="applicationSettingInfo">スキャンアプリケーション設定情報</param>
        public CustomSettingScreenItemsRequestEventArgs (
            string ipAddress, string macAddress, FunctionVersion functionVersion, ReqGetData request, ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The raw request is wrapped once here, so every read of Request returns the same
            // wrapper.
            this.m_Request = new DevRequests.CustomSettingScreenItemsRequest(request);
            // Created up front, so Response is never null when a handler reads it.
            this.m_Response = new DevRequests.CustomSettingScreenItemsResponse();
        }

        public DevRequests.CustomSettingScreenItemsRequest Request
        {
            get { return this.m_Request; }
        }

        /// <summary>
        /// No setter exists, so handlers work with this one instance rather than replacing it.
        /// </summary>
        public DevRequests.CustomSettingScreenItemsResponse Response
        {
            get { return this.m_Response; }
        }
    }
}
