/*
 * Carries one device request for the items of a category screen to the application's handler. The
 * raw request is wrapped in a typed request object, and an empty response is created beside it for
 * the handler to fill. The device address, function version and setting info go to the shared base
 * class, which parses the version before this constructor body runs.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// カテゴリ画面のアイテム取得要求イベント引数を表します。
    /// </summary>
    public class CategoryScreenItemsEventArgs : ScanDevRequestEventArgs
    {
        private CategoryScreenItemsRequest m_Request;
        private CategoryScreenItemsResponse m_Response;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="macAddress"></param>
        /// <param name="functionVersion"></param>
        /// <param name="request"></param>
        /// <param name="applicationSettingInfo"></param>
        public CategoryScreenItemsEventArgs(String ipAddress, String macAddress, FunctionVersion functionVersion, ReqGetData request, ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Runs only after the base constructor has succeeded, so a null or unparsable function
            // version throws before the request is wrapped.
            m_Request = new CategoryScreenItemsRequest(request);
            m_Response = new CategoryScreenItemsResponse();
        }

        /// <summary>
        /// カテゴリ画面のアイテム取得要求を取得します。
        /// </summary>
        public CategoryScreenItemsRequest Request
        {
            get { return m_Request; }
        }
        /// <summary>
        /// カテゴリ画面のアイテム取得レスポンスを取得します。
        /// </summary>
        public CategoryScreenItemsResponse Response
        {
            get { return m_Response; }
        }
    }
}
