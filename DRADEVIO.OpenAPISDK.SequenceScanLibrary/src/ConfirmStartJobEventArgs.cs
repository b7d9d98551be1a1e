using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmStartJobNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmStartJobNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the confirm start job event.
    /// </summary>
    public class ConfirmStartJobEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the confirm start job event.
        /// </summary>
        public FunctionVersion FunctionVersion;

        /// <summary>
        /// The IP address of the confirm start job event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The request of the confirm start job event.
        /// </summary>
        public ReqConfirmStartJob Request;
        
        /// <summary>
        /// The response of the confirm start job event.
        /// </summary>
        public ResConfirmStartJob Response;
    }
}
