using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptNotifyCloseScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the notify close screen event.
    /// </summary>
    public class NotifyCloseScreenEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the notify close screen event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the notify close screen event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The report of the notify close screen event.
        /// </summary>
        public RptNotifyCloseScreen Report;
    }
}
