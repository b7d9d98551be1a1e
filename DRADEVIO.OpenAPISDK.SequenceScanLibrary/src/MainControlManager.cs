/*
 * Fronts a scan-application SDK for one device address. It picks a protocol library for each
 * function version, wraps the negotiated send-side version in a sequence object, and builds
 * receivers for incoming device requests, which it relays to events the application subscribes to.
 * Call InitCommonLibrarySetting before InitDeviceCommunicationSetting so the created libraries and
 * sequence get the logging and common settings. StartReceiveEventControl needs a prior successful
 * InitDeviceCommunicationSetting, and every re-initialisation first tears everything down through
 * ClearDeviceCommunicationSetting. A SessionManager shared by the handlers tracks sessions opened
 * on Connect and checks them back through Confirm.
 */
using System;
using System.Collections;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmStartJobNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    // Provide main control for the SDK
    /// </summary>
    public class MainControlManager : IDisposable
    {
        /// <summary>
        // Specified function version is supported.
        /// </summary>
        private const string SPECIFIED_VERSION_IS_SUPPORTED = "Specified version is supported.";

        /// <summary>
        // Specified function version is not supported.
        /// </summary>
        private const string SPECIFIED_VERSION_IS_NOT_SUPPORTED = "Specified version is not supported.";

        /// <summary>
        // Specified function version is not supported.
        /// </summary>
        private const string NOT_SUPPORTED_FUNCTION_VERSION = "Specified function version is not supported.";

        /// <summary>
        // It was carried out the start of the event acquisition processing.
        /// </summary>
        private const string ALREADY_LISTENING_START = "Event listening has already been started. ";

        /// <summary>
        // Necessary to call the InitDeviceCommunicationSetting method before this method call.
        /// </summary>
        private const string INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL = "InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.";

        /// <summary>
        // DeviceCommunicationSetting parameter ReceiveSetting is null.
        /// </summary>
        private const string RECEIVE_SETTING_IS_NOT_SET = "DeviceCommunicationSetting.ReceiveSetting is not set. Set the DeviceCommunicationSetting.ReceiveSetting parameter and call InitDeviceCommunicationSetting method.";

        /// <summary>
        // ReceiveSetting.Port parameter is invalid value.
        /// </summary>
        private const string SET_RECEIVE_SETTING_PORT = "Set the DeviceCommunicationSetting.ReceiveSetting.Port parameter properly and call InitDeviceCommunicationSetting method.";

        /// <summary>
        // DeviceCommunicationSetting.CertificateFilePath
        /// </summary>
        private const string DEVICE_COMMUNICATION_SETTING_CERTIFICATE_FILEPATH = "DeviceCommunicationSetting.CertificateFilePath";

        /// <summary>
        // ReceiveSetting.CertificateFilePath parameter is not exist.
        /// </summary>
        private const string CERTIFICATE_FILE_PATH_NOT_FIND = "Unable to find the DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath parameter.";

        /// <summary>
        // When ANY_DEVICE is specified, this method cannot be used.
        /// </summary>
        private const string CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE = "When ANY_DEVICE is specified, this method cannot be used.";

        /// <summary>
        // Apllication accepted the device report normally.
        /// </summary>
        private const string ACCEPT_REPORT_NORMALLY = "Apllication accepted the device report normally.";

        /// <summary>
        /// AUTHENTICATE Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private AuthenticateEventHandler delegateEventAuthenticate;

        /// <summary>
        /// GetScreen Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private GetScreenEventHandler delegateEventGetScreen;

        /// <summary>
        /// GetData Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private GetDataEventHandler delegateEventGetData;

        /// <summary>
        /// GetControlData Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private GetControlDataEventHandler delegateEventGetControlData;

        /// <summary>
        /// CONNECT Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private ConnectEventHandler delegateEventConnect;

        /// <summary>
        /// DISCONNECT Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private DisconnectEventHandler delegateEventDisconnect;

        /// <summary>
        /// GetApplicationConfiguration Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private GetApplicationConfigurationEventHandler delegateEventGetApplicationConfiguration;

        /// <summary>
        /// JOB_STATUS Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private JobStatusEventHandler delegateEventJobStatus;

        /// <summary>
        /// CONFIRM_SETTING Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private ConfirmSettingEventHandler delegateEventConfirmSetting;

        /// <summary>
        /// CONFIRM_START_JOB Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private ConfirmStartJobEventHandler delegateEventConfirmStartJob;

        /// <summary>
        /// CLOSE_SCREEN Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private CloseScreenEventHandler delegateEventCloseScreen;

        /// <summary>
        /// NOTIFY_CLOSE_SCREEN Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private NotifyCloseScreenEventHandler delegateEventNotifyCloseScreen;

        /// <summary>
        /// NOTIFY_SCREEN_DATA Request is received.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private NotifyScreenDataEventHandler delegateEventNotifyScreenData;

        /// <summary>
        /// Holds the address given to the constructor plus the common-library setting, device
        /// communication setting, cached device info and receive-version list. The private
        /// constructor creates it once and it is never replaced. The public getters hand out clones
        /// of its parts, and ClearDeviceCommunicationSetting resets only the communication setting
        /// and the receive list.
        /// </summary>
        private Configuration m_Configuration;
        /// <summary>
        /// Send-side object for the one function version chosen in SetDeviceCommunicationSetting.
        /// It is null until that succeeds and null again after a clear. Every request method
        /// (GetDeviceInfo, Confirm, ChangeScreen and the others) tests it for null to detect that
        /// InitDeviceCommunicationSetting was not called.
        /// </summary>
        private SequenceManager m_SequenceManager;
        /// <summary>
        /// Receivers for incoming device requests, one added for each receive function version.
        /// StartReceiveEventControl reads a Count of zero as "device communication was never set
        /// up", and StopReceiveEventControl returns early for the same reason.
        /// </summary>
        private DevReqManagerCollection m_DevReqManagerCollection;
        /// <summary>
        /// Built from the function-version setting and the receive type and list. Its Version picks
        /// which version-specific library becomes the send side, and it is dropped on every clear.
        /// </summary>
        private FunctionVersionManager m_FunctionVersionManager;
        /// <summary>
        /// Tracks sessions opened by Connect. It is null before InitDeviceCommunicationSetting and
        /// after a clear; the public session methods then return null or false, or do nothing,
        /// instead of throwing.
        /// </summary>
        private SessionManager m_SessionManager;

        /// <summary>
        /// One library instance per supported function version, created at most once per setup. The
        /// send-side sequence and a receiver of the same version share one instance. Versions that
        /// are neither sent nor received stay null, and ClearDeviceCommunicationSetting disposes
        /// every non-null one.
        /// </summary>
        private MessageScan2_0Library.MainControlManager m_MessageScanMain2_0;
        private MessageScan2_1Library.MainControlManager m_MessageScanMain2_1;
        private MessageScan2_2Library.MainControlManager m_MessageScanMain2_2;
        private MessageScan3_0Library.MainControlManager m_MessageScanMain3_0;
        private MessageScan3_1Library.MainControlManager m_MessageScanMain3_1;
        private MessageScan3_5Library.MainControlManager m_MessageScanMain3_5;
        private MessageScan3_6Library.MainControlManager m_MessageScanMain3_6;
        private MessageScan3_7Library.MainControlManager m_MessageScanMain3_7;
        private MessageScanBrowser1_0Library.MainControlManager m_MessageScanBrowserMain1_0;
        private MessageScanBrowser1_1Library.MainControlManager m_MessageScanBrowserMain1_1;
        private MessageScanBrowser3_5Library.MainControlManager m_MessageScanBrowserMain3_5;
        private MessageScanBrowser3_6Library.MainControlManager m_MessageScanBrowserMain3_6;
        private MessageScanBrowser3_7Library.MainControlManager m_MessageScanBrowserMain3_7;

        /// <summary>
        /// Logging context built by InitCommonLibrarySetting. It stays null until then and is
        /// passed to every trace call, to the receiver collection and to each sequence object
        /// created afterwards.
        /// </summary>
        private MFPLogInfo m_MFPLogInfo = null;
        /// <summary>
        /// True only between a successful StartReceiveEventControl and the matching
        /// StopReceiveEventControl. It makes a second start throw and lets stop, and therefore
        /// every clear, return early when nothing is listening.
        /// </summary>
        private bool m_IsStartingReceiveEvent = false;

        /// <summary>
        /// AUTHENTICATE Request is received.
        /// </summary>
        public event AuthenticateEventHandler EventAuthenticate
        {
            // Subscribers are stored in the private delegate rather than in a field-like event, so
            // the OnEvent handlers below can test the delegate for null and invoke it directly
            // with this instance as sender.
            add
            {
                this.delegateEventAuthenticate += value;
            }
            remove
            {
                this.delegateEventAuthenticate -= value;
            }
        }

        /// <summary>
        /// GetScreen Request is received.
        /// </summary>
        public event GetScreenEventHandler EventGetScreen
        {
            // Same accessor pattern as above. OnEventGetScreen reads this delegate and answers the
            // device with a Nack when it is null.
            add
            {
                this.delegateEventGetScreen += value;
            }
            remove
            {
                this.delegateEventGetScreen -= value;
            }
        }

        /// <summary>
        /// GetData Request is received.
        /// </summary>
        public event GetDataEventHandler EventGetData
        {
            // OnEventGetData checks this delegate for null before forwarding the request, so
            // removing the last subscriber makes GetData requests fail with a Nack.
            add
            {
                this.delegateEventGetData += value;
            }
            remove
            {
                this.delegateEventGetData -= value;
            }
        }

        /// <summary>
        /// GetControlData Request is received.
        /// </summary>
        public event GetControlDataEventHandler EventGetControlData
        {
            // Read by OnEventGetControlData; with no subscriber every GetControlData request gets
            // a Nack response.
            add
            {
                this.delegateEventGetControlData += value;
            }
            remove
            {
                this.delegateEventGetControlData -= value;
            }
        }

        /// <summary>
        /// CONNECT Request is received.
        /// </summary>
        public event ConnectEventHandler EventConnect
        {
            // Read by OnEventConnect before any session ID is generated, so with no subscriber no
            // session is ever created.
            add
            {
                this.delegateEventConnect += value;
            }
            remove
            {
                this.delegateEventConnect -= value;
            }
        }

        /// <summary>
        /// DISCONNECT Request is received.
        /// </summary>
        public event DisconnectEventHandler EventDisconnect
        {
            // Besides OnEventDisconnect, OnEventSessionConfirm also invokes this delegate directly
            // when a session check fails.
            add
            {
                this.delegateEventDisconnect += value;
            }
            remove
            {
                this.delegateEventDisconnect -= value;
            }
        }

        /// <summary>
        /// GetApplicationConfiguration Request is received.
        /// </summary>
        public event GetApplicationConfigurationEventHandler EventGetApplicationConfiguration
        {
            // Read by OnEventGetApplicationConfiguration after its session check passes.
            add
            {
                this.delegateEventGetApplicationConfiguration += value;
            }
            remove
            {
                this.delegateEventGetApplicationConfiguration -= value;
            }
        }

        /// <summary>
        /// JOB_STATUS Request is received.
        /// </summary>
        public event JobStatusEventHandler EventJobStatus
        {
            // JobStatus is a report: with no subscriber, OnEventJobStatus only logs a message and
            // sends no Nack.
            add
            {
                this.delegateEventJobStatus += value;
            }
            remove
            {
                this.delegateEventJobStatus -= value;
            }
        }

        /// <summary>
        /// CONFIRM_SETTING Request is received.
        /// </summary>
        public event ConfirmSettingEventHandler EventConfirmSetting
        {
            // Read by OnEventConfirmSetting after its mandatory session check.
            add
            {
                this.delegateEventConfirmSetting += value;
            }
            remove
            {
                this.delegateEventConfirmSetting -= value;
            }
        }

        /// <summary>
        /// CONFIRM_START_JOB Request is received.
        /// </summary>
        public event ConfirmStartJobEventHandler EventConfirmStartJob
        {
            // Read by OnEventConfirmStartJob after its mandatory session check.
            add
            {
                this.delegateEventConfirmStartJob += value;
            }
            remove
            {
                this.delegateEventConfirmStartJob -= value;
            }
        }

        /// <summary>
        /// CLOSE_SCREEN Request is received.
        /// </summary>
        public event CloseScreenEventHandler EventCloseScreen
        {
            // Read by OnEventCloseScreen after its mandatory session check.
            add
            {
                this.delegateEventCloseScreen += value;
            }
            remove
            {
                this.delegateEventCloseScreen -= value;
            }
        }

        /// <summary>
        /// NOTIFY_CLOSE_SCREEN Request is received.
        /// </summary>
        public event NotifyCloseScreenEventHandler EventNotifyCloseScreen
        {
            // NotifyCloseScreen is a report like JobStatus: a missing subscriber is only logged.
            add
            {
                this.delegateEventNotifyCloseScreen += value;
            }
            remove
            {
                this.delegateEventNotifyCloseScreen -= value;
            }
        }

        /// <summary>
        /// NOTIFY_SCREEN_DATA Request is received.
        /// </summary>
        public event NotifyScreenDataEventHandler EventNotifyScreenData
        {
            // Read by OnEventNotifyScreenData after its mandatory session check.
            add
            {
                this.delegateEventNotifyScreenData += value;
            }
            remove
            {
                this.delegateEventNotifyScreenData -= value;
            }
        }

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        private MainControlManager()
        {
            // The configuration and the receiver collection exist from construction on, so
            // ClearDeviceCommunicationSetting, Dispose and the property getters can use them
            // before any setting is given.
            this.m_Configuration = new Configuration();
            this.m_DevReqManagerCollection = new DevReqManagerCollection();
        }

        /// <summary>
        /// Creates an instance of this class.
		/// </summary>
		/// <param name="ipAddress">IP Address.</param>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">ipAddress Parameter is null.</exception>
        public MainControlManager(string ipAddress)
            : this()
        {
            // Only null is rejected. An empty or malformed address is stored as given and first
            // matters when libraries are created or the device description is requested.
            if (null == ipAddress)
            {
                throw new SDKLibraryArgumentNullException("address");
            }
            // A fresh AddressInfo carries the IP alone. MacAddress stays empty until
            // GetDeviceCommunicationSettingByDeviceDescription derives it from the device's UDN.
            this.m_Configuration.AddressInfo = new AddressInfo();
            this.m_Configuration.AddressInfo.IPAddress = ipAddress;
        }

        /// <summary>
        /// Creates an instance of this class.
		/// </summary>
		/// <param name="addressInfo">AddressInfo parameters</param>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">addressInfo Parameter is null.</exception>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">addressInfo.IPAddress Parameter is null.</exception>
        public MainControlManager(AddressInfo addressInfo)
            : this()
        {
            // Both the object and its IPAddress must be non-null; MacAddress is optional.
            if (null == addressInfo)
            {
                throw new SDKLibraryArgumentNullException("addressInfo");
            }

            if (null == addressInfo.IPAddress)
            {
                throw new SDKLibraryArgumentNullException("addressInfo.IPAddress");
            }
            // The caller's object itself is stored, not a copy. A MacAddress supplied here also
            // skips the device-description lookup that proxy mode otherwise triggers, because that
            // lookup only runs while MacAddress is empty.
            this.m_Configuration.AddressInfo = addressInfo;
        }

        /// <summary>
        /// Sets the Common Library parameters.(Preferential set call once per process of the client application)
		/// </summary>
		/// <param name="commonLibrarySetting">The Common Library parameters</param>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">commonLibrarySetting Parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">commonLibrarySetting.LogInfo Parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">commonLibrarySetting.LogInfo.OutputFolder Parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentOutOfRangeException">commonLibrarySetting.LogInfo.OutputType Parameter is invalid.</exception>
        public void InitCommonLibrarySetting(CommonLibrarySetting commonLibrarySetting)
        {
            // All checks run before anything is assigned, so a rejected setting leaves the
            // previous logging context and common setting in place.
            if (null == commonLibrarySetting)
            {
                throw new SDKLibraryArgumentNullException("commonLibrarySetting");
            }
            if (null == commonLibrarySetting.LogInfo)
            {
                throw new SDKLibraryArgumentNullException("commonLibrarySetting.LogInfo");
            }
            if (null == commonLibrarySetting.LogInfo.OutputFolder)
            {
                throw new SDKLibraryArgumentNullException("commonLibrarySetting.LogInfo.OutputFolder");
            }
            // OutputType must lie in 0..8 inclusive: 0 and 8 pass, while -1 or 9 throws
            // ArgumentOutOfRange. OutputFolder only has to be non-null, and MaxSize is not checked
            // here.
            if ((commonLibrarySetting.LogInfo.OutputType < 0)
                || (commonLibrarySetting.LogInfo.OutputType > 8))
            {
                throw new SDKLibraryArgumentOutOfRangeException("commonLibrarySetting.OutputType");
            }
            try
            {
                // The log context is keyed with the executing assembly's name and the IP address
                // from the constructor. The folder, type and size come from the LogInfo just
                // validated.
                this.m_MFPLogInfo = new MFPLogInfo(this, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, this.m_Configuration.AddressInfo.IPAddress, commonLibrarySetting.LogInfo.OutputType, commonLibrarySetting.LogInfo.OutputFolder, commonLibrarySetting.LogInfo.MaxSize);
                SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
                SDKTrace.Trace(commonLibrarySetting.XmlSerialize(), this.m_MFPLogInfo);
                // Receivers created afterwards share this context. Libraries and a sequence built
                // by an earlier InitDeviceCommunicationSetting keep what they got at creation, so
                // this call should come first.
                this.m_DevReqManagerCollection.MFPLogInfo = this.m_MFPLogInfo;
                // Stored for the Create*Library methods, which convert it per version and hand it
                // to each new library when it is non-null.
                this.m_Configuration.CommonLibrarySetting = commonLibrarySetting;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped into an SDKLibraryException by the helper, logged as
                // fatal and rethrown. Every public method in this class follows this pattern.
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Sets the device communication parameters.
		/// </summary>
		/// <param name="deviceCommunicationSetting">Device communication parameters.</param>
		/// <overloads>
		/// <summary>
		/// Sets the device communication parameters.
		/// </summary>
		/// <remarks>
		/// It do the replacement even call this method multiple times.
		/// </remarks>
		/// </overloads>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">deviceCommunicationSetting Parameter is null.</exception>
        public void InitDeviceCommunicationSetting(DeviceCommunicationSetting deviceCommunicationSetting)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            // The null check must precede the XmlSerialize trace below, which dereferences the
            // setting.
            if (null == deviceCommunicationSetting)
            {
                SDKLibraryArgumentNullException sdknne = new SDKLibraryArgumentNullException("deviceCommunicationSetting");
                SDKTrace.Fatal(sdknne.Message, this.m_MFPLogInfo);
                throw sdknne;
            }

            SDKTrace.Trace(deviceCommunicationSetting.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Clearing first stops listening and disposes every library from a previous call,
                // which is why repeated calls replace the whole setup instead of adding to it.
                ClearDeviceCommunicationSetting();
                // Single with a null list means only the negotiated send-side function version is
                // registered for reception.
                SetDeviceCommunicationSetting(deviceCommunicationSetting, ReceiveFunctionVersionType.Single, null);
            }
            catch (Exception ex)
            {
                // On failure the partial setup is torn down again, so the instance ends with no
                // device communication rather than half-built libraries. Any listening from before
                // this call has already been stopped by the first clear.
                ClearDeviceCommunicationSetting();
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Sets the device communication parameters.
		/// </summary>
		/// <param name="deviceCommunicationSetting">Device communication parameters.</param>
		/// <param name="receiveFunctionVersionType">Function version of reception</param>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">deviceCommunicationSetting Parameter is null.</exception>
        public void InitDeviceCommunicationSetting(DeviceCommunicationSetting deviceCommunicationSetting, ReceiveFunctionVersionType receiveFunctionVersionType)
        {
            // Same flow as the one-argument overload except that the receive type comes from the
            // caller.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (null == deviceCommunicationSetting)
            {
                SDKLibraryArgumentNullException sdknne = new SDKLibraryArgumentNullException("deviceCommunicationSetting");
                SDKTrace.Fatal(sdknne.Message, this.m_MFPLogInfo);
                throw sdknne;
            }

            SDKTrace.Trace(deviceCommunicationSetting.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                ClearDeviceCommunicationSetting();
                // With a null list, Single registers only the send-side version. Any other type
                // registers receivers for all thirteen known versions and ignores the list.
                SetDeviceCommunicationSetting(deviceCommunicationSetting, receiveFunctionVersionType, null);
            }
            catch (Exception ex)
            {
                ClearDeviceCommunicationSetting();
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Sets the device communication parameters.
		/// </summary>
		/// <param name="deviceCommunicationSetting">Device communication parameters.</param>
		/// <param name="receiveFunctionVersionList">Function version of reception</param>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">deviceCommunicationSetting Parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">receiveFunctionVersionList.FunctionVersion is null.</exception>
        public void InitDeviceCommunicationSetting(DeviceCommunicationSetting deviceCommunicationSetting, ReceiveFunctionVersionList receiveFunctionVersionList)
        {
            // This overload lets the caller name the exact set of versions to receive.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (null == deviceCommunicationSetting)
            {
                SDKLibraryArgumentNullException sdknne = new SDKLibraryArgumentNullException("deviceCommunicationSetting");
                SDKTrace.Fatal(sdknne.Message, this.m_MFPLogInfo);
                throw sdknne;
            }

            // A null list is allowed and behaves like the one-argument overload. Only a list
            // object whose FunctionVersion collection is null is rejected.
            if (null != receiveFunctionVersionList
                && null == receiveFunctionVersionList.FunctionVersion)
            {
                SDKLibraryArgumentNullException sdknne = new SDKLibraryArgumentNullException("receiveFunctionVersionList.FunctionVersion");
                SDKTrace.Fatal(sdknne.Message, this.m_MFPLogInfo);
                throw sdknne;
            }

            SDKTrace.Trace(deviceCommunicationSetting.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                ClearDeviceCommunicationSetting();
                // The receive type is fixed to Single here, so a non-null list is used as the
                // exact set of receive versions.
                SetDeviceCommunicationSetting(deviceCommunicationSetting, ReceiveFunctionVersionType.Single, receiveFunctionVersionList);
            }
            catch (Exception ex)
            {
                ClearDeviceCommunicationSetting();
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Clear to the device communication parameters.
		/// </summary>
        private void ClearDeviceCommunicationSetting()
        {
            // Stopping reception comes first so the receivers stop before the libraries they wrap
            // are disposed. The call does nothing when listening was never started.
            this.StopReceiveEventControl();

            // Each library is disposed and nulled, so the null checks in
            // SetDeviceCommunicationSetting create fresh instances on the next setup instead of
            // reusing disposed ones.
            if (null != this.m_MessageScanMain2_0)
            {
                this.m_MessageScanMain2_0.Dispose();
                this.m_MessageScanMain2_0 = null;
            }

            if (null != this.m_MessageScanMain2_1)
            {
                this.m_MessageScanMain2_1.Dispose();
                this.m_MessageScanMain2_1 = null;
            }

            if (null != this.m_MessageScanMain2_2)
            {
                this.m_MessageScanMain2_2.Dispose();
                this.m_MessageScanMain2_2 = null;
            }

            if (null != this.m_MessageScanMain3_0)
            {
                this.m_MessageScanMain3_0.Dispose();
                this.m_MessageScanMain3_0 = null;
            }

            if (null != this.m_MessageScanMain3_1)
            {
                this.m_MessageScanMain3_1.Dispose();
                this.m_MessageScanMain3_1 = null;
            }

            if (null != this.m_MessageScanMain3_5)
            {
                this.m_MessageScanMain3_5.Dispose();
                this.m_MessageScanMain3_5 = null;
            }

            if (null != this.m_MessageScanMain3_6)
            {
                this.m_MessageScanMain3_6.Dispose();
                this.m_MessageScanMain3_6 = null;
            }

            if (null != this.m_MessageScanMain3_7)
            {
                this.m_MessageScanMain3_7.Dispose();
                this.m_MessageScanMain3_7 = null;
            }

            // The browser-variant libraries are released the same way as the scan ones above.
            if (null != this.m_MessageScanBrowserMain1_0)
            {
                this.m_MessageScanBrowserMain1_0.Dispose();
                this.m_MessageScanBrowserMain1_0 = null;
            }

            if (null != this.m_MessageScanBrowserMain1_1)
            {
                this.m_MessageScanBrowserMain1_1.Dispose();
                this.m_MessageScanBrowserMain1_1 = null;
            }

            if (null != this.m_MessageScanBrowserMain3_5)
            {
                this.m_MessageScanBrowserMain3_5.Dispose();
                this.m_MessageScanBrowserMain3_5 = null;
            }

            if (null != this.m_MessageScanBrowserMain3_6)
            {
                this.m_MessageScanBrowserMain3_6.Dispose();
                this.m_MessageScanBrowserMain3_6 = null;
            }

            if (null != this.m_MessageScanBrowserMain3_7)
            {
                this.m_MessageScanBrowserMain3_7.Dispose();
                this.m_MessageScanBrowserMain3_7 = null;
            }

            // Dropping the sequence object makes every request method throw the not-initialised
            // error until the next successful setup.
            this.m_FunctionVersionManager = null;
            this.m_SequenceManager = null;

            // An empty collection also makes StartReceiveEventControl refuse to start and
            // StopReceiveEventControl return early.
            this.m_DevReqManagerCollection.Clear();

            // Disposing the session manager discards all sessions. The session methods then answer
            // null or false, or do nothing.
            if (null != this.m_SessionManager)
            {
                this.m_SessionManager.Dispose();
                this.m_SessionManager = null;
            }

            // Only the device-communication part of the configuration is reset. The address, the
            // common-library setting and the cached DeviceInfo survive a clear.
            this.m_Configuration.DeviceCommunicationSetting = null;
            this.m_Configuration.ReceiveFunctionVersionList = null;
        }

        /// <summary>
        /// Set the device communication parameters.
		/// </summary>
        private void SetDeviceCommunicationSetting(DeviceCommunicationSetting deviceCommunicationSetting, ReceiveFunctionVersionType receiveFVType, ReceiveFunctionVersionList receiveFVList)
        {
            // Works on a clone. The defaults filled in below and the version assignments in the
            // receive loops are made on this copy, and it is this copy that ends up stored in the
            // configuration.
            DeviceCommunicationSetting workDeviceCommunicationSetting = deviceCommunicationSetting.Clone();
            ReceiveFunctionVersionList workReceiveFVList = null;

            // The sentinel address selects any-device mode. No device description is requested,
            // and SendSetting and SessionSetting are cleared, so Connect numbers sessions itself.
            // The request methods separately refuse this address.
            if (AddressInfo.IPAddress != "_@_ANY_DEVICE_@_")
            {
                // Fills null or zero fields of the send and function-version settings in place.
                // Values come from the device description, fetched at most once per call.
                SetDeviceDescriptionParameter(ref workDeviceCommunicationSetting);
            }
            else
            {
                workDeviceCommunicationSetting.SendSetting = null;
                workDeviceCommunicationSetting.SessionSetting = null;
            }
            // The manager's Version picks the send-side library in the first switch and the
            // matching Sequence wrapper in the second. The two switches must list the same cases.
            this.m_FunctionVersionManager = new FunctionVersionManager(workDeviceCommunicationSetting.FunctionVersionSetting, receiveFVType, receiveFVList);

            // First pass: create and initialise the one library for the negotiated send-side
            // version.
            switch (this.m_FunctionVersionManager.Version)
            {
                case FunctionVersionManager.EnumVersion.Scan2_0:
                    this.m_MessageScanMain2_0 = CreateMessageScan2_0Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan2_1:
                    this.m_MessageScanMain2_1 = CreateMessageScan2_1Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan2_2:
                    this.m_MessageScanMain2_2 = CreateMessageScan2_2Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan3_0:
                    this.m_MessageScanMain3_0 = CreateMessageScan3_0Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan3_1:
                    this.m_MessageScanMain3_1 = CreateMessageScan3_1Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan3_5:
                    this.m_MessageScanMain3_5 = CreateMessageScan3_5Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan3_6:
                    this.m_MessageScanMain3_6 = CreateMessageScan3_6Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.Scan3_7:
                    this.m_MessageScanMain3_7 = CreateMessageScan3_7Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.ScanBrowser1_0:
                    this.m_MessageScanBrowserMain1_0 = CreateMessageScanBrowser1_0Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.ScanBrowser1_1:
                    this.m_MessageScanBrowserMain1_1 = CreateMessageScanBrowser1_1Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.ScanBrowser3_5:
                    this.m_MessageScanBrowserMain3_5 = CreateMessageScanBrowser3_5Library(workDeviceCommunicationSetting);
                    break;

                case FunctionVersionManager.EnumVersion.ScanBrowser3_6:
                    this.m_MessageScanBrowserMain3_6 = CreateMessageScanBrowser3_6Library(workDeviceCommunicationSetting);
                    break;
                case FunctionVersionManager.EnumVersion.ScanBrowser3_7:
                    this.m_MessageScanBrowserMain3_7 = CreateMessageScanBrowser3_7Library(workDeviceCommunicationSetting);
                    break;

                // An unmapped Version throws NotSupported. InitDeviceCommunicationSetting catches
                // it and clears whatever was built.
                default:
                    SDKLibraryNotSupportedException sdkne = new SDKLibraryNotSupportedException(NOT_SUPPORTED_FUNCTION_VERSION);
                    SDKTrace.Fatal(sdkne.Message, this.m_MFPLogInfo);
                    throw sdkne;
            }

            // Second pass: wrap the library created just above. A case here without its
            // counterpart above would hand a null library to the Sequence constructor.
            switch (this.m_FunctionVersionManager.Version)
            {
                case FunctionVersionManager.EnumVersion.Scan2_0:
                {
                    this.m_SequenceManager = new MessageScan.V2_0.Sequence.Sequence(m_MessageScanMain2_0);
                    // The sequence gets the log context current at this moment. A later
                    // InitCommonLibrarySetting does not reach it.
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan2_1:
                {
                    this.m_SequenceManager = new MessageScan.V2_1.Sequence.Sequence(m_MessageScanMain2_1);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan2_2:
                {
                    this.m_SequenceManager = new MessageScan.V2_2.Sequence.Sequence(m_MessageScanMain2_2);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan3_0:
                {
                    this.m_SequenceManager = new MessageScan.V3_0.Sequence.Sequence(m_MessageScanMain3_0);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan3_1:
                {
                    this.m_SequenceManager = new MessageScan.V3_1.Sequence.Sequence(m_MessageScanMain3_1);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan3_5:
                {
                    this.m_SequenceManager = new MessageScan.V3_5.Sequence.Sequence(m_MessageScanMain3_5);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan3_6:
                {
                    this.m_SequenceManager = new MessageScan.V3_6.Sequence.Sequence(m_MessageScanMain3_6);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.Scan3_7:
                {
                    this.m_SequenceManager = new MessageScan.V3_7.Sequence.Sequence(m_MessageScanMain3_7);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.ScanBrowser1_0:
                {
                    // The browser sequences follow the same rule as the scan ones: each wraps the
                    // library of its own version created in the first switch.
                    this.m_SequenceManager = new MessageScanBrowser.V1_0.Sequence.Sequence(m_MessageScanBrowserMain1_0);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.ScanBrowser1_1:
                {
                    this.m_SequenceManager = new MessageScanBrowser.V1_1.Sequence.Sequence(m_MessageScanBrowserMain1_1);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.ScanBrowser3_5:
                {
                    this.m_SequenceManager = new MessageScanBrowser.V3_5.Sequence.Sequence(m_MessageScanBrowserMain3_5);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                case FunctionVersionManager.EnumVersion.ScanBrowser3_6:
                {
                    this.m_SequenceManager = new MessageScanBrowser.V3_6.Sequence.Sequence(m_MessageScanBrowserMain3_6);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }
                case FunctionVersionManager.EnumVersion.ScanBrowser3_7:
                {
                    this.m_SequenceManager = new MessageScanBrowser.V3_7.Sequence.Sequence(m_MessageScanBrowserMain3_7);
                    this.m_SequenceManager.MFPLogInfo = this.m_MFPLogInfo;
                    break;
                }

                default:
                    SDKLibraryNotSupportedException sdkne = new SDKLibraryNotSupportedException(NOT_SUPPORTED_FUNCTION_VERSION);
                    SDKTrace.Fatal(sdkne.Message, this.m_MFPLogInfo);
                    throw sdkne;
            }

            // Single registers exactly the listed versions, or the send-side version alone when no
            // list is given. Any other receive type registers every supported version.
            if (receiveFVType == ReceiveFunctionVersionType.Single)
            {
                if (null == receiveFVList)
                {
                    // With no list, the only entry is the send-side function version, so the loop
                    // below finds that library already created and just adds a receiver over it.
                    workReceiveFVList = new ReceiveFunctionVersionList();
                    workReceiveFVList.Add(workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion);
                }
                else
                {
                    // The caller's list is cloned, and the clone is what the configuration stores.
                    workReceiveFVList = receiveFVList.Clone();
                }

                // Example: send side Scan3_5 and list {Scan3_5, ScanBrowser3_5}. Scan3_5 finds
                // m_MessageScanMain3_5 already set and only adds a receiver. ScanBrowser3_5
                // creates its library with FunctionVersion set to that entry and adds a receiver.
                // The result is two receivers over two libraries.
                foreach (IF.Common.FunctionVersionNS.FunctionVersion fv in workReceiveFVList.FunctionVersion)
                {
                    // A version listed twice adds two receivers over the same library instance,
                    // because the null check guards only creation.
                    switch (FunctionVersionManager.ToEnumVersion(fv))
                    {
                        case FunctionVersionManager.EnumVersion.Scan2_0:
                            if (null == this.m_MessageScanMain2_0)
                            {
                                // The work setting's FunctionVersion is set to this entry before
                                // the library is created. The assignment is not undone afterwards,
                                // so the stored setting keeps the last value assigned in this
                                // loop.
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain2_0 = CreateMessageScan2_0Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V2_0.Receive.Receive(m_MessageScanMain2_0));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan2_1:
                            if (null == this.m_MessageScanMain2_1)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain2_1 = CreateMessageScan2_1Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V2_1.Receive.Receive(m_MessageScanMain2_1));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan2_2:
                            if (null == this.m_MessageScanMain2_2)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain2_2 = CreateMessageScan2_2Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V2_2.Receive.Receive(m_MessageScanMain2_2));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan3_0:
                            if (null == this.m_MessageScanMain3_0)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain3_0 = CreateMessageScan3_0Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V3_0.Receive.Receive(m_MessageScanMain3_0));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan3_1:
                            if (null == this.m_MessageScanMain3_1)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain3_1 = CreateMessageScan3_1Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V3_1.Receive.Receive(m_MessageScanMain3_1));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan3_5:
                            if (null == this.m_MessageScanMain3_5)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain3_5 = CreateMessageScan3_5Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V3_5.Receive.Receive(m_MessageScanMain3_5));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan3_6:
                            if (null == this.m_MessageScanMain3_6)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain3_6 = CreateMessageScan3_6Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V3_6.Receive.Receive(m_MessageScanMain3_6));
                            break;

                        case FunctionVersionManager.EnumVersion.Scan3_7:
                            if (null == this.m_MessageScanMain3_7)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanMain3_7 = CreateMessageScan3_7Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScan.V3_7.Receive.Receive(m_MessageScanMain3_7));
                            break;

                        // Browser versions are handled like the scan versions: create when
                        // missing, then add a receiver over the shared instance.
                        case FunctionVersionManager.EnumVersion.ScanBrowser1_0:
                            if (null == this.m_MessageScanBrowserMain1_0)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanBrowserMain1_0 = CreateMessageScanBrowser1_0Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V1_0.Receive.Receive(m_MessageScanBrowserMain1_0));
                            break;

                        case FunctionVersionManager.EnumVersion.ScanBrowser1_1:
                            if (null == this.m_MessageScanBrowserMain1_1)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanBrowserMain1_1 = CreateMessageScanBrowser1_1Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V1_1.Receive.Receive(m_MessageScanBrowserMain1_1));
                            break;

                        case FunctionVersionManager.EnumVersion.ScanBrowser3_5:
                            if (null == this.m_MessageScanBrowserMain3_5)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanBrowserMain3_5 = CreateMessageScanBrowser3_5Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V3_5.Receive.Receive(m_MessageScanBrowserMain3_5));
                            break;

                        case FunctionVersionManager.EnumVersion.ScanBrowser3_6:
                            if (null == this.m_MessageScanBrowserMain3_6)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanBrowserMain3_6 = CreateMessageScanBrowser3_6Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V3_6.Receive.Receive(m_MessageScanBrowserMain3_6));
                            break;
                        case FunctionVersionManager.EnumVersion.ScanBrowser3_7:
                            if (null == this.m_MessageScanBrowserMain3_7)
                            {
                                workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = fv;
                                this.m_MessageScanBrowserMain3_7 = CreateMessageScanBrowser3_7Library(workDeviceCommunicationSetting);
                            }
                            this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V3_7.Receive.Receive(m_MessageScanBrowserMain3_7));
                            break;

                        // An entry that matches no case throws NotSupported, and the caller clears
                        // everything built so far, including receivers already added.
                        default:
                            SDKLibraryNotSupportedException sdkne = new SDKLibraryNotSupportedException(NOT_SUPPORTED_FUNCTION_VERSION);
                            SDKTrace.Fatal(sdkne.Message, this.m_MFPLogInfo);
                            throw sdkne;
                    }
                }
            }
            else
            {
                // All-versions branch: each of the thirteen versions gets a library, reusing the
                // send-side one, and a receiver, in fixed order from Scan2_0 to ScanBrowser3_7.
                if (null == this.m_MessageScanMain2_0)
                {
                    // ToFunctionVersion turns the enum value into the FunctionVersion object the
                    // library setting expects. As in the loop above, the assignment stays on the
                    // work copy.
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan2_0);
                    this.m_MessageScanMain2_0 = CreateMessageScan2_0Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V2_0.Receive.Receive(m_MessageScanMain2_0));

                if (null == this.m_MessageScanMain2_1)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan2_1);
                    this.m_MessageScanMain2_1 = CreateMessageScan2_1Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V2_1.Receive.Receive(m_MessageScanMain2_1));

                if (null == this.m_MessageScanMain2_2)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan2_2);
                    this.m_MessageScanMain2_2 = CreateMessageScan2_2Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V2_2.Receive.Receive(m_MessageScanMain2_2));

                if (null == this.m_MessageScanMain3_0)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_0);
                    this.m_MessageScanMain3_0 = CreateMessageScan3_0Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V3_0.Receive.Receive(m_MessageScanMain3_0));

                if (null == this.m_MessageScanMain3_1)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_1);
                    this.m_MessageScanMain3_1 = CreateMessageScan3_1Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V3_1.Receive.Receive(m_MessageScanMain3_1));

                if (null == this.m_MessageScanMain3_5)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_5);
                    this.m_MessageScanMain3_5 = CreateMessageScan3_5Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V3_5.Receive.Receive(m_MessageScanMain3_5));

                if (null == this.m_MessageScanMain3_6)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_6);
                    this.m_MessageScanMain3_6 = CreateMessageScan3_6Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V3_6.Receive.Receive(m_MessageScanMain3_6));

                if (null == this.m_MessageScanMain3_7)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_7);
                    this.m_MessageScanMain3_7 = CreateMessageScan3_7Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScan.V3_7.Receive.Receive(m_MessageScanMain3_7));

                // The browser libraries follow, still reusing the send-side instance when its
                // version matches.
                if (null == this.m_MessageScanBrowserMain1_0)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser1_0);
                    this.m_MessageScanBrowserMain1_0 = CreateMessageScanBrowser1_0Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V1_0.Receive.Receive(m_MessageScanBrowserMain1_0));

                if (null == this.m_MessageScanBrowserMain1_1)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser1_1);
                    this.m_MessageScanBrowserMain1_1 = CreateMessageScanBrowser1_1Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V1_1.Receive.Receive(m_MessageScanBrowserMain1_1));

                if (null == this.m_MessageScanBrowserMain3_5)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser3_5);
                    this.m_MessageScanBrowserMain3_5 = CreateMessageScanBrowser3_5Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V3_5.Receive.Receive(m_MessageScanBrowserMain3_5));

                if (null == this.m_MessageScanBrowserMain3_6)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser3_6);
                    this.m_MessageScanBrowserMain3_6 = CreateMessageScanBrowser3_6Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V3_6.Receive.Receive(m_MessageScanBrowserMain3_6));

                if (null == this.m_MessageScanBrowserMain3_7)
                {
                    workDeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser3_7);
                    this.m_MessageScanBrowserMain3_7 = CreateMessageScanBrowser3_7Library(workDeviceCommunicationSetting);
                }
                this.m_DevReqManagerCollection.Add(new MessageScanBrowser.V3_7.Receive.Receive(m_MessageScanBrowserMain3_7));

                // The stored list mirrors the thirteen receivers registered above, in the same
                // order.
                workReceiveFVList = new ReceiveFunctionVersionList();
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan2_0));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan2_1));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan2_2));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_0));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_1));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_5));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_6));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.Scan3_7));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser1_0));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser1_1));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser3_5));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser3_6));
                workReceiveFVList.Add(FunctionVersionManager.ToFunctionVersion(FunctionVersionManager.EnumVersion.ScanBrowser3_7));
            }

            // SessionSetting may be null here, and always is in any-device mode; the manager is
            // built from it either way.
            this.m_SessionManager = new SessionManager(workDeviceCommunicationSetting.SessionSetting);
            // The session manager calls back through OnEventSessionConfirm to ask whether a
            // session is still alive. The subscription is made anew on each setup because the
            // previous manager was disposed.
            this.m_SessionManager.EventSessionConfirm += new SessionConfirmEventHandler(OnEventSessionConfirm);
            // The configuration is assigned last, so a failure anywhere above leaves
            // DeviceCommunicationSetting null, which StartReceiveEventControl treats as not
            // initialised.
            this.m_Configuration.DeviceCommunicationSetting = workDeviceCommunicationSetting;
            this.m_Configuration.ReceiveFunctionVersionList = workReceiveFVList;
        }

        /// <summary>
        /// Create Scan2-0 Library for device communication settings.
		/// </summary>
        private MessageScan2_0Library.MainControlManager CreateMessageScan2_0Library(DeviceCommunicationSetting dcs)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // Each library has its own AddressInfo type, so IP and MAC are copied field by field.
            // The MAC may have been filled in by the device-description lookup moments earlier.
            MessageScan2_0Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan2_0Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            // The new library is owned by this class: the caller stores it in a per-version field,
            // and ClearDeviceCommunicationSetting disposes it.
            MessageScan2_0Library.MainControlManager scanLibraryControlManager = new MessageScan2_0Library.MainControlManager(aii);

            // The common-library setting is forwarded only if InitCommonLibrarySetting ran before
            // this setup; otherwise the library keeps its own defaults.
            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                // The 2.x converters are instance classes, unlike the static converters used from
                // 3.0 on.
                MessageScan.V2_0.Convert.InitCommonLibrarySettingParameter convert = new MessageScan.V2_0.Convert.InitCommonLibrarySettingParameter();
                scanLibraryControlManager.InitCommonLibrarySetting(convert.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            MessageScan.V2_0.Convert.InitDeviceCommunicationSettingParameter idcsp = new MessageScan.V2_0.Convert.InitDeviceCommunicationSettingParameter();
            // The shared communication setting is translated into this library's own message type
            // before being applied.
            scanLibraryControlManager.InitDeviceCommunicationSetting(idcsp.ToMessage(dcs));

            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan2-1 Library for device communication settings.
		/// </summary>
        private MessageScan2_1Library.MainControlManager CreateMessageScan2_1Library(DeviceCommunicationSetting dcs)
        {
            // Same steps as the 2.0 variant: copy the address, forward the common setting when
            // present, then apply the converted communication setting.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan2_1Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan2_1Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan2_1Library.MainControlManager scanLibraryControlManager = new MessageScan2_1Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                MessageScan.V2_1.Convert.InitCommonLibrarySettingParameter convert = new MessageScan.V2_1.Convert.InitCommonLibrarySettingParameter();
                scanLibraryControlManager.InitCommonLibrarySetting(convert.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            MessageScan.V2_1.Convert.InitDeviceCommunicationSettingParameter idcsp = new MessageScan.V2_1.Convert.InitDeviceCommunicationSettingParameter();
            // The setting passed in carries the FunctionVersion last assigned by the caller, which
            // is how this library learns which version it serves.
            scanLibraryControlManager.InitDeviceCommunicationSetting(idcsp.ToMessage(dcs));

            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan2-2 Library for device communication settings.
		/// </summary>
        private MessageScan2_2Library.MainControlManager CreateMessageScan2_2Library(DeviceCommunicationSetting dcs)
        {
            // The 2.2 library is built the same way with its own instance converters.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan2_2Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan2_2Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan2_2Library.MainControlManager scanLibraryControlManager = new MessageScan2_2Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                MessageScan.V2_2.Convert.InitCommonLibrarySettingParameter convert = new MessageScan.V2_2.Convert.InitCommonLibrarySettingParameter();
                scanLibraryControlManager.InitCommonLibrarySetting(convert.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            MessageScan.V2_2.Convert.InitDeviceCommunicationSettingParameter idcsp = new MessageScan.V2_2.Convert.InitDeviceCommunicationSettingParameter();
            scanLibraryControlManager.InitDeviceCommunicationSetting(idcsp.ToMessage(dcs));

            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan3-0 Library for device communication settings.
		/// </summary>
        private MessageScan3_0Library.MainControlManager CreateMessageScan3_0Library(DeviceCommunicationSetting dcs)
        {
            // From 3.0 on the same steps use static converters, so no converter object is created.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan3_0Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan3_0Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan3_0Library.MainControlManager scanLibraryControlManager = new MessageScan3_0Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                // The converted common setting is applied before the communication setting, the
                // same order as in the 2.x variants.
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScan.V3_0.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            // The communication setting is converted and applied in one step by the static
            // converter.
            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScan.V3_0.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan3-1 Library for device communication settings.
		/// </summary>
        private MessageScan3_1Library.MainControlManager CreateMessageScan3_1Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for 3.1 with its own address and converter types.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan3_1Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan3_1Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan3_1Library.MainControlManager scanLibraryControlManager = new MessageScan3_1Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScan.V3_1.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScan.V3_1.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan3-5 Library for device communication settings.
		/// </summary>
        private MessageScan3_5Library.MainControlManager CreateMessageScan3_5Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for 3.5.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan3_5Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan3_5Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan3_5Library.MainControlManager scanLibraryControlManager = new MessageScan3_5Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScan.V3_5.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScan.V3_5.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan3-6 Library for device communication settings.
		/// </summary>
        private MessageScan3_6Library.MainControlManager CreateMessageScan3_6Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for 3.6.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan3_6Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan3_6Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan3_6Library.MainControlManager scanLibraryControlManager = new MessageScan3_6Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScan.V3_6.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScan.V3_6.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create Scan3-7 Library for device communication settings.
        /// </summary>
        private MessageScan3_7Library.MainControlManager CreateMessageScan3_7Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for 3.7.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScan3_7Library.IF.AddressInfoNS.AddressInfo aii = new MessageScan3_7Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScan3_7Library.MainControlManager scanLibraryControlManager = new MessageScan3_7Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScan.V3_7.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScan.V3_7.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));

            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create ScanBrowser1-0 Library for device communication settings.
		/// </summary>
        private MessageScanBrowser1_0Library.MainControlManager CreateMessageScanBrowser1_0Library(DeviceCommunicationSetting dcs)
        {
            // The browser libraries repeat the pattern with converters from the MessageScanBrowser
            // namespaces.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScanBrowser1_0Library.IF.AddressInfoNS.AddressInfo aii = new MessageScanBrowser1_0Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScanBrowser1_0Library.MainControlManager scanLibraryControlManager = new MessageScanBrowser1_0Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScanBrowser.V1_0.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScanBrowser.V1_0.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create ScanBrowser1-1 Library for device communication settings.
		/// </summary>
        private MessageScanBrowser1_1Library.MainControlManager CreateMessageScanBrowser1_1Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for browser 1.1.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScanBrowser1_1Library.IF.AddressInfoNS.AddressInfo aii = new MessageScanBrowser1_1Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScanBrowser1_1Library.MainControlManager scanLibraryControlManager = new MessageScanBrowser1_1Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScanBrowser.V1_1.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScanBrowser.V1_1.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create ScanBrowser3-5 Library for device communication settings.
		/// </summary>
        private MessageScanBrowser3_5Library.MainControlManager CreateMessageScanBrowser3_5Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for browser 3.5.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScanBrowser3_5Library.IF.AddressInfoNS.AddressInfo aii = new MessageScanBrowser3_5Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScanBrowser3_5Library.MainControlManager scanLibraryControlManager = new MessageScanBrowser3_5Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScanBrowser.V3_5.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScanBrowser.V3_5.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create ScanBrowser3-6 Library for device communication settings.
		/// </summary>
        private MessageScanBrowser3_6Library.MainControlManager CreateMessageScanBrowser3_6Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for browser 3.6.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScanBrowser3_6Library.IF.AddressInfoNS.AddressInfo aii = new MessageScanBrowser3_6Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScanBrowser3_6Library.MainControlManager scanLibraryControlManager = new MessageScanBrowser3_6Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScanBrowser.V3_6.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScanBrowser.V3_6.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Create ScanBrowser3-7 Library for device communication settings.
        /// </summary>
        private MessageScanBrowser3_7Library.MainControlManager CreateMessageScanBrowser3_7Library(DeviceCommunicationSetting dcs)
        {
            // Identical pattern for browser 3.7, the last of the thirteen versions.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            MessageScanBrowser3_7Library.IF.AddressInfoNS.AddressInfo aii = new MessageScanBrowser3_7Library.IF.AddressInfoNS.AddressInfo();
            aii.IPAddress = this.m_Configuration.AddressInfo.IPAddress;
            aii.MacAddress = this.m_Configuration.AddressInfo.MacAddress;

            MessageScanBrowser3_7Library.MainControlManager scanLibraryControlManager = new MessageScanBrowser3_7Library.MainControlManager(aii);

            if (null != this.m_Configuration.CommonLibrarySetting)
            {
                scanLibraryControlManager.InitCommonLibrarySetting(MessageScanBrowser.V3_7.Convert.InitCommonLibrarySettingParameter.ToMessage(this.m_Configuration.CommonLibrarySetting));
            }

            scanLibraryControlManager.InitDeviceCommunicationSetting(MessageScanBrowser.V3_7.Convert.InitDeviceCommunicationSettingParameter.ToMessage(dcs));
            return scanLibraryControlManager;
        }

        /// <summary>
        /// Generate information to communicate from DeviceDiscription.
		/// </summary>
        private DeviceCommunicationSetting GetDeviceCommunicationSettingByDeviceDescription(DeviceDescriptionSetting setting)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // dd is filled by reference from the device. resultData starts with defaults so that a
            // failed or partial lookup still returns a complete setting.
            SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription dd = new SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
            DeviceCommunicationSetting resultData = new DeviceCommunicationSetting();

            resultData.SendSetting = new SendSetting();
            // Defaults: timeout 5000, port 50001, no SSL, protocol version 101.0 and an empty
            // implement version.
            resultData.SendSetting.Timeout = 5000;
            resultData.SendSetting.Port = 50001;
            resultData.SendSetting.Ssl = false;
            resultData.SendSetting.OpenAPIVersion = new OpenAPIVersion();
            resultData.SendSetting.OpenAPIVersion.ProtocolVersion = new ProtocolVersion();
            resultData.SendSetting.OpenAPIVersion.ProtocolVersion.Major = "101";
            resultData.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = "0";
            resultData.SendSetting.OpenAPIVersion.ImplementVersion = new ImplementVersion();
            resultData.SendSetting.OpenAPIVersion.ImplementVersion.Core = "";
            resultData.SendSetting.OpenAPIVersion.ImplementVersion.DeviceCustomize = "";

            resultData.FunctionVersionSetting = new FunctionVersionSetting();
            resultData.FunctionVersionSetting.FunctionVersion = new SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
            // Default function version: SCAN_TYPE_D 3.0 with an empty Special.
            resultData.FunctionVersionSetting.FunctionVersion.ApplicationType = DRADEVIO.OpenAPISDK.SequenceScanLibrary.ApplicationTypeValue.SCAN_TYPE_D;
            resultData.FunctionVersionSetting.FunctionVersion.Major = "3";
            resultData.FunctionVersionSetting.FunctionVersion.Minor = "0";
            resultData.FunctionVersionSetting.FunctionVersion.Special = "";

            // Every exception inside is logged as fatal and swallowed, so callers always receive
            // resultData with whatever was filled before the failure.
            try
            {
                SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus resultStatus = new DeviceDescriptionManager().GetDeviceDescription(setting, ref dd);
                // Only a ResultStatusInfo of "1" together with a non-null description is used; any
                // other status keeps all defaults.
                if ((resultStatus.ResultStatusInfo == "1") && (dd != null))
                {
                    // The MAC is derived from the device's UDN only when none is set yet. It is
                    // written into the stored configuration rather than into the returned setting,
                    // where Create*Library and StartReceiveEventControl read it.
                    if (string.IsNullOrEmpty(this.m_Configuration.AddressInfo.MacAddress)
                        && (dd.device != null)
                        && (dd.device.UDN != null))
                    {
                        DeviceDescriptionManager ddm = new DeviceDescriptionManager();
                        this.m_Configuration.AddressInfo.MacAddress = ddm.UdnToMacAddress(dd.device.UDN);
                    }

                    if (dd.Configuration != null)
                    {
                        if (null != dd.Configuration.OpenApiConfiguration)
                        {
                            // Port and SSL come from the device's own OpenAPI configuration when
                            // one is present.
                            resultData.SendSetting.Port = dd.Configuration.OpenApiConfiguration.PortNo;
                            resultData.SendSetting.Ssl = dd.Configuration.OpenApiConfiguration.Ssl;
                        }

                        if (null != dd.Configuration.SupportVersionList
                            && null != dd.Configuration.SupportVersionList.SupportVersion)
                        {
                            // The search starts from a 0.0 seed so that any listed version
                            // replaces it.
                            SequenceCommonLibrary.IF.DeviceDescriptionNS.OpenApiVersion dda = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.OpenApiVersion();
                            dda.ProtocolVersion = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.ProtocolVersion();
                            dda.ProtocolVersion.Major = 0;
                            dda.ProtocolVersion.Minor = 0;

                            // Keeps the highest protocol version by Major, then Minor. For 1.2,
                            // 2.0 and 2.1 it ends at 2.1, and on an exact tie the earlier entry
                            // stays.
                            foreach (SequenceCommonLibrary.IF.DeviceDescriptionNS.SupportVersion sysd in dd.Configuration.SupportVersionList.SupportVersion)
                            {
                                if ((dda.ProtocolVersion.Major < sysd.OpenApiVersion.ProtocolVersion.Major)
                                    || ((dda.ProtocolVersion.Major == sysd.OpenApiVersion.ProtocolVersion.Major)
                                        && (dda.ProtocolVersion.Minor < sysd.OpenApiVersion.ProtocolVersion.Minor)))
                                {
                                    dda = sysd.OpenApiVersion;
                                }
                            }

                            // When the list is empty, dda is still the 0.0 seed, so the protocol
                            // version becomes "0"."0".
                            if (null != dda.ProtocolVersion)
                            {
                                resultData.SendSetting.OpenAPIVersion.ProtocolVersion.Major = dda.ProtocolVersion.Major.ToString();
                                resultData.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = dda.ProtocolVersion.Minor.ToString();
                            }

                            // The seed has no ImplementVersion, so the empty defaults stay unless
                            // the chosen device entry carries one.
                            if (null != dda.ImplementVersion)
                            {
                                resultData.SendSetting.OpenAPIVersion.ImplementVersion.Core = dda.ImplementVersion.Core;
                                resultData.SendSetting.OpenAPIVersion.ImplementVersion.DeviceCustomize = dda.ImplementVersion.DeviceCustomize;
                            }
                        }
                    }

                    // ArraySize is compared as text: "0" skips the scan, and any other value lets
                    // the loop walk FunctionInfo.
                    if ((dd.External != null)
                        && (dd.External.FunctionInfoList != null)
                        && (dd.External.FunctionInfoList.ArraySize != "0"))
                    {
                        SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo dfi = null;

                        // Among the entries FunctionVersionManager supports, keeps the highest
                        // Major, then Minor; unsupported entries never win. Supported 3.5 and 3.1
                        // plus an unsupported 9.0 picks 3.5, and equal versions keep the first
                        // seen.
                        foreach (SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo fi in dd.External.FunctionInfoList.FunctionInfo)
                        {
                            if (FunctionVersionManager.IsSupportedFunctionVersion(fi))
                            {
                                if (null == dfi)
                                {
                                    dfi = fi;
                                }
                                else
                                {
                                    if (fi.FunctionVersion.Major > dfi.FunctionVersion.Major)
                                    {
                                        dfi = fi;
                                    }
                                    else if (fi.FunctionVersion.Major == dfi.FunctionVersion.Major)
                                    {
                                        if (fi.FunctionVersion.Minor > dfi.FunctionVersion.Minor)
                                        {
                                            dfi = fi;
                                        }
                                    }
                                }
                            }
                        }

                        // With no supported entry, the default function version set above is
                        // returned unchanged.
                        if (null != dfi)
                        {
                            // Type becomes the ApplicationType string via ToString, and Special is
                            // reset to empty.
                            resultData.FunctionVersionSetting.FunctionVersion.ApplicationType = dfi.Type.ToString();
                            resultData.FunctionVersionSetting.FunctionVersion.Major = dfi.FunctionVersion.Major.ToString();
                            resultData.FunctionVersionSetting.FunctionVersion.Minor = dfi.FunctionVersion.Minor.ToString();
                            resultData.FunctionVersionSetting.FunctionVersion.Special = "";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(e);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
            }
            return resultData;
        }

        /// <summary>
        /// Set the DeviceCommunicationSetting parameter that is necessary by DeviceDiscription. 
		/// </summary>
		/// <param name="deviceCommunicationSetting"></param>
        private void SetDeviceDescriptionParameter(ref DeviceCommunicationSetting deviceCommunicationSetting)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // tmp caches the description result, so at most one lookup happens per call. With Port
            // 0 and OpenAPIVersion null, for example, one lookup supplies both.
            DeviceCommunicationSetting tmp = null;
            DeviceDescriptionSetting dds = new DeviceDescriptionSetting();
            // The IP comes from the AddressInfo property, which hands out a clone of the stored
            // address.
            dds.IPAddress = this.AddressInfo.IPAddress;
            dds.ProxySetting = new SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.ProxySetting();
            // The lookup goes without a proxy unless the send setting enables one and gives an
            // address.
            dds.ProxySetting.Enable = false;
            if ((null != deviceCommunicationSetting.SendSetting)
                && (null != deviceCommunicationSetting.SendSetting.ProxySetting)
                && (true == deviceCommunicationSetting.SendSetting.ProxySetting.Enable)
                && (null != deviceCommunicationSetting.SendSetting.ProxySetting.ProxyAddress))
            {
                dds.ProxySetting.Enable = true;
                dds.ProxySetting.ProxyAddress = deviceCommunicationSetting.SendSetting.ProxySetting.ProxyAddress;
                // Credentials are passed on only when both user name and password are non-empty;
                // otherwise the proxy is used without them.
                if ((null != deviceCommunicationSetting.SendSetting.ProxySetting.Credentials)
                    && (false == String.IsNullOrEmpty(deviceCommunicationSetting.SendSetting.ProxySetting.Credentials.UserName))
                    && (false == String.IsNullOrEmpty(deviceCommunicationSetting.SendSetting.ProxySetting.Credentials.Password)))
                {
                    dds.ProxySetting.Credentials = deviceCommunicationSetting.SendSetting.ProxySetting.Credentials;
                }
            }
            // In proxy mode (receive UseProxy or an enabled send proxy) with no MAC known, the
            // description is fetched even if no field is missing. That lookup is what fills
            // MacAddress, which StartReceiveEventControl requires when UseProxy is set.
            if (((null != deviceCommunicationSetting.ReceiveSetting) && (true == deviceCommunicationSetting.ReceiveSetting.UseProxy))
                || (true == dds.ProxySetting.Enable))
            {
                if (true == String.IsNullOrEmpty(this.m_Configuration.AddressInfo.MacAddress))
                {
                    tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                }
            }
            // A missing SendSetting is taken whole from the lookup result, defaults included.
            if (null == deviceCommunicationSetting.SendSetting)
            {
                if (null == tmp)
                {
                    tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                }
                deviceCommunicationSetting.SendSetting = tmp.SendSetting;
            }
            else
            {
                // Port 0 counts as unset and is replaced by the device's port, or by 50001 when
                // the device gives none.
                if (0 == deviceCommunicationSetting.SendSetting.Port)
                {
                    if (null == tmp)
                    {
                        tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                    }
                    deviceCommunicationSetting.SendSetting.Port = tmp.SendSetting.Port;
                }
                // Timeout 0 becomes 5000 directly, without a lookup.
                if (0 == deviceCommunicationSetting.SendSetting.Timeout)
                {
                    deviceCommunicationSetting.SendSetting.Timeout = 5000;
                }
                // Each null level of OpenAPIVersion is filled from the lookup: the whole object,
                // else ProtocolVersion, else Major and Minor one by one. ImplementVersion is not
                // filled when OpenAPIVersion already exists.
                if (null == deviceCommunicationSetting.SendSetting.OpenAPIVersion)
                {
                    if (null == tmp)
                    {
                        tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                    }
                    deviceCommunicationSetting.SendSetting.OpenAPIVersion = tmp.SendSetting.OpenAPIVersion;
                }
                else
                {
                    if (null == deviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion)
                    {
                        if (null == tmp)
                        {
                            tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                        }
                        deviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion = tmp.SendSetting.OpenAPIVersion.ProtocolVersion;
                    }
                    else
                    {
                        if (null == deviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major)
                        {
                            if (null == tmp)
                            {
                                tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                            }
                            deviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major = tmp.SendSetting.OpenAPIVersion.ProtocolVersion.Major;
                        }
                        if (null == deviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor)
                        {
                            if (null == tmp)
                            {
                                tmp = GetDeviceCommunicationSettingByDeviceDescription(dds); 
                            }
                            deviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = tmp.SendSetting.OpenAPIVersion.ProtocolVersion.Minor;
                        }
                    }
                }
            }

            // Function version follows the same pattern: the whole setting, else the whole
            // FunctionVersion, else each of ApplicationType, Major, Minor and Special that is
            // null. Example: Major "3" given and Minor null takes Minor from the device's best
            // entry, or "0".
            if (null == deviceCommunicationSetting.FunctionVersionSetting)
            {
                if (null == tmp)
                {
                    tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                }
                deviceCommunicationSetting.FunctionVersionSetting = tmp.FunctionVersionSetting;
            }
            else
            {
                if (null == deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion)
                {
                    if (null == tmp)
                    {
                        tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                    }
                    deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = tmp.FunctionVersionSetting.FunctionVersion;
                }
                else
                {
                    if (null == deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType)
                    {
                        if (null == tmp)
                        {
                            tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                        }
                        deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType = tmp.FunctionVersionSetting.FunctionVersion.ApplicationType;
                    }
                    if (null == deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major)
                    {
                        if (null == tmp)
                        {
                            tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                        }
                        deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major = tmp.FunctionVersionSetting.FunctionVersion.Major;
                    }
                    if (null == deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor)
                    {
                        if (null == tmp)
                        {
                            tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                        }
                        deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor = tmp.FunctionVersionSetting.FunctionVersion.Minor;
                    }
                    if (null == deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special)
                    {
                        if (null == tmp)
                        {
                            tmp = GetDeviceCommunicationSettingByDeviceDescription(dds);
                        }
                        deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special = tmp.FunctionVersionSetting.FunctionVersion.Special;
                    }
                }
            }
        }

        /// <summary> 
        /// Monitor event to MFP.
        /// </summary>
        /// <param name="isCreateCache">Create the cache in order to avoid attack.</param>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">Event listening has already been started.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">Must initialize device communication settings.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">DeviceCommunicationSetting.ReceiveSetting parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentOutOfRangeException">DeviceCommunicationSetting.ReceiveSetting.Port parameter is invalid value.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">DeviceCommunicationSetting.CertificateFilePath parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath parameter is not exist.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">ReceiveSetting.UseProxy parameter and MacAddress are both false.</exception>
        public void StartReceiveEventControl(bool isCreateCache)
        {
            SDKTrace.Trace("Call StartReceiveEventControl Method", this.m_MFPLogInfo);

            // A second start throws instead of attaching the handlers a second time.
            if (true == this.m_IsStartingReceiveEvent)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(ALREADY_LISTENING_START);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // Checks run in this order: already started, no receivers, no stored setting, no
            // ReceiveSetting, bad port, SSL certificate, proxy MAC. The first that fails throws
            // and nothing is started.
            if (0 == this.m_DevReqManagerCollection.Count)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            // Also null after a failed setup, because SetDeviceCommunicationSetting assigns the
            // configuration last.
            if (null == this.m_Configuration.DeviceCommunicationSetting)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            // ReceiveSetting is optional for setup but required for listening.
            if (null == this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(RECEIVE_SETTING_IS_NOT_SET);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            // The port must be within 0..65535 inclusive: 0 and 65535 pass, while 65536 or -1
            // throws ArgumentOutOfRange.
            if ((65535 < this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.Port) || (0 > this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.Port))
            {
                SDKLibraryArgumentOutOfRangeException sdkaoore = new SDKLibraryArgumentOutOfRangeException("DeviceCommunicationSetting.ReceiveSetting.Port", SET_RECEIVE_SETTING_PORT);
                SDKTrace.Fatal(sdkaoore.Message, this.m_MFPLogInfo);
                throw sdkaoore;
            }

            // With SSL the certificate path must be non-null and the file must exist at call time;
            // without SSL the path is not looked at.
            if (true == this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.Ssl)
            {
                if (null == this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath)
                {
                    SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException(DEVICE_COMMUNICATION_SETTING_CERTIFICATE_FILEPATH);
                    SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                    throw sdkanne;
                }
                if (false == System.IO.File.Exists(this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath))
                {
                    SDKLibraryFileNotFoundException sdkfnfe = new SDKLibraryFileNotFoundException(CERTIFICATE_FILE_PATH_NOT_FIND, this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath);
                    SDKTrace.Fatal(sdkfnfe.Message, this.m_MFPLogInfo);
                    throw sdkfnfe;
                }
            }

            // Proxy reception needs a MAC address. It normally comes from the device-description
            // lookup during setup, and an explicit MAC from the AddressInfo constructor also
            // satisfies it.
            if ((true == this.m_Configuration.DeviceCommunicationSetting.ReceiveSetting.UseProxy) && (true == String.IsNullOrEmpty(this.m_Configuration.AddressInfo.MacAddress)))
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("MAC Address is not set for the IP :" + this.m_Configuration.AddressInfo.IPAddress);
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            try
            {
                // The cache is created before the receivers start, and the same flag is passed on
                // to them.
                if (true == isCreateCache)
                {
                    DevReqManager.CreateCache();
                }

                // The receivers start first. The handlers of this class are then attached to the
                // collection, so every incoming request passes through the OnEvent methods below
                // before reaching the application.
                this.m_DevReqManagerCollection.StartReceiveEventControl(isCreateCache);

                this.m_DevReqManagerCollection.EventAuthenticate += new AuthenticateEventHandler(OnEventAuthenticate);
                this.m_DevReqManagerCollection.EventGetControlData += new GetControlDataEventHandler(OnEventGetControlData);
                this.m_DevReqManagerCollection.EventGetData += new GetDataEventHandler(OnEventGetData);
                this.m_DevReqManagerCollection.EventGetScreen += new GetScreenEventHandler(OnEventGetScreen);
                this.m_DevReqManagerCollection.EventConnect += new ConnectEventHandler(OnEventConnect);
                this.m_DevReqManagerCollection.EventDisconnect += new DisconnectEventHandler(OnEventDisconnect);
                this.m_DevReqManagerCollection.EventGetApplicationConfiguration += new GetApplicationConfigurationEventHandler(OnEventGetApplicationConfiguration);
                this.m_DevReqManagerCollection.EventJobStatus += new JobStatusEventHandler(OnEventJobStatus);
                this.m_DevReqManagerCollection.EventConfirmSetting += new ConfirmSettingEventHandler(OnEventConfirmSetting);
                this.m_DevReqManagerCollection.EventNotifyCloseScreen += new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
                this.m_DevReqManagerCollection.EventCloseScreen += new CloseScreenEventHandler(OnEventCloseScreen);
                this.m_DevReqManagerCollection.EventConfirmStartJob += new ConfirmStartJobEventHandler(OnEventConfirmStartJob);
                this.m_DevReqManagerCollection.EventNotifyScreenData += new NotifyScreenDataEventHandler(OnEventNotifyScreenData);
                // The flag is set only after every step succeeded; on an exception it stays false.
                this.m_IsStartingReceiveEvent = true;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary> 
		/// Event monitoring start.
		/// </summary>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">Event listening has already been started.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">Must initialize device communication settings.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">DeviceCommunicationSetting.ReceiveSetting parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentOutOfRangeException">DeviceCommunicationSetting.ReceiveSetting.Port parameter is invalid value.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">DeviceCommunicationSetting.CertificateFilePath parameter is null.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryFileNotFoundException">DeviceCommunicationSetting.ReceiveSetting.CertificateFilePath parameter is not exist.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">ReceiveSetting.UseProxy parameter and MacAddress are both false.</exception>
        public void StartReceiveEventControl()
        {
            // Convenience overload that starts without the cache.
            StartReceiveEventControl(false);
        }

        /// <summary>
        /// End monitoring of the event.
        /// </summary>
        public void StopReceiveEventControl()
        {
            SDKTrace.Trace("Call StopReceiveEventControl Method", this.m_MFPLogInfo);

            // Both early returns make stop a no-op when nothing runs, and
            // ClearDeviceCommunicationSetting relies on this.
            if(false == this.m_IsStartingReceiveEvent)
            {
                return;
            }

            if (0 == this.m_DevReqManagerCollection.Count)
            {
                return;
            }

            try
            {
                this.m_DevReqManagerCollection.StopReceiveEventControl();
                this.m_DevReqManagerCollection.StopReceiveEventControl();
                // Handlers are detached with new delegates over the same method and target.
                // Delegate equality makes these match and remove the ones attached in
                // StartReceiveEventControl.
                this.m_DevReqManagerCollection.EventAuthenticate -= new AuthenticateEventHandler(OnEventAuthenticate);
                this.m_DevReqManagerCollection.EventGetControlData -= new GetControlDataEventHandler(OnEventGetControlData);
                this.m_DevReqManagerCollection.EventGetData -= new GetDataEventHandler(OnEventGetData);
                this.m_DevReqManagerCollection.EventGetScreen -= new GetScreenEventHandler(OnEventGetScreen);
                this.m_DevReqManagerCollection.EventConnect -= new ConnectEventHandler(OnEventConnect);
                this.m_DevReqManagerCollection.EventDisconnect -= new DisconnectEventHandler(OnEventDisconnect);
                this.m_DevReqManagerCollection.EventGetApplicationConfiguration -= new GetApplicationConfigurationEventHandler(OnEventGetApplicationConfiguration);
                this.m_DevReqManagerCollection.EventJobStatus -= new JobStatusEventHandler(OnEventJobStatus);
                this.m_DevReqManagerCollection.EventConfirmSetting -= new ConfirmSettingEventHandler(OnEventConfirmSetting);
                this.m_DevReqManagerCollection.EventNotifyCloseScreen -= new NotifyCloseScreenEventHandler(OnEventNotifyCloseScreen);
                this.m_DevReqManagerCollection.EventCloseScreen -= new CloseScreenEventHandler(OnEventCloseScreen);
                this.m_DevReqManagerCollection.EventConfirmStartJob -= new ConfirmStartJobEventHandler(OnEventConfirmStartJob);
                this.m_DevReqManagerCollection.EventNotifyScreenData -= new NotifyScreenDataEventHandler(OnEventNotifyScreenData);
                // Cleared only after detaching succeeded, so after an exception the instance still
                // reports listening.
                this.m_IsStartingReceiveEvent = false;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Versions of the function is supported?
		/// </summary>
		/// <param name="version">Function version</param>
		/// <returns>true: This function version is supported. false: This function version is not supported.</returns>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">version Parameter is null.</exception>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">version.ApplicationType Parameter is null.</exception>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">version.Major Parameter is null.</exception>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">version.Minor Parameter is null.</exception>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">version.Special Parameter is null.</exception>
        public bool IsSupportedFunctionVersion(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion version)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // Every field must be non-null, Special included, although the trace message below
            // leaves Special out.
            if (null == version)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("version");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            if (null == version.ApplicationType)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("version.ApplicationType");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            if (null == version.Major)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("version.Major");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            if (null == version.Minor)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("version.Minor");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            if (null == version.Special)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("version.Special");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            // Example trace for ApplicationType X, Major 3, Minor 5: "The Specified Function
            // Version is X-3.5."
            string strMessage = string.Format("The Specified Function Version is {0}-{1}.{2}.", version.ApplicationType, version.Major, version.Minor);
            SDKTrace.Trace(strMessage, this.m_MFPLogInfo);

            try
            {
                // The decision is delegated to the static FunctionVersionManager check. This
                // method only validates, logs and wraps errors, and it needs no prior
                // initialisation.
                if (FunctionVersionManager.IsSupportedFunctionVersion(version))
                {
                    SDKTrace.Trace(SPECIFIED_VERSION_IS_SUPPORTED, this.m_MFPLogInfo);
                    return true;
                }
                else
                {
                    SDKTrace.Trace(SPECIFIED_VERSION_IS_NOT_SUPPORTED, this.m_MFPLogInfo);
                    return false;
                }
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Versions of the function is supported?
		/// </summary>
		/// <param name="info">Function information from the device</param>
		/// <returns>true: This function version is supported. false: This function version is not supported.</returns>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">info Parameter is null.</exception>
		/// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">info.FunctionVersion Parameter is null.</exception>
        public bool IsSupportedFunctionVersion(DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo info)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (null == info)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("info");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            // Only info and its FunctionVersion are checked. Type is formatted as it stands.
            if (null == info.FunctionVersion)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("info.FunctionVersion");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            string strMessage = string.Format("The Specified Function Version is {0}-{1}.{2}.", info.Type, info.FunctionVersion.Major, info.FunctionVersion.Minor);
            SDKTrace.Trace(strMessage, this.m_MFPLogInfo);

            try
            {
                // Same static check that GetDeviceCommunicationSettingByDeviceDescription uses to
                // choose among the device's function entries.
                if (FunctionVersionManager.IsSupportedFunctionVersion(info))
                {
                    SDKTrace.Trace(SPECIFIED_VERSION_IS_SUPPORTED, this.m_MFPLogInfo);
                    return true;
                }
                else
                {
                    SDKTrace.Trace(SPECIFIED_VERSION_IS_NOT_SUPPORTED, this.m_MFPLogInfo);
                    return false;
                }
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Get MFP information from the device.
		/// </summary>
		/// <returns>The information of Application.</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">When ANY_DEVICE is specified, this method cannot be used.</exception>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo GetDeviceInfo()
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // The any-device check comes before the initialisation check, so in that mode the
            // ANY_DEVICE error is raised even when nothing was set up.
            if (this.AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == this.m_SequenceManager)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            try
            {
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS.DeviceInfo deviceInfo = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS.DeviceInfo();
                // The sequence fills deviceInfo through ref and returns the status.
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo statusInfo = this.m_SequenceManager.GetDeviceInfo(ref deviceInfo);

                SDKTrace.Trace(statusInfo.XmlSerialize(), this.m_MFPLogInfo);
                // Only a TotalStatus of "1" updates the cached DeviceInfo. Otherwise the previous
                // cached value stays, and the status is still returned.
                if (statusInfo.TotalStatus == "1")
                {
                    SDKTrace.Trace(deviceInfo.XmlSerialize(), this.m_MFPLogInfo);
                    // The cached clone is what the DeviceInfo property serves until the next call
                    // that gets "1".
                    this.m_Configuration.DeviceInfo = deviceInfo.Clone();
                }

                return statusInfo;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Verify a function of the application.
		/// </summary>
		/// <param name="inputData">Request parameters</param>
		/// <param name="outputData">Response parameter</param>
		/// <returns>Status information</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">When ANY_DEVICE is specified, this method cannot be used.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">inputData Parameter is null.</exception>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo Confirm(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS.ReqConfirm inputData, ref DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS.ResConfirm outputData)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // Same guard order as GetDeviceInfo: any-device mode, then initialisation, then the
            // input.
            if (this.AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == this.m_SequenceManager)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            // outputData is not checked; only the request must be non-null.
            if (null == inputData)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // outputData is passed through by ref, so the caller's variable receives whatever
                // the sequence assigns. OnEventSessionConfirm also depends on this call.
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo statusInfo = this.m_SequenceManager.Confirm(inputData, ref outputData);

                SDKTrace.Trace(statusInfo.XmlSerialize(), this.m_MFPLogInfo);
                // The response is logged only when TotalStatus is "1"; the status goes back to the
                // caller either way.
                if (statusInfo.TotalStatus == "1")
                {
                    SDKTrace.Trace(outputData.XmlSerialize(), this.m_MFPLogInfo);
                }

                return statusInfo;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Change the screen of the application.
		/// </summary>
		/// <param name="inputData">Request parameters</param>
		/// <returns>Status information.</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">When ANY_DEVICE is specified, this method cannot be used.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">inputData Parameter is null.</exception>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo ChangeScreen(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS.ReqChangeScreen inputData)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (this.AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == this.m_SequenceManager)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == inputData)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // The status is not interpreted here. Whatever the sequence returns goes back to
                // the caller, and only exceptions are converted.
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo statusInfo = this.m_SequenceManager.ChangeScreen(inputData);

                SDKTrace.Trace(statusInfo.XmlSerialize(), this.m_MFPLogInfo);
                return statusInfo;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Instructions to terminate the application.
		/// </summary>
		/// <param name="inputData">Request parameters</param>
		/// <returns>Status information</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">When ANY_DEVICE is specified, this method cannot be used.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">inputData Parameter is null.</exception>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo CloseApplication(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseApplicationNS.ReqCloseApplication inputData)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (this.AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == this.m_SequenceManager)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == inputData)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Forwards as ChangeScreen does; the status is logged and returned unchanged.
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo statusInfo = this.m_SequenceManager.CloseApplication(inputData);

                SDKTrace.Trace(statusInfo.XmlSerialize(), this.m_MFPLogInfo);
                return statusInfo;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Set the job reception status to the application.
		/// </summary>
		/// <param name="inputData">Request parameters</param>
		/// <returns>Status information</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">When ANY_DEVICE is specified, this method cannot be used.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">inputData Parameter is null.</exception>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo SetJobReceiptState(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqSetJobReceiptStateNS.ReqSetJobReceiptState inputData)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (this.AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == this.m_SequenceManager)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == inputData)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Forwards as ChangeScreen does; the status is logged and returned unchanged.
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo statusInfo = this.m_SequenceManager.SetJobReceiptState(inputData);

                SDKTrace.Trace(statusInfo.XmlSerialize(), this.m_MFPLogInfo);
                return statusInfo;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Instruct to start the job.
		/// </summary>
		/// <param name="inputData">Request parameters</param>
		/// <returns>Status information</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">InitDeviceCommunicationSetting method is not called. Call InitDeviceCommunicationSetting method before this method call.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryInvalidOperationException">When ANY_DEVICE is specified, this method cannot be used.</exception>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">inputData Parameter is null.</exception>
        public DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo StartJob(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.ReqStartJob inputData)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            if (this.AddressInfo.IPAddress.Equals("_@_ANY_DEVICE_@_"))
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(CANNOT_BE_USE_METHOD_WHEN_ANY_DEVICE);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == this.m_SequenceManager)
            {
                SDKLibraryInvalidOperationException sdkioe = new SDKLibraryInvalidOperationException(INIT_DEVICE_COMMUNICATION_SETTING_NOT_CALL);
                SDKTrace.Fatal(sdkioe.Message, this.m_MFPLogInfo);
                throw sdkioe;
            }

            if (null == inputData)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("inputData");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }

            SDKTrace.Trace(inputData.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Forwards as ChangeScreen does; the status is logged and returned unchanged.
                DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS.StatusInfo statusInfo = this.m_SequenceManager.StartJob(inputData);

                SDKTrace.Trace(statusInfo.XmlSerialize(), this.m_MFPLogInfo);
                return statusInfo;
            }
            catch (Exception ex)
            {
                SDKLibraryException sdke = SDKLibraryExceptionHelper.GetSDKLibraryException(ex);
                SDKTrace.Fatal(sdke.Message, this.m_MFPLogInfo);
                throw sdke;
            }
        }

        /// <summary>
        /// Get up to the session storage information.
		/// </summary>
		/// <param name="sessionID">Session ID</param>
		/// <returns>the session storage informature.</returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">sessionID Parameter is null.</exception>
        public Hashtable GetSessionData(string sessionID)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // This check comes before the sessionID check, so a null ID returns null rather than
            // throwing while no session manager exists.
            if (null == this.m_SessionManager)
            {
                return null;
            }
            if (null == sessionID)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("sessionID");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }
            // The table comes straight from the session manager.
            return this.m_SessionManager.GetSessionInfoData(sessionID);
        }

        /// <summary>
        /// Change the session storage information.
		/// </summary>
		/// <param name="sessionID">Session ID</param>
		/// <param name="sessionData">Session information</param>
        /// <returns>
        /// true：It did the change.
        /// false:It did not change.
        /// </returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">sessionID Parameter is null.</exception>
        public bool ChangeSessionData(string sessionID, Hashtable sessionData)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // As in GetSessionData, a missing session manager wins over a null ID and yields
            // false.
            if (null == this.m_SessionManager)
            {
                return false;
            }
            if (null == sessionID)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("sessionID");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }
            // The result is the manager's own answer about whether the change was made;
            // sessionData is not checked here.
            return this.m_SessionManager.ChangeSessionInfoData(sessionID, sessionData);
        }

        /// <summary>
        /// To check whether or not the session is,
		/// </summary>
		/// <param name="sessionID">Session ID</param>
		/// <returns>
        /// true：There is a session.
        /// false：It is no session.
        /// </returns>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">sessionID Parameter is null.</exception>
        public bool IsAlive(string sessionID)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // Before setup or after a clear, every session counts as not alive.
            if (null == this.m_SessionManager)
            {
                return false;
            }
            if (null == sessionID)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("sessionID");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }
            // Reports existence only. The request handlers call Touch separately after this same
            // check.
            return this.m_SessionManager.Exists(sessionID);
        }

        /// <summary>
        /// Delete the session.
		/// </summary>
		/// <param name="sessionID">Session ID</param>
        /// <exception cref="DRADEVIO.OpenAPISDK.CommonLibrary.SDKLibraryArgumentNullException">sessionID Parameter is null.</exception>
        public void DeleteSession(string sessionID)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            // With no session manager there is nothing to delete, and the call returns silently.
            if (null == this.m_SessionManager)
            {
                return;
            }
            if (null == sessionID)
            {
                SDKLibraryArgumentNullException sdkanne = new SDKLibraryArgumentNullException("sessionID");
                SDKTrace.Fatal(sdkanne.Message, this.m_MFPLogInfo);
                throw sdkanne;
            }
            // Removes the session without raising the Disconnect event.
            this.m_SessionManager.Remove(sessionID);
        }

        /// <summary>
        /// Confirm process a session that has been established.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event parameters.</param>
        private bool OnEventSessionConfirm(object sender, SessionConrirmEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);

            bool isAlive = false;

            // Builds a Confirm request for the session being checked, with Item set to "2".
            ReqConfirm reqConfirm = new ReqConfirm();
            ResConfirm resConfirm = new ResConfirm();
            reqConfirm.Session = new IF.Common.SessionNS.Session();
            reqConfirm.Session.ID = e.SessionID;
            reqConfirm.Item = "2";
            try
            {
                // Goes through the public Confirm. An SDKLibraryException from it counts as not
                // alive, and any other exception type propagates to the session manager.
                StatusInfo statusInfo = this.Confirm(reqConfirm, ref resConfirm);
                if (statusInfo.TotalStatus == "1")
                {
                    isAlive = true;
                }
                else
                {
                    isAlive = false;
                }
            }
            catch (SDKLibraryException)
            {
                isAlive = false;
            }

            //CONFIRMでアプリケーションのセッションを確認し、応答がなかったり、使われていないと応答されたら、強制的に切断する
            if (false == isAlive)
            {
                // When the session is not alive, the application's Disconnect handler is called
                // directly with a report carrying the session ID. This bypasses OnEventDisconnect,
                // so the session is not removed here, and the return value tells the session
                // manager the outcome.
                if (null != this.delegateEventDisconnect)
                {
                    DisconnectEventArgs evArgs = new DisconnectEventArgs();

                    evArgs.Report = new IF.RptDisconnectNS.RptDisconnect();
                    evArgs.Report.Session = new IF.Common.SessionNS.Session();
                    evArgs.Report.Session.ID = e.SessionID;
                    this.delegateEventDisconnect(this, evArgs);
                }
            }

            return isAlive;
        }

        /// <summary>
        /// Processing of the GetData event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventGetData(object sender, GetDataEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // For GetData the session is optional: only a non-empty ID must be known to the
                // session manager, and a known one is touched before forwarding. A request without
                // Session skips the check.
                if ((e.Request.Session != null) && (e.Request.Session.ID != string.Empty))
                {
                    if (this.m_SessionManager.Exists(e.Request.Session.ID))
                    {
                        this.m_SessionManager.Touch(e.Request.Session.ID);
                    }
                    else
                    {
                        // An unknown session is answered with a Nack without calling the
                        // application.
                        e.Response = new ResGetData();
                        e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: GetData Event");
                        SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                        return;
                    }
                }

                // A missing subscriber also yields a Nack, so the device always gets some Response
                // from this handler.
                if (null == this.delegateEventGetData)
                {
                    e.Response = new ResGetData();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetData Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // The application is expected to set e.Response. The same args object carries it
                // back to the receiver.
                this.delegateEventGetData(this, e);

                // A handler that leaves Response null is treated as an application error and
                // answered with a Nack.
                if (null == e.Response)
                {
                    e.Response = new ResGetData();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetData Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the application or from the session checks, becomes an
                // "Internal exception" Nack instead of propagating to the receiver.
                e.Response = new ResGetData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetData Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                // Logs the final response on every path, including the early returns.
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the Authenticate event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Unlike GetData, a session is mandatory. A request without Session throws here
                // and is answered from the catch block with the internal-exception Nack.
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResAuthenticate();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: Authenticate Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                // The handler check follows the session check, so an unknown session is reported
                // as such even when nobody subscribed.
                if (null == this.delegateEventAuthenticate)
                {
                    e.Response = new ResAuthenticate();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: Authenticate Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // Subscribers run synchronously in the receiving call; the response is ready when
                // this returns.
                this.delegateEventAuthenticate(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResAuthenticate();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: Authenticate Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResAuthenticate();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Authenticate Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the GetScreen event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Same optional-session rule as GetData.
                if ((e.Request.Session != null) && (e.Request.Session.ID != string.Empty))
                {
                    if (this.m_SessionManager.Exists(e.Request.Session.ID))
                    {
                        this.m_SessionManager.Touch(e.Request.Session.ID);
                    }
                    else
                    {
                        e.Response = new ResGetScreen();
                        e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: GetScreen Event");
                        SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                        return;
                    }
                }

                if (null == this.delegateEventGetScreen)
                {
                    e.Response = new ResGetScreen();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetScreen Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // As with GetData, the application fills e.Response and a null result becomes a
                // Nack.
                this.delegateEventGetScreen(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResGetScreen();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetScreen Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResGetScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetScreen Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the GetControlData event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventGetControlData(object sender, GetControlDataEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Mandatory session, as for Authenticate.
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResGetControlData();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: GetControlData Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                if (null == this.delegateEventGetControlData)
                {
                    e.Response = new ResGetControlData();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetControlData Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // The device's request is forwarded unchanged once the session is touched.
                this.delegateEventGetControlData(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResGetControlData();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetControlData Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResGetControlData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetControlData Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the Connect event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventConnect(object sender, ConnectEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // The handler check comes first, so with no subscriber no session ID is created.
                if (null == this.delegateEventConnect)
                {
                    e.Response = new ResConnect();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: Connect Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // Stays empty unless an ID is generated below or taken from the application's
                // response.
                string newSessionID = "";

                // With AutoNumberSetting true, or with no SessionSetting at all, a newly generated
                // ID replaces any Session in the request. With AutoNumberSetting false the request
                // stays as received, and the application must supply the ID in its response.
                if (null != this.m_Configuration.DeviceCommunicationSetting.SessionSetting)
                {
                    if (this.m_Configuration.DeviceCommunicationSetting.SessionSetting.AutoNumberSetting == true)
                    {
                        e.Request.Session = new IF.Common.SessionNS.Session();
                        newSessionID = this.m_SessionManager.CreateSessionID();
                        e.Request.Session.ID = newSessionID;
                    }
                }
                else
                {
                    e.Request.Session = new IF.Common.SessionNS.Session();
                    newSessionID = this.m_SessionManager.CreateSessionID();
                    e.Request.Session.ID = newSessionID;
                }

                // The request is traced again after any generated ID was set, so the log shows the
                // ID the application received.
                SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

                this.delegateEventConnect(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResConnect();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: Connect Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);

                // Only a ResultInfo of "1" registers a session. Any other result goes back to the
                // device unchanged, with no session created.
                if (e.Response.Result != null && e.Response.Result.ResultInfo == "1")
                {
                    if (null != this.m_Configuration.DeviceCommunicationSetting.SessionSetting)
                    {
                        if (this.m_Configuration.DeviceCommunicationSetting.SessionSetting.AutoNumberSetting == true)
                        {
                            // In auto-number mode the response's Session is overwritten with the
                            // generated ID, whatever the application put there.
                            e.Response.Session = new IF.Common.SessionNS.Session();
                            e.Response.Session.ID = newSessionID;
                        }
                        else
                        {
                            // Without auto-numbering the application's ID is used. A missing
                            // Session replaces the whole response with a Nack, so the device sees
                            // a failure even though the application accepted.
                            if (null != e.Response.Session)
                            {
                                newSessionID = e.Response.Session.ID;
                            }
                            else
                            {
                                e.Response = new ResConnect();
                                e.Response.Result = GetNackResultByApplicationError("There was no Session ID from the application\\: Connect Event");
                                SDKTrace.Fatal("There was no Session ID from the application\\: ", this.m_MFPLogInfo);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // No SessionSetting behaves like auto-numbering: the generated ID is put
                        // into the response.
                        e.Response.Session = new IF.Common.SessionNS.Session();
                        e.Response.Session.ID = newSessionID;
                    }
                    // Registers the session under the chosen ID with the application registration
                    // number and SessionInfoData. Example: with auto-numbering on and ResultInfo
                    // "1", the response carries the generated ID, which later requests must
                    // present to pass their session checks.
                    this.m_SessionManager.Add(newSessionID, e.Request.ApplicationRegistration.No, e.Response.SessionInfoData);
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResConnect();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:Connect Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the Disconnect event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventDisconnect(object sender, DisconnectEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), this.m_MFPLogInfo);

            // Reports get no response. The outcome is only logged through eventMessage in the
            // finally block.
            string eventMessage = null;

            try
            {
                // With no subscriber the session also stays in the manager, since removal happens
                // only after the handler ran.
                if (null == this.delegateEventDisconnect)
                {
                    eventMessage = "The event handler is not registered\\: ";
                    return;
                }

                SDKTrace.Trace(e.Report.XmlSerialize(), this.m_MFPLogInfo);
                // The application sees the report before the session is removed, so GetSessionData
                // still works inside its handler.
                this.delegateEventDisconnect(this, e);

                // Removal needs a live manager and a known ID. A report without Session throws
                // here and is handled by the catch.
                if (this.m_SessionManager != null && e.Report.Session.ID != null && this.m_SessionManager.Exists(e.Report.Session.ID))
                {
                    this.m_SessionManager.Remove(e.Report.Session.ID);
                }

                eventMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. Their message, source and throwing method are
                // formatted into the log line.
                string strMessage = "Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}";
                eventMessage = string.Format(strMessage, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(eventMessage, this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the GetApplicationConfiguration event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventGetApplicationConfiguration(object sender, GetApplicationConfigurationEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Mandatory session, as for Authenticate.
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResGetApplicationConfiguration();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: GetApplicationConfiguration Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                if (null == this.delegateEventGetApplicationConfiguration)
                {
                    e.Response = new ResGetApplicationConfiguration();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: GetApplicationConfiguration Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // The configuration response is produced entirely by the application.
                this.delegateEventGetApplicationConfiguration(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResGetApplicationConfiguration();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: GetApplicationConfiguration Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResGetApplicationConfiguration();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:GetApplicationConfiguration Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the JobStatus event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventJobStatus(object sender, JobStatusEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), this.m_MFPLogInfo);

            string eventMessage = null;

            try
            {
                // A report like Disconnect: with no subscriber only a message is logged and
                // nothing is sent back.
                if (null == this.delegateEventJobStatus)
                {
                    eventMessage = "The event handler is not registered\\: ";
                    return;
                }

                // No session check is made for job status reports.
                this.delegateEventJobStatus(this, e);

                eventMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                string strMessage = "Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}";
                eventMessage = string.Format(strMessage, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(eventMessage, this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the ConfirmSetting event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventConfirmSetting(object sender, ConfirmSettingEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Mandatory session, as for Authenticate.
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResConfirmSetting();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: ConfirmSetting Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                if (null == this.delegateEventConfirmSetting)
                {
                    e.Response = new ResConfirmSetting();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: ConfirmSetting Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // A null Response after this call is answered with a Nack.
                this.delegateEventConfirmSetting(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResConfirmSetting();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: ConfirmSetting Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResConfirmSetting();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmSetting Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the CloseScreen event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventCloseScreen(object sender, CloseScreenEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Mandatory session, as for Authenticate.
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResCloseScreen();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: CloseScreen Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                if (null == this.delegateEventCloseScreen)
                {
                    e.Response = new ResCloseScreen();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: CloseScreen Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // A null Response after this call is answered with a Nack.
                this.delegateEventCloseScreen(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResCloseScreen();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: CloseScreen Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResCloseScreen();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:CloseScreen Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the ConfirmStartJob event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventConfirmStartJob(object sender, ConfirmStartJobEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                // Mandatory session, as for Authenticate.
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResConfirmStartJob();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: ConfirmStartJob Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                if (null == this.delegateEventConfirmStartJob)
                {
                    e.Response = new ResConfirmStartJob();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: ConfirmStartJob Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // A null Response after this call is answered with a Nack.
                this.delegateEventConfirmStartJob(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResConfirmStartJob();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: ConfirmStartJob Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResConfirmStartJob();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:ConfirmStartJob Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the NotifyCloseScreen event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        protected void OnEventNotifyCloseScreen(object sender, NotifyCloseScreenEventArgs e)
        {
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Report.XmlSerialize(), this.m_MFPLogInfo);

            string eventMessage = null;

            try
            {
                // A report: no session check and no response, and the outcome is only logged.
                if (null == this.delegateEventNotifyCloseScreen)
                {
                    eventMessage = "The event handler is not registered\\: ";
                    return;
                }

                this.delegateEventNotifyCloseScreen(this, e);

                eventMessage = ACCEPT_REPORT_NORMALLY;
            }
            catch (Exception ex)
            {
                string strMessage = "Application exception occurred:\\Message: {0}\\Source : {1}\\Type   : {2}\\Name   : {3}";
                eventMessage = string.Format(strMessage, ex.Message, ex.Source, ex.TargetSite.DeclaringType.FullName, ex.TargetSite.Name);
            }
            finally
            {
                SDKTrace.Trace(eventMessage, this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Processing of the NotifyScreenData event.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event parameters</param>
        internal void OnEventNotifyScreenData(object sender, NotifyScreenDataEventArgs e)
        {
            // Internal rather than protected like the other handlers, but it follows the same
            // mandatory-session request pattern.
            SDKTrace.Trace("Call " + System.Reflection.MethodBase.GetCurrentMethod().Name + " Method", this.m_MFPLogInfo);
            SDKTrace.Trace(e.Request.XmlSerialize(), this.m_MFPLogInfo);

            try
            {
                if (this.m_SessionManager.Exists(e.Request.Session.ID))
                {
                    this.m_SessionManager.Touch(e.Request.Session.ID);
                }
                else
                {
                    e.Response = new ResNotifyScreenData();
                    e.Response.Result = GetNackResultByApplicationError("A session is not established to the application\\: NotifyScreenData Event");
                    SDKTrace.Fatal("A session is not established to the application\\: ", this.m_MFPLogInfo);
                    return;
                }

                if (null == this.delegateEventNotifyScreenData)
                {
                    e.Response = new ResNotifyScreenData();
                    e.Response.Result = GetNackResultByApplicationError("The event handler is not registered\\: NotifyScreenData Event");
                    SDKTrace.Fatal("The event handler is not registered\\: ", this.m_MFPLogInfo);
                    return;
                }

                // A null Response after this call is answered with a Nack.
                this.delegateEventNotifyScreenData(this, e);

                if (null == e.Response)
                {
                    e.Response = new ResNotifyScreenData();
                    e.Response.Result = GetNackResultByApplicationError("There was no response data from the application\\: NotifyScreenData Event");
                    SDKTrace.Fatal("There was no response data from the application\\: ", this.m_MFPLogInfo);
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Response = new ResNotifyScreenData();
                e.Response.Result = GetNackResultByApplicationError("Internal exception.\\:NotifyScreenData Event");
                SDKTrace.Fatal(ex.Message, this.m_MFPLogInfo);
            }
            finally
            {
                SDKTrace.Trace(e.Response.XmlSerialize(), this.m_MFPLogInfo);
            }
        }

        /// <summary>
        /// Generated Nack Result.
		/// </summary>
		/// <param name="description">Description.</param>
		/// <returns>Nack.</returns>
        private IF.Common.ResultNS.Result GetNackResultByApplicationError(string description)
        {
            IF.Common.ResultNS.Result result = new IF.Common.ResultNS.Result();

            // ResultInfo "2" with error code "1" is the only Nack this class builds. Every failure
            // path in the request handlers uses it.
            result.ResultInfo = "2";

            result.ErrorInfo = new IF.Common.ResultNS.ErrorInfo();
            result.ErrorInfo.Code = "1";
            // A fixed prefix is followed by the caller's detail text, so each Nack names the event
            // and the reason it failed.
            result.ErrorInfo.Description = "Application Error\\\\Please try again later,\\or contact a system administrator.\\\\[Detail]\\" + description;

            return result;
        }

        /// <summary>
        /// AddressInfo parameters.
        /// </summary>
        public AddressInfo AddressInfo
        {
            get
            {
                // Hands out Clone() of the stored address rather than the object itself. Both
                // public constructors set it, so it is null only if a constructor threw.
                if (null != this.m_Configuration.AddressInfo)
                {
                    return this.m_Configuration.AddressInfo.Clone();
                }

                return null;
            }
        }

        /// <summary>
        /// Common Library parameters.
        /// </summary>
        public CommonLibrarySetting CommonLibrarySetting
        {
            get
            {
                // Null until InitCommonLibrarySetting succeeds; a clear does not reset it.
                if (null != this.m_Configuration.CommonLibrarySetting)
                {
                    return this.m_Configuration.CommonLibrarySetting.Clone();
                }

                return null;
            }
        }

        /// <summary>
        /// Device communication parameters.
        /// </summary>
        public DeviceCommunicationSetting DeviceCommunicationSetting
        {
            get
            {
                // Null before a successful setup and after any clear. It reflects the defaults
                // filled in from the device description, not the caller's original object.
                if (null != this.m_Configuration.DeviceCommunicationSetting)
                {
                    return this.m_Configuration.DeviceCommunicationSetting.Clone();
                }

                return null;
            }
        }

        /// <summary>
        /// Device information.
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get
            {
                // Null until GetDeviceInfo gets a TotalStatus of "1". A clear does not reset it.
                if (null != this.m_Configuration.DeviceInfo)
                {
                    return this.m_Configuration.DeviceInfo.Clone();
                }

                return null;
            }
        }

        /// <summary>
        /// Event monitoring status.
        /// </summary>
        public bool IsStartingReceiveEvent
        {
            get
            {
                // Mirrors m_IsStartingReceiveEvent.
                return this.m_IsStartingReceiveEvent;
            }
        }

        /// <summary>
        /// Function version of reception.
        /// </summary>
        public ReceiveFunctionVersionList ReceiveFunctionVersionList
        {
            get
            {
                // Null until a setup succeeds. In all-versions mode it lists the thirteen versions
                // in registration order.
                if (null != this.m_Configuration.ReceiveFunctionVersionList)
                {
                    return this.m_Configuration.ReceiveFunctionVersionList.Clone();
                }

                return null;
            }
        }

        /// <summary>
        /// Releases the resources used by this instance.
		/// </summary>
        public void Dispose()
        {
            // Only device communication is torn down. Nothing marks the instance as disposed, so a
            // later InitDeviceCommunicationSetting builds a new setup on it.
            ClearDeviceCommunicationSetting();
        }
    }
}
