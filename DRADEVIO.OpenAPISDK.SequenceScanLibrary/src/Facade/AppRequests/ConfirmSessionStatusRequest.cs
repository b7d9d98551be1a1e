/*
 * Confirm-status request for the session inquiry type that also carries a session ID, which
 * ToReqConfirm adds to the message as a new Session and Parse reads back.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    public class ConfirmSessionStatusRequest : ConfirmStatusRequest
    {
        private string m_SessionID;

        public ConfirmSessionStatusRequest()
            : base(ConfirmType.Session)
        {
            // Empty rather than null, so a request whose ID is never set sends an empty session
            // ID.
            m_SessionID = string.Empty;
        }

        public override SequenceScanIF.ReqConfirmNS.ReqConfirm ToReqConfirm()
        {
            SequenceScanIF.ReqConfirmNS.ReqConfirm eventInfo = base.ToReqConfirm();

            // Added after the base has written the inquiry type, so the message holds both.
            eventInfo.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
            eventInfo.Session.ID = m_SessionID;

            return eventInfo;
        }

        public override void Parse(SequenceScanIF.ReqConfirmNS.ReqConfirm source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // A message without a Session leaves the current ID unchanged.
            if (source.Session != null)
            {
                m_SessionID = source.Session.ID;
            }
        }

        public string SessionID
        {
            get { return m_SessionID; }
            set { m_SessionID = value; }
        }
    }
}
