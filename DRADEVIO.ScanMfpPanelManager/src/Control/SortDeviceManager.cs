/*
 * Sets up the scan SDK's receive server for one device from the service's OpenAPI settings, and
 * passes each device event to a helper manager. Both Init methods run the base version first, then
 * fill a setting object from the OpenAPISetting of InternalDataControlSingleton and hand it to
 * MainControlManager. StartReceiveEventControl attaches the handlers before it starts the server.
 * Each handler except the connect handler looks up the SessionInfo by the event's session ID and
 * passes it on with the event.
 */
using DRADEVIO.BestControls;
using DRADEVIO.BestControls.Manager;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.ScanMfpPanelManager.DataModels;

namespace DRADEVIO.ScanMfpPanelManager.Control
{
    /// <summary>
    /// The panel service's device manager for one function version: the SDK's receive server set from the
    /// OpenAPI settings, whose device events go to the connect, screen and application-configuration
    /// managers with the session they belong to.
    /// </summary>
    public class SortDeviceManager : AnyDeviceScanManager
    {
        /// <summary>
        /// One instance of each helper serves every session of this device manager, and each call
        /// identifies the session it belongs to.
        /// </summary>
        private SortConnectManager m_ConnectManager = new SortConnectManager();
        private SortScreenManager m_ScreenManager = new SortScreenManager();
        private SortGetApplicationConfigurationManager m_GetApplicationConfigurationManager = new SortGetApplicationConfigurationManager();

        /// <summary>
        /// ライブラリ設定の初期化 (the SDK's log)
        /// </summary>
        protected override void InitCommonLibrarySetting()
        {
            base.InitCommonLibrarySetting();
            OpenAPISetting setting = InternalDataControlSingleton.GetInstance().OpenAPISetting;
            // A new LogInfo replaces whatever the base setup left, so only the two values set
            // below come from the settings file.
            CommonLibrarySetting.LogInfo = new LogInfo();
            // The OpenAPI log type (1-8 in the settings) passes through unchanged.
            CommonLibrarySetting.LogInfo.OutputType = setting.OpenAPILogOutputType;
            CommonLibrarySetting.LogInfo.OutputFolder = setting.OpenAPILogFilePath;
            MainControlManager.InitCommonLibrarySetting(CommonLibrarySetting);
        }

        /// <summary>
        /// 通信設定の初期化 (the receive server and the function version it answers)
        /// </summary>
        protected override void InitDeviceCommunicationSetting()
        {
            base.InitDeviceCommunicationSetting();
            OpenAPISetting setting = InternalDataControlSingleton.GetInstance().OpenAPISetting;
            DeviceCommunicationSetting.ReceiveSetting = new ReceiveSetting();
            // The receive server listens on the settings' port, with SSL and certificate as
            // configured; RecvTimeout is in milliseconds.
            DeviceCommunicationSetting.ReceiveSetting.Port = setting.ListtenPort;
            DeviceCommunicationSetting.ReceiveSetting.Ssl = setting.IsRecvSsl;
            DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath = setting.CertificateFilePath;
            DeviceCommunicationSetting.ReceiveSetting.Timeout = setting.RecvTimeout;
            DeviceCommunicationSetting.FunctionVersionSetting = new FunctionVersionSetting();
            // The receive server answers as the function version this device manager was created
            // for.
            DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersion;
            MainControlManager.InitDeviceCommunicationSetting(DeviceCommunicationSetting);
        }

        /// <summary>
        /// イベント受信処理開始
        /// </summary>
        public override void StartReceiveEventControl()
        {
            // The handlers are attached before the server starts, so no event arrives without a
            // handler.
            MainControlManager.EventConnect += OnEventConnect;
            MainControlManager.EventDisconnect += OnEventDisconnect;
            MainControlManager.EventGetScreen += OnEventGetScreen;
            MainControlManager.EventGetData += OnEventGetData;
            MainControlManager.EventConfirmSetting += OnEventConfirmSetting;
            MainControlManager.EventGetApplicationConfiguration += OnEventGetApplicationConfiguration;
            MainControlManager.StartReceiveEventControl();
        }

        /// <summary>
        /// イベント受信処理停止
        /// </summary>
        public override void StopReceiveEventControl()
        {
            MainControlManager.StopReceiveEventControl();
        }

        protected override void OnEventConnect(object sender, ConnectEventArgs e)
        {
            // A connect comes before any session lookup, so the connect manager receives only this
            // manager and the event.
            m_ConnectManager.EventConnect(this, e);
        }

        protected override void OnEventDisconnect(object sender, DisconnectEventArgs e)
        {
            // A disconnect for an unknown session ID is ignored. For a known one, the connect
            // manager handles it before the session is deleted, so the session is still there
            // while it runs.
            SessionInfo session = GetSessionInfo(e.Report.Session.ID);
            if (session != null)
            {
                m_ConnectManager.EventDisconnect(this, e, session);
                DeleteSessionInfo(session.SessionID);
            }
        }

        protected override void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
            // The lookup result is passed on even when it is null, unlike on disconnect; the
            // screen and configuration managers receive whatever is found.
            m_ScreenManager.EventGetScreen(this, e, GetSessionInfo(e.Request.Session.ID));
        }

        protected override void OnEventGetData(object sender, GetDataEventArgs e)
        {
            m_ScreenManager.EventGetData(this, e, GetSessionInfo(e.Request.Session.ID));
        }

        protected override void OnEventConfirmSetting(object sender, ConfirmSettingEventArgs e)
        {
            m_ScreenManager.EventConfirmSetting(this, e, GetSessionInfo(e.Request.Session.ID));
        }

        protected override void OnEventGetApplicationConfiguration(object sender, GetApplicationConfigurationEventArgs e)
        {
            m_GetApplicationConfigurationManager.EventGetApplicationConfiguration(this, e, GetSessionInfo(e.Request.Session.ID));
        }
    }
}
