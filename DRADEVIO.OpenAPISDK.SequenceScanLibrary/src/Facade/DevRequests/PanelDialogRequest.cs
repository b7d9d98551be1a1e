/*
 * Wraps the device's get-screen request for a panel dialog. The constructor parses the incoming
 * ReqGetScreen at once, copying device ID, node, session ID, user, dialog screen ID and language
 * into fields. Read-only properties expose those fields, and ToReqGetScreen builds a ReqGetScreen
 * from them. Device ID, node and session ID are kept in fields inherited from the base class.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    public class PanelDialogRequest : ScanDevRequest
    {
        private string m_UserID;
        private string m_UserName;
        private string m_PanelDialogID;
        /// <summary>
        /// Stays at the enum's zero value unless the message carries a Langcode.
        /// </summary>
        private PanelLanguage m_Language;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        /// <param name="request">Conversion source.</param>
        public PanelDialogRequest(SequenceScanLibrary.IF.ReqGetScreenNS.ReqGetScreen request)
        {
            this.m_MessageName = "DevReqExtGetScreen";
            // Parse throws ArgumentNullException for a null request, so the constructor does too.
            this.Parse(request);
        }

        /// <summary>
        /// <para>Convert to conversion destination class (ReqGetScreen class).</para>
        /// </summary>
        /// <returns>ReqGetScreen class</returns>
        public SequenceScanIF.ReqGetScreenNS.ReqGetScreen ToReqGetScreen()
        {
            SequenceScanIF.ReqGetScreenNS.ReqGetScreen reqGetScreen = new SequenceScanIF.ReqGetScreenNS.ReqGetScreen();

            // Each section is newly created and filled from the current fields, so the built
            // message has every section present even when a field was never set.
            reqGetScreen.DeviceInformation = new SequenceScanIF.ReqGetScreenNS.DeviceInformation();
            reqGetScreen.DeviceInformation.DeviceID = this.m_MacAddress;
            reqGetScreen.ApplicationRegistration = new SequenceScanIF.ReqGetScreenNS.ApplicationRegistration();
            reqGetScreen.ApplicationRegistration.Node = this.m_MfpNode;
            reqGetScreen.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
            reqGetScreen.Session.ID = this.m_SessionID;
            reqGetScreen.User = new SequenceScanIF.ReqGetScreenNS.User();
            reqGetScreen.User.ID = this.m_UserID;
            reqGetScreen.User.Name = this.m_UserName;
            reqGetScreen.EventInfo = new SequenceScanIF.Common.EventInfoNS.EventInfo();
            // The event type is a constant here; Parse does not store it.
            reqGetScreen.EventInfo.Type = "3";
            reqGetScreen.EventInfo.Screen = new SequenceScanIF.Common.EventInfoNS.Screen();
            reqGetScreen.EventInfo.Screen.ID = this.m_PanelDialogID;
            // The language enum is sent as its integer in decimal, the same form Parse reads with
            // int.Parse.
            reqGetScreen.Langcode = ((int)m_Language).ToString();

            return reqGetScreen;
        }

        /// <summary>
        /// <para>Conversion destination.</para>
        /// </summary>
        /// <param name="source">DevReqExtGetScreen class</param>
        public void Parse(SequenceScanIF.ReqGetScreenNS.ReqGetScreen source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Device ID
            if (source.DeviceInformation != null)
            {
                // Each section below is copied only when present; an absent section leaves the
                // field at its earlier value.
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

            // User ID
            if (source.User != null)
            {
                this.m_UserID = source.User.ID;
                this.m_UserName = source.User.Name;
            }

            // Panel Dialog ID
            if (source.EventInfo != null && source.EventInfo.Screen != null)
            {
                // Both EventInfo and its Screen must be present for the dialog ID to be taken.
                m_PanelDialogID = source.EventInfo.Screen.ID;
            }

            // Panel Language
            if (source.Langcode != null)
            {
                // A Langcode that is not an integer makes int.Parse throw FormatException; any
                // integer is cast, even one with no named PanelLanguage member.
                m_Language = (PanelLanguage)int.Parse(source.Langcode);
            }
        }

        /// <summary>
        /// <para>User ID</para>
        /// </summary>
        public string UserID
        {
            // The properties have no setters; their values come only from Parse.
            get { return this.m_UserID; }
        }

        /// <summary>
        /// <para>User name</para>
        /// </summary>
        public string UserName
        {
            get { return this.m_UserName; }
        }

        /// <summary>
        /// <para>Panel Dialog ID</para>
        /// </summary>
        public string PanelDialogID
        {
            get { return this.m_PanelDialogID; }
        }

        /// <summary>
        /// <para>Panel language setting value</para>
        /// </summary>
        public PanelLanguage Language
        {
            get { return this.m_Language; }
        }
    }
}
