using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using SequencePanelIF = DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// <para>Request structure of AppReqExtChangeScreen.</para>
    /// </summary>
    public class ChangeScreenToJobListRequest : ChangePanelScreenRequest
    {
        private string m_SessionID;

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        public ChangeScreenToJobListRequest()
            : base(SequencePanelIF.Screens.PanelScreenType.JobList)
        {
            // ScanBrowserが操作するのはJobList画面のみなので、以下値を強制的にセットする。
            this.m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.ScanBrowser;
            // Starts empty rather than null, so ToReqChangeScreen writes an empty session ID until
            // one is set.
            this.m_SessionID = string.Empty;
        }

        /// <summary>
        /// <para>Convert the request class into the ReqChangeScreen class of Library.</para>
        /// </summary>
        /// <returns>ReqChangeScreen class</returns>
        public override SequenceScanIF.ReqChangeScreenNS.ReqChangeScreen ToReqChangeScreen()
        {
            // Base fields are filled first, then the session section is added on top.
            SequenceScanIF.ReqChangeScreenNS.ReqChangeScreen reqChangeScreen = base.ToReqChangeScreen();

            reqChangeScreen.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
            reqChangeScreen.Session.ID = this.m_SessionID;

            return reqChangeScreen;
        }

        /// <summary>
        /// <para>Convert the ReqChangeScreen class of library into the request class.</para>
        /// </summary>
        /// <param name="source">ReqChangeScreen class</param>
        public override void Parse(SequenceScanIF.ReqChangeScreenNS.ReqChangeScreen source)
        {
            // Runs before the Session read, so base validation of source applies first.
            base.Parse(source);

            // Session ID
            if (source.Session != null)
            {
                this.m_SessionID = source.Session.ID;
            }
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
