/*
 * Carries one device request for the image transfer settings configured on the device to the
 * application's handler. The raw ReqGetApplicationConfiguration is wrapped in a typed request, and
 * an empty typed response is created alongside for the handler to fill. The address, function
 * version and setting info go to the shared base.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// MFPに設定した画像送信先の情報取得要求イベント引数を表します。
    /// </summary>
    public class ImageTransferSettingRequestEventArgs : ScanDevRequestEventArgs
    {
        private ImageTransferSettingRequest m_Request;
        private ImageTransferSettingResponse m_Response;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="macAddress"></param>
        /// <param name="functionVersion"></param>
        /// <param name="request"></param>
        /// <param name="applicationSettingInfo"></param>
        public ImageTransferSettingRequestEventArgs(String ipAddress, String macAddress, FunctionVersion functionVersion, ReqGetApplicationConfiguration request, ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // Runs only after the base constructor has converted the function version, so a null
            // or malformed version throws before this request is wrapped.
            m_Request = new ImageTransferSettingRequest(request);
            m_Response = new ImageTransferSettingResponse();
        }

        /// <summary>
        /// MFPに設定した画像送信先の情報取得要求を取得します。
        /// </summary>
        public ImageTransferSettingRequest Request
        {
            get { return m_Request; }
        }
        /// <summary>
        /// MFPに設定した画像送信先の情報取得レスポンスを取得します。
        /// </summary>
        public ImageTransferSettingResponse Response
        {
            get { return m_Response; }
        }
    }
}
