/*
 * Acts as the application-side front of a scan OpenAPI server. It builds listen, send, session and
 * log settings from the global SDKServicePointManager values, hands them to a MainControlManager,
 * and starts or stops that manager's event reception. Incoming manager events become this class's
 * public events: request-style events (connect, authenticate, screen, data) answer with a NACK
 * result when no handler is attached, while report-style events (disconnect, job status, dialog
 * close) throw SDKLibraryException. Setting files loaded from a directory are matched to a device
 * IP address and application number at connect time. The match is stored in the session's data
 * under "AppSetting", so later events for the same session ID can read it back. Listen properties
 * such as Port and Ssl are passed to the manager only in StartService, so they must be set before
 * it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /*------------------------------------------------------------------------*/
    /**
     * 
     * ScanServerBase
     * 
     */
    /*------------------------------------------------------------------------*/
    public abstract class ScanServerBase : IOpenAPIServer, IDisposable
    {
        /// <summary>
        /// Does the SessionBegin event.
        /// </summary>
        public event SessionBeginEventHandler SessionBegin;
        /// <summary>
        /// Does the SessionEnd event.
        /// </summary>
        public event SessionEndEventHandler SessionEnd;
        /// <summary>
        /// Does the ApplicationAuthenticate event.
        /// </summary>
        public event ApplicationAuthenticateEventHandler ApplicationAuthenticate;
        /// <summary>
        /// Does the JobStatusNotify event.
        /// </summary>
        public event JobStatusNotifyEventHandler JobStatusNotify;
        /// <summary>
        /// Does the PanelDialogClose event.
        /// </summary>
        public event PanelDialogCloseEventHandler PanelDialogClose;
        /// <summary>
        /// Does the PanelDialogRequest event.
        /// </summary>
        public event PanelDialogRequestEventHandler PanelDialogRequest;
        /// <summary>
        /// Does the PanelDialogItemsRequest event.
        /// </summary>
        public event PanelDialogItemsRequestEventHandler PanelDialogItemsRequest;

        /// <summary>
        /// Does the ApplicationType.
        /// </summary>
        public ApplicationType ApplicationType { get { return m_ApplicationType; } }
        /// <summary>
        /// Does the Port number of listener.
        /// </summary>
        public int Port { get { return m_ListenSetting.ReceiveSetting.Port; } set { m_ListenSetting.ReceiveSetting.Port = value; } }
        /// <summary>
        /// Whether ssl is supported of listener.
        /// </summary>
        public bool Ssl { get { return m_ListenSetting.ReceiveSetting.Ssl; } set { m_ListenSetting.ReceiveSetting.Ssl = value; } }
        /// <summary>
        /// Does the CertificateFilePath in listener.
        /// </summary>
        public string CertificateFilePath { get { return m_ListenSetting.ReceiveSetting.CertificateFilePath; } set { m_ListenSetting.ReceiveSetting.CertificateFilePath = value; } }
        /// <summary>
        /// Whether proxy is used.
        /// </summary>
        public bool UseProxy { get { return m_ListenSetting.ReceiveSetting.UseProxy; } set { m_ListenSetting.ReceiveSetting.UseProxy = value; } }
        /// <summary>
        /// The event processing is under execution.
        /// </summary>
        public bool IsStarted { get { return m_MainControlManager.IsStartingReceiveEvent; } }
        /// <summary>
        /// Does the Validate.
        /// </summary>
        public bool Validate { get { return true; } set { } }
        /// <summary>
        /// Does the ApplicationSettingInfos.
        /// </summary>
        public ScanApplicationSettingInfoCollection ApplicationSettingInfos { get { return m_ApplicationSettingInfos; } }

        /// <summary>
        /// ApplicationType.
        /// </summary>
        private ApplicationType m_ApplicationType;
        /// <summary>
        /// MainControlManager.
        /// </summary>
        protected MainControlManager m_MainControlManager = null;
        /// <summary>
        /// DeviceCommunicationSetting.
        /// </summary>
        protected DeviceCommunicationSetting m_ListenSetting = null;
        /// <summary>
        /// ReceiveFunctionVersionList.
        /// </summary>
        protected ReceiveFunctionVersionList m_ListenFunctionVersions = null;
        /// <summary>
        /// CommonLibrarySetting.
        /// </summary>
        protected CommonLibrarySetting m_LogSetting = null;
        /// <summary>
        /// Filled by LoadApplicationSettingInfos and searched in order by
        /// GetApplicationSettingInfo(ipAddress, applicationNo) when a session begins.
        /// </summary>
        private ScanApplicationSettingInfoCollection m_ApplicationSettingInfos = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ipAddress">Receiver IPAddress.</param>
        /// <param name="applicationType">Receiver ApplicationType.</param>
        public ScanServerBase(string ipAddress, ApplicationType applicationType)
        {
            // Kept as the filter for both function versions and loaded setting files; only entries
            // whose application type matches this value are used.
            m_ApplicationType = applicationType;
            // The manager handles reception and the per-session data tables; IsStarted, start and
            // stop, and the session data members all go through it.
            m_MainControlManager = new MainControlManager(ipAddress);
            m_ApplicationSettingInfos = new ScanApplicationSettingInfoCollection();

            // Only the LogInfo object is created here; its level, folder and size are filled from
            // SDKServicePointManager.Log in StartService.
            m_LogSetting = new CommonLibrarySetting();
            m_LogSetting.LogInfo = new LogInfo();

            m_ListenSetting = new DeviceCommunicationSetting();
            m_ListenSetting.ReceiveSetting = new ReceiveSetting();
            // Receive defaults are copied from the global server settings once, at construction;
            // after that the Port, Ssl, CertificateFilePath and UseProxy properties edit this
            // copy, and later changes to SDKServicePointManager.Server do not reach these copied
            // values.
            m_ListenSetting.ReceiveSetting.Port = SDKServicePointManager.Server.Port;
            m_ListenSetting.ReceiveSetting.Ssl = SDKServicePointManager.Server.Ssl;
            m_ListenSetting.ReceiveSetting.Timeout = SDKServicePointManager.Server.ReceiveTimeout;
            m_ListenSetting.ReceiveSetting.KeepAliveTimeout = SDKServicePointManager.Server.KeepAliveTimeout;
            m_ListenSetting.ReceiveSetting.CertificateFilePath = SDKServicePointManager.Server.CertificateFilePath;
            m_ListenSetting.ReceiveSetting.UseProxy = SDKServicePointManager.Server.UseProxy;

            m_ListenSetting.FunctionVersionSetting = new FunctionVersionSetting();

            m_ListenSetting.SendSetting = new SendSetting();
            // Credentials, client port, SSL and timeout for outgoing requests are taken from the
            // global OpenAPIAuthentication and Client settings at this point.
            m_ListenSetting.SendSetting.OpenAPIAuthentication = new OpenAPIAuthentication();
            m_ListenSetting.SendSetting.OpenAPIAuthentication.UserName = SDKServicePointManager.OpenAPIAuthentication.LoginName;
            m_ListenSetting.SendSetting.OpenAPIAuthentication.Password = SDKServicePointManager.OpenAPIAuthentication.Password;
            m_ListenSetting.SendSetting.Port = SDKServicePointManager.Client.Port;
            m_ListenSetting.SendSetting.Ssl = SDKServicePointManager.Client.Ssl;
            m_ListenSetting.SendSetting.Timeout = SDKServicePointManager.Client.RequestTimeout;
            m_ListenSetting.SendSetting.OpenAPIVersion = new OpenAPIVersion();
            m_ListenSetting.SendSetting.OpenAPIVersion.ProtocolVersion = new ProtocolVersion();
            // The protocol version is stored as text; for example, Major 1 and Minor 2 become "1"
            // and "2".
            m_ListenSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major = SDKServicePointManager.OpenAPIVersion.Major.ToString();
            m_ListenSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = SDKServicePointManager.OpenAPIVersion.Minor.ToString();

            m_ListenSetting.SendSetting.ProxySetting = new ProxySetting();
            // ProxyAddress stays null unless a proxy URI is configured; AbsoluteUri gives the full
            // text form of that URI.
            if (SDKServicePointManager.Client.ProxyUri != null)
            {
                m_ListenSetting.SendSetting.ProxySetting.ProxyAddress = SDKServicePointManager.Client.ProxyUri.AbsoluteUri;
            }

            // Credentials are attached only when an address was set just above, so proxy
            // credentials without a proxy URI are ignored.
            if ((m_ListenSetting.SendSetting.ProxySetting.ProxyAddress != null) &&
                (SDKServicePointManager.Client.ProxyCredentials != null))
            {
                m_ListenSetting.SendSetting.ProxySetting.Credentials = SDKServicePointManager.Client.ProxyCredentials;
            }

            // Session options are fixed here and no property of this class exposes them.
            m_ListenSetting.SessionSetting = new SessionSetting();
            m_ListenSetting.SessionSetting.AutoNumberSetting = true;
            m_ListenSetting.SessionSetting.ConfirmSessionTimer = 0;

            // Collects every function version whose application type matches this server's type;
            // the list goes to the manager in StartService.
            m_ListenFunctionVersions = new ReceiveFunctionVersionList();
            foreach (FunctionVersionManager.EnumVersion ev in Enum.GetValues(typeof(FunctionVersionManager.EnumVersion)))
            {
                // NOT is skipped before conversion, so it never enters the list or the setting.
                if (ev != FunctionVersionManager.EnumVersion.NOT)
                {
                    FunctionVersion fw = FunctionVersionManager.ToFunctionVersion(ev);
                    // The application type is compared as the decimal text of its integer value;
                    // for example, a type whose value is 2 matches only "2".
                    if (fw.ApplicationType == ((int)m_ApplicationType).ToString())
                    {
                        // Reassigned on each match, so the setting keeps the last matching version
                        // in Enum.GetValues order, which is ascending by underlying value, while
                        // the list receives every match.
                        m_ListenSetting.FunctionVersionSetting.FunctionVersion = fw;
                        m_ListenFunctionVersions.Add(fw.Clone());
                    }
                }
            }

            // The handlers are subscribed once here; each turns a manager event into the matching
            // public event of this class.
            m_MainControlManager.EventConnect += new ConnectEventHandler(OnEventConnect);
            m_MainControlManager.EventJobStatus += new JobStatusEventHandler(OnEventJobStatus);
            m_MainControlManager.EventDisconnect += new DisconnectEventHandler(OnEventDisconnect);
            m_MainControlManager.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
            m_MainControlManager.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
            m_MainControlManager.EventGetData += new GetDataEventHandler(OnEventGetData);
        }
        /// <summary>
        /// Raises the sessionBegin event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        private void OnEventConnect(object sender, ConnectEventArgs e)
        {
            // Without a SessionBegin handler, the connection gets a NACK application-error result
            // instead of an exception, and no setting info is stored for the session.
            if (SessionBegin == null)
            { // No event handler is registered.
                ResConnect resResponse = new ResConnect();
                resResponse.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:SessionBegin event");
                e.Response = resResponse;
                return;
            }
            // The application number arrives as text and is parsed with int.Parse, which throws on
            // non-numeric text. The lookup returns null when no loaded setting matches this IP
            // address and number, and that null is passed to the handler and stored.
            ScanApplicationSettingInfo applicationSettingInfo = GetApplicationSettingInfo(e.IPAddress, int.Parse(e.Request.ApplicationRegistration.No));
            SessionBeginEventArgs sessionBeginEventArgs = new SessionBeginEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion
                , e.Request, applicationSettingInfo);
            // The handler's Response is converted to the connect reply right after this call.
            SessionBegin(this, sessionBeginEventArgs);
            e.Response = sessionBeginEventArgs.Response.ToResConnect();

            // "AppSetting" is the key GetApplicationSettingInfo(sessionID) reads from the
            // manager's session table; this is how later events of the same session see the
            // setting chosen here.
            e.Response.SessionInfoData = new Hashtable();
            e.Response.SessionInfoData.Add("AppSetting", applicationSettingInfo);
        }
        /// <summary>
        /// Raises the OnEventDisconnect event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventDisconnect(object sender, DisconnectEventArgs e)
        {
            // Disconnect carries a report rather than a request, so there is no response to hold a
            // NACK. A missing handler surfaces as an SDKLibraryException carrying the NACK
            // description instead.
            if (SessionEnd == null)
            { // No event handler is registered.
                string message = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:SessionEnd event").ErrorInfo.Description;
                throw new SDKLibraryException(message);
            }
            // The setting info is taken from the session data by session ID, not from the IP
            // address and number lookup used at connect.
            SessionEndEventArgs sessionEndEventArgs = new SessionEndEventArgs(e.IPAddress, e.Report.DeviceInformation.DeviceID, e.FunctionVersion
                , e.Report, GetApplicationSettingInfo(e.Report.Session.ID));
            SessionEnd(this, sessionEndEventArgs);
        }
        /// <summary>
        /// Raises the OnEventAuthenticate event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
            // Same pattern as connect: a missing handler is answered with a NACK result, not
            // thrown.
            if (ApplicationAuthenticate == null)
            { // No event handler is registered.
                ResAuthenticate resResponse = new ResAuthenticate();
                resResponse.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:ApplicationAuthenticate event");
                e.Response = resResponse;
                return;
            }
            // Being virtual, this mapping can be replaced in a derived class; the base version
            // passes the setting stored for this session.
            ApplicationAuthenticateEventArgs applicationAuthenticateEventArgs = new ApplicationAuthenticateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion
                , e.Request, this.GetApplicationSettingInfo(e.Request.Session.ID));
            ApplicationAuthenticate(this, applicationAuthenticateEventArgs);
            e.Response = applicationAuthenticateEventArgs.Response.ToResAuthenticate();
        }
        /// <summary>
        /// Raises the OnEventJobStatus event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventJobStatus(object sender, JobStatusEventArgs e)
        {
            // Job status is a report like disconnect, so a missing handler throws instead of
            // answering.
            if (JobStatusNotify == null)
            { // No event handler is registered.
                string message = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:JobStatusNotify event").ErrorInfo.Description;
                throw new SDKLibraryException(message);
            }
            JobStatusNotifyEventArgs jobStatusNotifyEventArgs = new JobStatusNotifyEventArgs(e.IPAddress, e.Report.DeviceInformation.DeviceID, e.FunctionVersion
                , e.Report, GetApplicationSettingInfo(e.Report.Session.ID));
            JobStatusNotify(this, jobStatusNotifyEventArgs);
        }
        /// <summary>
        /// Raises the OnEventNotifyCloseScreen event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventNotifyCloseScreen(object sender, NotifyCloseScreenEventArgs e)
        {
            // Dialog close is also a report, so a missing handler throws SDKLibraryException.
            if (PanelDialogClose == null)
            { // No event handler is registered.
                string message = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:PanelDialogClose event").ErrorInfo.Description;
                throw new SDKLibraryException(message);
            }
            // No setting info is looked up for dialog close; null is passed as the last argument.
            PanelDialogCloseEventArgs panelDialogCloseEventArgs = new PanelDialogCloseEventArgs(e.IPAddress, e.Report.DeviceInformation.DeviceID, e.FunctionVersion
                , e.Report, null);
            PanelDialogClose(this, panelDialogCloseEventArgs);
        }
        /// <summary>
        /// Raises the OnEventGetScreen event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
            // Only event type "3" is mapped to PanelDialogRequest; for any other type this method
            // returns without setting e.Response.
            if (e.Request.EventInfo.Type == "3")
            {
                if (PanelDialogRequest == null)
                { // No event handler is registered.
                    ResGetScreen resResponse = new ResGetScreen();
                    resResponse.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:PanelDialogRequest event");
                    e.Response = resResponse;
                    return;
                }
                PanelDialogRequestEventArgs panelDialogRequestEventArgs = new PanelDialogRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion
                    , e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                PanelDialogRequest(this, panelDialogRequestEventArgs);
                e.Response = panelDialogRequestEventArgs.Response.ToResGetScreen();
            }
        }
        /// <summary>
        /// Raises the OnEventGetData event.
        /// </summary>
        /// <param name="sender">Object source of event.</param>
        /// <param name="e">Event arguments.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void OnEventGetData(object sender, GetDataEventArgs e)
        {
            // Only screen type "100" is mapped to PanelDialogItemsRequest, and other types leave
            // e.Response unset here. Unlike the screen request, the event arguments receive null
            // instead of the session's setting.
            if (e.Request.Screen.Type == "100")
            {
                if (PanelDialogItemsRequest == null)
                { // No event handler is registered.
                    ResGetData resResponse = new ResGetData();
                    resResponse.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered.\\:PanelDialogItemsRequest event");
                    e.Response = resResponse;
                    return;
                }
                PanelDialogItemsRequestEventArgs panelDialogItemsRequestEventArgs = new PanelDialogItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion
                    , e.Request, null);
                PanelDialogItemsRequest(this, panelDialogItemsRequestEventArgs);
                e.Response = panelDialogItemsRequestEventArgs.Response.ToResGetData();
            }
        }
        /// <summary>
        /// Start the OpenAPI service.
        /// </summary>
        public void StartService()
        {
            // Log settings are read from SDKServicePointManager.Log on each start, so a later
            // start picks up changes; LogLevel is passed as its integer value.
            m_LogSetting.LogInfo.OutputType = (int)SDKServicePointManager.Log.LogLevel;
            m_LogSetting.LogInfo.OutputFolder = SDKServicePointManager.Log.OutputDirectory;
            m_LogSetting.LogInfo.MaxSize = SDKServicePointManager.Log.MaxFileSize;
            // Both setting groups are handed over before StartReceiveEventControl, so reception
            // begins with the current property values and the function version list built in the
            // constructor.
            m_MainControlManager.InitCommonLibrarySetting(m_LogSetting);
            m_MainControlManager.InitDeviceCommunicationSetting(m_ListenSetting, m_ListenFunctionVersions);
            m_MainControlManager.StartReceiveEventControl();
        }
        /// <summary>
        /// Stop the OpenAPI service.
        /// </summary>
        public void StopService()
        {
            // Stops reception only; the settings and loaded setting files held by this object are
            // kept, so StartService can run again.
            m_MainControlManager.StopReceiveEventControl();
        }
        /// <summary>
        /// Load ScanApplicationSettingInfos in specified directory.
        /// <param name="directoryPath">Directory path.</param>
        /// </summary>
        public int LoadApplicationSettingInfos(string directoryPath)
        {
            // A null path throws ArgumentNullException and a missing directory throws
            // DirectoryNotFoundException, both before the current list is cleared.
            if (directoryPath == null)
            {
                throw new ArgumentNullException("directoryPath");
            }
            if (!Directory.Exists(directoryPath))
            {
                throw new DirectoryNotFoundException();
            }

            int loadCount = 0;
            // The previous list is dropped before scanning, so a directory with no matching files
            // leaves the collection empty.
            this.m_ApplicationSettingInfos.Clear();
            // Subfolders are searched too, and only files matching *.xml are taken.
            foreach (string filePath in Directory.GetFiles(directoryPath, "*.xml", SearchOption.AllDirectories))
            {
                // A file whose load throws is skipped silently and is not counted.
                try
                {
                    ScanApplicationSettingInfo info = new ScanApplicationSettingInfo();
                    info.Load(filePath);
                    // Files with no function version or with another application type are read but
                    // not added. The return value counts only added entries; for example, five XML
                    // files of which two match give 2.
                    if ((info.FunctionVersion != null) && (info.FunctionVersion.ApplicationType == this.m_ApplicationType))
                    {
                        this.m_ApplicationSettingInfos.Add(info);
                        loadCount++;
                    }
                }
                catch { }
            }

            return loadCount;
        }
        /// <summary>
        /// Gets ScanApplicationSetting from ScanApplicationSettingInfos using specified arguments.
        /// <param name="ipAddress">Device IPAddress.</param>
        /// <param name="applicationNo">Number of ScanApplication.</param>
        /// </summary>
        public ScanApplicationSettingInfo GetApplicationSettingInfo(string ipAddress, int applicationNo)
        {
            // Returns the first entry whose IP address and number both match, so with duplicates
            // the earlier-loaded one wins; the IP address must equal the stored text exactly.
            foreach (ScanApplicationSettingInfo info in this.m_ApplicationSettingInfos)
            {
                if ((ipAddress == info.IPAddress) && (applicationNo == info.No))
                {
                    return info;
                }
            }
            // Null means no loaded setting fits; OnEventConnect passes this null on and stores it.
            return null;
        }
        /// <summary>
        /// Gets ScanApplicationSettingInfo using specified arguments.
        /// <param name="sessionID">SessionID.</param>
        /// </summary>
        public ScanApplicationSettingInfo GetApplicationSettingInfo(string sessionID)
        {
            // Unlike the other overload, this one returns a new empty ScanApplicationSettingInfo
            // instead of null when the session has no table or no "AppSetting" entry.
            ScanApplicationSettingInfo info = new ScanApplicationSettingInfo();

            Hashtable sessionInfoData = m_MainControlManager.GetSessionData(sessionID);
            if (sessionInfoData == null)
            {
                return info;
            }
            if (sessionInfoData.ContainsKey("AppSetting"))
            {
                // An entry stored as null by OnEventConnect, when no setting matched, comes back
                // as null here.
                return (ScanApplicationSettingInfo)sessionInfoData["AppSetting"];
            }

            return info;
        }
        /// <summary>
        /// Gets the session information.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        /// <param name="key">The key for session information.</param>
        /// <returns>The session information.</returns>
        public object GetSessionData(string sessionID, string key)
        {
            // Null is returned when the session is unknown, when the key is absent, and when the
            // stored value is itself null.
            Hashtable sessionInfoData = m_MainControlManager.GetSessionData(sessionID);
            if ((sessionInfoData != null) && (sessionInfoData.ContainsKey(key)))
            {
                return sessionInfoData[key];
            }
            return null;
        }
        /// <summary>
        /// Sets the session information.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        /// <param name="key">The key for session information.</param>
        /// <param name="sessionData">The session information.</param>
        public void SetSessionData(string sessionID, string key, object sessionData)
        {
            // With no table for the session, a new one is created here; it reaches the manager
            // only through the ChangeSessionData call at the end.
            Hashtable sessionInfoData = m_MainControlManager.GetSessionData(sessionID);
            if (sessionInfoData == null)
            {
                sessionInfoData = new Hashtable();
            }
            // An existing key is overwritten, so repeated calls keep only the latest value.
            if (sessionInfoData.ContainsKey(key))
            {
                sessionInfoData[key] = sessionData;
            }
            else
            {
                sessionInfoData.Add(key, sessionData);
            }
            m_MainControlManager.ChangeSessionData(sessionID, sessionInfoData);
        }
        /// <summary>
        /// Deletes the session information.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        public void DeleteSessionData(string sessionID)
        {
            // Removes the whole session through the manager, not a single key.
            m_MainControlManager.DeleteSession(sessionID);
        }

        #region IDisposable メンバ

        /// <summary>
        /// Release all resources.
        /// </summary>
        public void Dispose()
        {
            // Reception is stopped before the manager is disposed. The reference is then cleared,
            // so the members that go through the manager cannot be used on this instance
            // afterwards.
            StopService();
            m_MainControlManager.Dispose();
            m_MainControlManager = null;
        }

        #endregion
    }
}
