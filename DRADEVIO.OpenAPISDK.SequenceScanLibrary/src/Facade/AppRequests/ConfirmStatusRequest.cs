/*
 * Base for the confirm-status requests: it holds the inquiry type, turns it into a ReqConfirm and
 * back, and sends the request to a device. Send picks a client by the application type in the
 * client protocol, gives that client the protocol, then calls ConfirmStatus with this request. A
 * NACK from the device becomes stored error state and a false result rather than an exception.
 */
using System;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// <para>Request structure of AppReqExtConfirm.</para>
    /// </summary>
    public abstract class ConfirmStatusRequest : ScanAppRequest
    {
        /// <summary>
        /// Sent as its integer value written in decimal, and read back the same way in Parse.
        /// </summary>
        private ConfirmType m_ConfirmType;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        /// <param name="confirmType" >Inquiry target type</param>
        internal ConfirmStatusRequest(ConfirmType confirmType)
        {
            this.m_MessageName   = "AppReqExtConfirm";
            this.m_ConfirmType = confirmType;
        }

        /// <summary>
        /// <para>Confirm.</para>
        /// </summary>
        /// <param name="address">Destination IP address.</param>
        /// <returns>Processing result (true: success false: failure)</returns>
        public bool Send(string address)
        {            
            // Clearing the error state first means a success after an earlier NACK does not still
            // report the old error.
            m_NackError      = null;
            m_HasNackError = false;

            ScanClientBase scanClient = null;

            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
            case ApplicationType.Scan:
                scanClient = ScanClientManager.GetScanClient(address);
                break;
            case ApplicationType.ScanBrowser:
                scanClient = ScanBrowserClientManager.GetScanBrowserClient(address); 
                break;
            // Any application type other than Scan or ScanBrowser throws InvalidOperationException
            // before anything is sent.
            default:
                throw new System.InvalidOperationException(
                    "s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : "
                    + ClientProtocol.FunctionVersion.ApplicationType);
            }

            scanClient.SetClientProtocol(this.ClientProtocol);

            try
            {
                scanClient.ConfirmStatus(this);
            }
            catch (SDKLibraryNackException nackError)
            {
                // Only SDKLibraryNackException is caught; any other exception from the client
                // reaches the caller with the error state still cleared.
                m_NackError = (NackError)nackError;
                m_HasNackError = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// <para>Convert to conversion destination (ReqConfirm object).</para>
        /// </summary>
       /// <returns>ReqConfirm</returns>
        public virtual SequenceScanIF.ReqConfirmNS.ReqConfirm ToReqConfirm()
        {
            SequenceScanIF.ReqConfirmNS.ReqConfirm reqConfirm
                    = new SequenceScanIF.ReqConfirmNS.ReqConfirm();
            // Example: a ConfirmType whose value is 2 is written as the string "2".
            reqConfirm.Item = ((int)m_ConfirmType).ToString();

            return reqConfirm;
        }

        /// <summary>
        /// <para>To inversion.</para>
        /// </summary>
        /// <param name="source">ReqConfirm</param>
        public virtual void Parse(SequenceScanIF.ReqConfirmNS.ReqConfirm source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (source.Item != null)
            {
                // A null Item leaves the current type unchanged; text that is not an integer makes
                // int.Parse throw.
                m_ConfirmType = (ConfirmType)int.Parse(source.Item);
            }
        }
    }
}
