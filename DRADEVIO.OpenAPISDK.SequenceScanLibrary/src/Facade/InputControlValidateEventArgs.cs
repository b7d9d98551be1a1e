/*
 * Event arguments that pair a device's input-validation data request with the response for it. The
 * constructor passes address, MAC address, function version and application setting info to
 * ScanDevRequestEventArgs. It then wraps the raw ReqGetData in an InputControlValidateRequest and
 * creates a new InputControlValidateResponse.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// <para>Panel Control Data Request & Response Event Arguments.</para>
    /// </summary>
    public class InputControlValidateEventArgs : ScanDevRequestEventArgs
    {
        private InputControlValidateRequest m_Request;
        private InputControlValidateResponse m_Response;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        /// <param name="ipAddress">IP address.</param>
        /// <param name="macAddress">MAC address.</param>
        /// <param name="functionVersion">Function version.</param>
        /// <param name="request">Request.</param>
        /// <param name="applicationSettingInfo">Application Setting Information.</param>
        public InputControlValidateEventArgs(string ipAddress,
                                             string macAddress,
                                             SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion functionVersion,
                                             SequenceScanLibrary.IF.ReqGetDataNS.ReqGetData request,
                                             ScanApplicationSettingInfo applicationSettingInfo)
            : base(ipAddress, macAddress, functionVersion, applicationSettingInfo)
        {
            // The raw message is converted once, at construction, not on each read of Request.
            m_Request = new InputControlValidateRequest(request);
            m_Response = new InputControlValidateResponse();
        }

        /// <summary>
        /// <para>Request.</para>
        /// </summary>
        public InputControlValidateRequest Request
        {
            // Both properties return the same instances on every read, so changes made through
            // Response stay on this object.
            get
            {
                return m_Request;
            }
        }

        /// <summary>
        /// <para>Response.</para>
        /// </summary>
        public InputControlValidateResponse Response
        {
            get
            {
                return m_Response;
            }
        }
    }
}
