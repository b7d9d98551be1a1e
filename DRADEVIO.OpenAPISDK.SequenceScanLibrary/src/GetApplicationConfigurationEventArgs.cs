using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the GetApplicationConfiguration event.
    /// </summary>
    public class GetApplicationConfigurationEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the GetApplicationConfiguration event.
        /// </summary>
        public FunctionVersion FunctionVersion;

        /// <summary>
        /// The IP address of the GetApplicationConfiguration event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The request of the GetApplicationConfiguration event.
        /// </summary>
        public ReqGetApplicationConfiguration Request;
        
        /// <summary>
        /// The response of the GetApplicationConfiguration event.
        /// </summary>
        public ResGetApplicationConfiguration Response;
    }
}
