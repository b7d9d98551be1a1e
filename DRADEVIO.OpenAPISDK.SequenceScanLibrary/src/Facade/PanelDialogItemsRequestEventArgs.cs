/*
 * Bundles the sender's IP and MAC address, function version and application settings, which go to
 * the base, with a PanelDialogItemsRequest built from the incoming ReqGetData and a new
 * PanelDialogItemsResponse. Request and Response return those same instances for the object's
 * lifetime, so changes made through Response stay on these arguments.
 */
using System.ComponentModel;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    public class PanelDialogItemsRequestEventArgs : ScanDevRequestEventArgs
    {
        private PanelDialogItemsRequest m_Request;

        private PanelDialogItemsResponse m_Response;

        public PanelDialogItemsRequestEventArgs(
            string ipAddress,
            string macAddress,
            FunctionVersion functionVersion,
            ReqGetData request,
            ScanApplicationSettingInfo applicationInfo)
            : base(
            ipAddress,
            macAddress,
            functionVersion,
            applicationInfo)
        {
            m_Request = new PanelDialogItemsRequest(request);
            m_Response = new PanelDialogItemsResponse();
        }

        public PanelDialogItemsRequest Request
        {
            get
            {
                return m_Request;
            }
        }

        public PanelDialogItemsResponse Response
        {
            get
            {
                return m_Response;
            }
        }

        /// <summary>
        /// Declared with new and returning null, so code holding this type gets no settings, while
        /// a reference typed as the base class still reaches the base member; EditorBrowsable Never
        /// hides it from IntelliSense.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ScanApplicationSettingInfo ApplicationSettingInfo
        {
            get
            {
                return null;
            }
        }
    }
}
