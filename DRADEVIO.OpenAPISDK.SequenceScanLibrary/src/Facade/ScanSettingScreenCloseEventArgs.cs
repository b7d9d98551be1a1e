/*
 * Pairs the base device-request details with a ScanSettingScreenCloseRequest wrapping the incoming
 * ReqCloseScreen and a fresh ScanSettingScreenCloseResponse. The response starts with
 * DisplayErrorScreen false and its close-screen message name set. Request and Response hand out
 * these same instances, so changes made through Response stay on this object.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    public class ScanSettingScreenCloseEventArgs : ScanDevRequestEventArgs
    {
        private DevRequests.ScanSettingScreenCloseRequest m_Request;

        private DevRequests.ScanSettingScreenCloseResponse m_Response;

        /// <summary>
        /// Constructor
        /// </summary>
        public ScanSettingScreenCloseEventArgs(
            string ipAddress,
            string macAddress,
            IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
            IF.ReqCloseScreenNS.ReqCloseScreen request,
            ScanApplicationSettingInfo applicationSetting)
            : base(
               ipAddress,
               macAddress,
               functionVersion,
               applicationSetting)
        {
            // The request is wrapped at construction, so an exception from the wrapper's
            // constructor surfaces here rather than on first access to Request.
            m_Request
                = new DevRequests.ScanSettingScreenCloseRequest(request);
            m_Response
                = new DevRequests.ScanSettingScreenCloseResponse();
        }

        /// <summary>
        /// Request
        /// </summary>
        public DevRequests.ScanSettingScreenCloseRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        /// <summary>
        /// Response
        /// </summary>
        public DevRequests.ScanSettingScreenCloseResponse Response
        {
            get
            {
                return m_Response;
            }
        }
    }
}
