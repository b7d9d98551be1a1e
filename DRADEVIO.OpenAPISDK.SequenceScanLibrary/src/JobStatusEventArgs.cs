using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptJobStatusNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Represents the event arguments for the job status event.
    /// </summary>
    public class JobStatusEventArgs : EventArgs
    {
        /// <summary>
        /// The function version of the job status event.
        /// </summary>
        public FunctionVersion FunctionVersion;
        
        /// <summary>
        /// The IP address of the job status event.
        /// </summary>
        public string IPAddress;
        
        /// <summary>
        /// The report of the job status event.
        /// </summary>
        public RptJobStatus Report;
    }
}
