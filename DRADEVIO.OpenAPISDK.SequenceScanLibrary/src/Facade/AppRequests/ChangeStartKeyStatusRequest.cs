using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// This class defines Application request.
    /// </summary>
    public class ChangeStartKeyStatusRequest : ScanAppRequest
    {
        private string m_SessionID;
        private int m_ApplicationNo;
        private string m_ApplicationID;
        private bool m_AllowStartJob;

        /// <summary>
        /// The constructor.
        /// </summary>
        public ChangeStartKeyStatusRequest()
        {
            // Send rejects any other application type, so this must stay OpenAPI_ServerCommunicate
            // unless ClientProtocol is replaced before sending.
            m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.OpenAPI_ServerCommunicate;
            m_MessageName = "AppReqExtSetJobReceiptState";
            // A new request enables the start key by default; set AllowStartJob to false to
            // disable it.
            m_AllowStartJob = true;
            m_SessionID     = string.Empty;
            m_ApplicationID = string.Empty;
        }

        /// <summary>
        /// The sending method.
        /// </summary>
        /// <returns>the operation was completed successfully or an exception.</returns>
		public bool Send(string address)
        {
            // Nack state is cleared first so a reused request never reports a failure left over
            // from an earlier send.
            m_NackError = null;
            m_HasNackError = false;
            if (this.ClientProtocol.FunctionVersion.ApplicationType != ApplicationType.OpenAPI_ServerCommunicate)
            {
                throw new System.InvalidOperationException("s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + this.ClientProtocol.FunctionVersion.ApplicationType);
            }

            // The client's protocol is overwritten with this request's protocol before every call.
            ScanBrowserClient scanBrowserClient = ScanBrowserClientManager.GetScanBrowserClient(address);
			scanBrowserClient.SetClientProtocol(this.ClientProtocol);

            try
            {
                // Only SDKLibraryNackException becomes a false return; any other exception from
                // the client reaches the caller.
                scanBrowserClient.ChangeStartKeyStatus(this);
            }
			catch (SDKLibraryNackException ex)
			{
				m_NackError = ex;
				m_HasNackError = true;

				return false;
			}

			return true;
        }

        /// <summary>
        /// To convert as IF class. The conversion is done based on the property.
        /// </summary>
        /// <returns>IF class.</returns>
        public IF.ReqSetJobReceiptStateNS.ReqSetJobReceiptState ToReqSetJobReceiptState()
        {
            IF.ReqSetJobReceiptStateNS.ReqSetJobReceiptState target = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqSetJobReceiptStateNS.ReqSetJobReceiptState();

            target.ApplicationRegistration = new IF.ReqSetJobReceiptStateNS.ApplicationRegistration();
            // ApplicationNo is sent as its decimal text, for example 5 becomes "5".
            target.ApplicationRegistration.No = m_ApplicationNo.ToString();
            target.ApplicationRegistration.ID = this.m_ApplicationID;
            target.StartKeyState = OAPConvert.OFFON(m_AllowStartJob);
            target.Session = new IF.Common.SessionNS.Session();
            target.Session.ID = m_SessionID;

            return target;
        }

        /// <summary>
        /// To parse a ReqSetJobReceiptState object, and set the property.
        /// </summary>
        public void Parse(IF.ReqSetJobReceiptStateNS.ReqSetJobReceiptState source)
		{
		    // Null Session or ApplicationRegistration keeps the current field values, but a null
		    // source is an error.
		    if (source == null)
		    {
		        throw new System.ArgumentNullException("source");
		    }

            if (source.Session != null)
            {
                m_SessionID = source.Session.ID;
            }

            if (source.ApplicationRegistration != null)
            {
                // int.Parse throws when No is null, empty or not a whole number within the Int32
                // range.
                m_ApplicationNo     = int.Parse(source.ApplicationRegistration.No);
                m_ApplicationID     = source.ApplicationRegistration.ID;
            }

            // StartKeyState is always read, even when the other parts of the message are absent.
            m_AllowStartJob = OAPConvert.OFFON(source.StartKeyState);
		}

        /// <summary>
        /// To original Property for SDK.
        /// </summary>
        public string SessionID
        {
		    get{return m_SessionID;}
		    set{m_SessionID = value;}
		}

        /// <summary>
        /// To original Property for SDK.
        /// </summary>
        public int ApplicationNo
        {
		    get{return m_ApplicationNo;}
		    set{m_ApplicationNo = value;}
		}

        /// <summary>
        /// To original Property for SDK.
        /// </summary>
        public string ApplicationID
        {
		    get{return m_ApplicationID;}
		    set{m_ApplicationID = value;}
		}

        /// <summary>
        /// To original Property for SDK.
        /// </summary>
        public bool AllowStartJob
        {
		    get{return m_AllowStartJob;}
		    set{m_AllowStartJob = value;}
		}
    }
}
