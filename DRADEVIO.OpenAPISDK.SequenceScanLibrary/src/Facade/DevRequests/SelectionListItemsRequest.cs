/*
 * Wraps the device's request for the list items of a panel control: which screen and control
 * raised it, and which slice of items it wants. The constructor parses the incoming
 * ReqGetControlData, and ToReqGetControlData builds one from the same fields. The start position
 * in the message counts from 1, while StartIndex counts from 0, and each direction shifts by one.
 */
using System;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using SequencePanelIF = DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// <para>Request structure of DevReqExtGetControlData.</para>
    /// </summary>
    public class SelectionListItemsRequest : ScanDevRequest
    {
        private string m_UserID;
        private string m_UserName;
        /// <summary>
        /// Stays null unless the message has both an obtain-condition Screen and Control;
        /// ToReqGetControlData reads ScreenID and ControlID from it, so it needs this set.
        /// </summary>
        private SequencePanelIF.Screens.ScreenEventInfo m_EventSource;
        /// <summary>
        /// Zero-based: a Start of "1" in the message gives 0 here.
        /// </summary>
        private int m_StartIndex;
        /// <summary>
        /// Item count exactly as given in the message, with no shift.
        /// </summary>
        private int m_Length;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        /// <param name="request">DevReqExtGetControlData.</param>
        public SelectionListItemsRequest(SequenceScanIF.ReqGetControlDataNS.ReqGetControlData request)
        {
            this.m_MessageName = "DevReqExtGetControlData";
            // A null request makes Parse throw ArgumentNullException, so construction fails with
            // it.
            this.Parse(request);
        }

        /// <summary>
        /// <para>To graph conversion.</para>
        /// </summary>
        /// <returns>ReqGetControlData.</returns>
        public virtual SequenceScanIF.ReqGetControlDataNS.ReqGetControlData ToReqGetControlData()
        {
            SequenceScanIF.ReqGetControlDataNS.ReqGetControlData reqGetControlData = new SequenceScanLibrary.IF.ReqGetControlDataNS.ReqGetControlData();

            // All sections are created fresh on each call and filled from the fields, whether or
            // not those were set.
            reqGetControlData.DeviceInformation = new SequenceScanIF.ReqGetControlDataNS.DeviceInformation();
            reqGetControlData.DeviceInformation.DeviceID = this.m_MacAddress;
            reqGetControlData.ApplicationRegistration = new SequenceScanIF.ReqGetControlDataNS.ApplicationRegistration();
            reqGetControlData.ApplicationRegistration.Node = this.m_MfpNode;
            reqGetControlData.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
            reqGetControlData.Session.ID = this.m_SessionID;
            reqGetControlData.User = new SequenceScanIF.ReqGetControlDataNS.User();
            reqGetControlData.User.ID = this.m_UserID;
            reqGetControlData.User.Name = this.m_UserName;
            reqGetControlData.ObtainCondition = new SequenceScanIF.ReqGetControlDataNS.ObtainCondition();
            reqGetControlData.ObtainCondition.Screen = new SequenceScanIF.ReqGetControlDataNS.Screen();
            reqGetControlData.ObtainCondition.Screen.ID = this.m_EventSource.ScreenID;
            reqGetControlData.ObtainCondition.Control = new SequenceScanIF.ReqGetControlDataNS.Control();
            reqGetControlData.ObtainCondition.Control.ID = this.m_EventSource.ControlID;
            // Example: StartIndex 4 is sent as Start "5", undoing the minus one applied in Parse.
            reqGetControlData.ObtainCondition.Start = ((int)(m_StartIndex + 1)).ToString();
            reqGetControlData.ObtainCondition.Length = ((int)m_Length).ToString();
            return reqGetControlData;
        }

        /// <summary>
        /// <para>To inversion.</para>
        /// </summary>
        /// <param name="source">ReqGetControlData.</param>
        public virtual void Parse(SequenceScanIF.ReqGetControlDataNS.ReqGetControlData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Device ID.
            if (source.DeviceInformation != null)
            {
                // Sections are copied only when present; an absent one leaves the earlier value in
                // place.
                this.m_MacAddress = source.DeviceInformation.DeviceID;
            }

            if (source.ApplicationRegistration != null)
            {
                this.m_MfpNode = source.ApplicationRegistration.Node;
            }

            // Session ID
            if (source.Session != null)
            {
                this.m_SessionID = source.Session.ID;
            }

            // User ID.
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
                this.m_UserName = source.User.Name;
            }

            // query
            if (source.ObtainCondition != null)
            {
                // Event which panel has been triggered.
                if (source.ObtainCondition.Screen != null
                        && source.ObtainCondition.Control != null)
                {
                    // A Screen without a Control, or a Control without a Screen, keeps the
                    // previous event source.
                    this.m_EventSource = new SequencePanelIF.Screens.ScreenEventInfo(
                            source.ObtainCondition.Screen.ID,
                            source.ObtainCondition.Control.ID);
                }
                // Start and Length are parsed whenever ObtainCondition exists, apart from the
                // Screen and Control check, and int.Parse throws if either is null or not an
                // integer. Example: Start "11" and Length "10" give StartIndex 10 and Length 10.
                this.m_StartIndex = int.Parse(source.ObtainCondition.Start) - 1;
                this.m_Length = int.Parse(source.ObtainCondition.Length);
            }
        }

        /// <summary>
        /// <para>User ID.</para>
        /// </summary>
        public string UserID
        {
            // The properties are read-only; every value comes from Parse.
            get { return this.m_UserID; }
        }

        /// <summary>
        /// <para>User Name.</para>
        /// </summary>
        public string UserName
        {
            get { return this.m_UserName; }
        }

        /// <summary>
        /// <para>Event which panel has been triggered.</para>
        /// </summary>
        public SequencePanelIF.Screens.ScreenEventInfo EventSource
        {
            get { return m_EventSource; }
        }

        /// <summary>
        /// <para>Start index.</para>
        /// </summary>
        public int StartIndex
        {
            get { return m_StartIndex; }
        }

        /// <summary>
        /// <para>Length.</para>
        /// </summary>
        public int Length
        {
            get { return m_Length; }
        }
    }
}
