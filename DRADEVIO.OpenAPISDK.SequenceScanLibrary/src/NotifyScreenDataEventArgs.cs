using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResNotifyScreenDataNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the NotifyScreenData event.
    /// </summary>
    public class NotifyScreenDataEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the NotifyScreenData event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the NotifyScreenData event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The request of the NotifyScreenData event.
        /// </summary>
        public ReqNotifyScreenData Request;
        
        /// <summary>
        /// The response of the NotifyScreenData event.
        /// </summary>
        public ResNotifyScreenData Response;
    }
}
