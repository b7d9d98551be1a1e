/*
 * Wraps the device's disconnect report, which tells that a session has ended. The constructor
 * parses the incoming RptDisconnect into the device ID, node and session ID fields inherited from
 * ScanDevReport. ToRptDisconnect builds a new RptDisconnect from those same fields.
 */
using System;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// <para>Session termination notification request from device.</para> 
    /// </summary>
    public class SessionEndReport : ScanDevReport
    {
        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        /// <param name="report">DevRptExtDisconnect conversion source</param>
        public SessionEndReport(SequenceScanLibrary.IF.RptDisconnectNS.RptDisconnect report)
        {
            this.m_MessageName = "DevRptExtDisconnect";
            // Parse throws ArgumentNullException for a null report, so construction fails with it
            // too.
            this.Parse(report);
        }

        /// <summary>
        /// <para>Convert to conversion destination (RptDisconnect class).</para>
        /// </summary>
        /// <returns>RptDisconnect class</returns>
        public SequenceScanIF.RptDisconnectNS.RptDisconnect ToRptDisconnect()
        {
            SequenceScanIF.RptDisconnectNS.RptDisconnect source = new SequenceScanIF.RptDisconnectNS.RptDisconnect();

            // Each section is a new object filled from the current field values, so the result
            // shares no objects with the report that was parsed.
            source.DeviceInformation = new SequenceScanIF.RptDisconnectNS.DeviceInformation();
            source.DeviceInformation.DeviceID = this.m_MacAddress;
            source.ApplicationRegistration = new SequenceScanIF.RptDisconnectNS.ApplicationRegistration();
            source.ApplicationRegistration.Node = this.m_MfpNode;
            source.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
            source.Session.ID = this.m_SessionID;

            return source;
        }

        /// <summary>
        /// <para>Convert from conversion source (RptDisconnect class).</para>
        /// </summary>
        /// <param name="source">DevRptExtDisconnect class</param>
        public void Parse(SequenceScanIF.RptDisconnectNS.RptDisconnect source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }

            // Sections missing from the report are skipped, leaving the matching inherited field
            // unchanged.
            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }

            if (source.DeviceInformation != null)
            {
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }

            // session ID
            if (source.Session != null)
            {
                // The session ID is the only value this report adds beyond device and node, and it
                // is what tells which session ended.
                this.m_SessionID = source.Session.ID;
            }
        }
    }
}
