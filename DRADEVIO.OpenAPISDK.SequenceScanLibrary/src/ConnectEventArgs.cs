using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the connect event.
    /// </summary>
    public class ConnectEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the connect event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the connect event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The request of the connect event.
        /// </summary>
        public ReqConnect Request;
        
        /// <summary>
        /// The response of the connect event.
        /// </summary>
        public ResConnect Response;
    }
}
