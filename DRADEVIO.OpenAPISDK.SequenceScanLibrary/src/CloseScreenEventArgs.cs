using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResCloseScreenNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the CloseScreen event.
    /// </summary>
    public class CloseScreenEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the CloseScreen event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the CloseScreen event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The request of the CloseScreen event.
        /// </summary>
        public ReqCloseScreen Request;
        
        /// <summary>
        /// The response of the CloseScreen event.
        /// </summary>
        public ResCloseScreen Response;
    }
}
