using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the ConfirmSetting event.
    /// </summary>
    public class ConfirmSettingEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the ConfirmSetting event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the ConfirmSetting event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The request of the ConfirmSetting event.
        /// </summary>
        public ReqConfirmSetting Request;
        
        /// <summary>
        /// The response of the ConfirmSetting event.
        /// </summary>
        public ResConfirmSetting Response;
    }
}
