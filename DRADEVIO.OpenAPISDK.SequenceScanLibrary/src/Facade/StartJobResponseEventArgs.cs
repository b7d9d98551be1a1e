/*
 * Wraps an application's start-job request as event data, with the message name fixed at
 * construction and the IP address filled in later through the internal setter.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    public class StartJobResponseEventArgs : ScanAppResponseEventArgs
    {
        private StartJobRequest m_StartJobRequest;
        /// <summary>
        /// Starts empty, not null, so IPAddress reads "" until SetIPAddress runs.
        /// </summary>
        private string m_IPAddress = string.Empty;


        public StartJobResponseEventArgs (StartJobRequest request)
        {
            m_MessageName = "AppResExtStartJob";
            m_StartJobRequest = request;
        }

        /// <summary>
        /// Internal, so only code in this assembly can set the address.
        /// </summary>
        internal void SetIPAddress(string ipAddress)
        {
            m_IPAddress = ipAddress;
        }

        public StartJobRequest StartJobRequest
        {
            get
            {
                return m_StartJobRequest;
            }
        }

        public string IPAddress
        {
            get
            {
                return m_IPAddress;
            }
        }
    }
}
