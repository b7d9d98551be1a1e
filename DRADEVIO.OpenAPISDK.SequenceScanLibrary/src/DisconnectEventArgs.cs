using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptDisconnectNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the disconnect event.
    /// </summary>
    public class DisconnectEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the disconnect event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the disconnect event.
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// The report of the disconnect event.
        /// </summary>
        public RptDisconnect Report;
    }
}
