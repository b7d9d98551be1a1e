/*
 * Carries one device request for keyword search results of a selection list control to the
 * application's handler. The raw ReqGetControlData is wrapped in a typed request, and a new typed
 * response is created beside it for the handler to fill. The address, function version and setting
 * info go to the shared base.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// キーワード検索、および選択用一覧コントロールの検索結果取得要求イベント引数を表します。
    /// </summary>
    public class SearchSelectionListItemsRequestEventArgs : ScanDevRequestEventArgs
    {
        private SearchSelectionListItemsRequest m_Request;
        private SearchSelectionListItemsResponse m_Response;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="macAddress"></param>
        /// <param name="functionVersion"></param>
        /// <param name="request"></param>
        /// <param name="appllcationSettingInfo"></param>
        public SearchSelectionListItemsRequestEventArgs(String ipAddress, String macAddress, FunctionVersion functionVersion, ReqGetControlData request, ScanApplicationSettingInfo appllcationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, appllcationSettingInfo)
        {
            // Reached only if the base constructor parsed the function version, since a null or
            // malformed version throws there first.
            m_Request = new SearchSelectionListItemsRequest(request);
            // The response starts empty and its property has only a getter, so the handler fills
            // it in place rather than replacing it.
            m_Response = new SearchSelectionListItemsResponse();
        }

        /// <summary>
        /// キーワード検索、および選択用一覧コントロールの検索結果取得要求を取得します。
        /// </summary>
        public SearchSelectionListItemsRequest Request
        {
            get { return m_Request; }
        }
        /// <summary>
        /// キーワード検索、および選択用一覧コントロールの検索結果取得レスポンスを取得します。
        /// </summary>
        public SearchSelectionListItemsResponse Response
        {
            get { return m_Response; }
        }
    }
}
