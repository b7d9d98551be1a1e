/*
 * Builds and reads the change-screen request that targets the box setting panel screen. On top of
 * what ChangePanelScreenRequest holds, it carries a session ID and a scan setting. The constructor
 * fixes the screen type and marks the client protocol as ScanBrowser. ToReqChangeScreen lets the
 * base build the message and then attaches a session and a converted scan setting. Parse lets the
 * base read its part first, then copies those two parts back.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using SequencePanelIF = DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// Request structure of AppReqExtChangeScreen.
    /// </summary>
    public class ChangeScreenToBoxSettingRequest : ChangePanelScreenRequest
    {
        /// <summary>
        /// Starts as an empty string, so ToReqChangeScreen sends an empty session ID unless one is
        /// set or parsed.
        /// </summary>
        private string m_SessionID;
        /// <summary>
        /// Starts as a default ScanSetting rather than null, so ToReqChangeScreen converts a
        /// default setting when none was given.
        /// </summary>
        private SequencePanelIF.Controls.ScanSettings.ScanSetting m_ScanSetting;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        public ChangeScreenToBoxSettingRequest()
            : base(SequencePanelIF.Screens.PanelScreenType.BoxSetting)
        {
            this.m_SessionID = String.Empty;
            
            // Overwrites the application type on the client protocol inherited from the base
            // class, after the base constructor has run.
            this.m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.ScanBrowser;

            this.m_ScanSetting = new SequencePanelIF.Controls.ScanSettings.ScanSetting();
        }

        /// <summary>
        /// <para>Convert the request class into the ReqChangeScreen class of Library.</para>
        /// </summary>
        public override SequenceScanIF.ReqChangeScreenNS.ReqChangeScreen ToReqChangeScreen()
        {
            SequenceScanIF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen = base.ToReqChangeScreen();

            // A new Session is created on every call, so each returned message gets its own
            // session object.
            reqChangeScreen.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
            reqChangeScreen.Session.ID = m_SessionID;
            // ScanSettingConvert.ToScanSetting is used in both directions: here from the panel
            // setting to the message form, and in Parse the other way.
            reqChangeScreen.ScanSetting = ScanSettingConvert.ToScanSetting(this.m_ScanSetting);

            return reqChangeScreen;
        }

        /// <summary>
        /// <para>Convert the ReqChangeScreen class of library into the request class.</para>
        /// </summary>
        /// <param name="source">ReqChangeScreen class</param>
        public override void Parse(SequenceScanIF.ReqChangeScreenNS.ReqChangeScreen source)
        {
            // Instance for ScanSetting
            SequencePanelIF.Controls.ScanSettings.ScanSetting reqScanSetting;

            // Base fields are filled first; the session ID and scan setting below are replaced
            // only when the message carries them, otherwise the current values stay.
            base.Parse(source);

            // Session ID
            if (source.Session != null)
            {
                this.m_SessionID = source.Session.ID;
            }

            // ScanSetting
            if (source.ScanSetting != null)
            {
                // Parse
                reqScanSetting =
                    ScanSettingConvert.ToScanSetting(source.ScanSetting);

                this.m_ScanSetting = reqScanSetting;
            }
        }

        /// <summary>
        /// <para>Characteristic of scan setting.</para>
        /// </summary>
        public SequencePanelLibrary.IF.Controls.ScanSettings.ScanSetting ScanSetting
        {
            // The getter returns the stored object itself, so changes made to it show up in the
            // next ToReqChangeScreen; the setter makes no null check.
            get { return this.m_ScanSetting; }
            set { this.m_ScanSetting = value; }
        }

        /// <summary>
        /// <para>Session ID.</para>
        /// </summary>
        public string SessionID
        {
            get { return m_SessionID; }
            set { m_SessionID = value; }
        }
    }
}
