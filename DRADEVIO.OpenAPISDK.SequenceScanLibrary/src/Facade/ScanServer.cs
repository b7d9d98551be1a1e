/*
 * Relays scan events raised by the device, which arrive through the control manager inherited from
 * ScanServerBase, to application events, and returns the application's answer to the device. Each
 * relay follows one path. With no handler subscribed, the device gets a NACK result built from an
 * application-error message. Otherwise the request is wrapped in event arguments holding the
 * sender address, device ID, function version and the application settings looked up by session
 * ID. The handler runs synchronously, and its Response is converted back to the device response
 * type. Screen and data requests are first split by type codes, and some are left to base-class
 * handling.
 */
using System;
using System.ComponentModel;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.Util;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResNotifyScreenDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.EventRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.EventResponses;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppResponses;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
    /// <summary>
    /// スキャンサーバーを表します。
    /// </summary>
    public class ScanServer : ScanServerBase
    {
        // Delegate field definition
        // SubSystemMain
        private ImageTransferSettingRequestEventHandler ImageTransferSettingRequestDelegate = null;

        // Application Authentication
        private ApplicationAuthenticateWithScreenEventHandler ApplicationAuthenticateWithScreenDelegate = null;

        // Message Scan のデリゲートフィールド定義
        private InitialPanelScreenRequestEventHandler InitialPanelScreenRequestDelegate = null;
        /// <summary>
        /// Backing delegates for the custom event accessors below. Each stays null until a handler
        /// is added, and the dispatch methods test for null to decide on a NACK reply.
        /// </summary>
        private PanelScreenRequestEventHandler PanelScreenRequestDelegate = null;
        private CategoryScreenItemsRequestEventHandler CategoryScreenItemsRequestDelegate = null;
        private JobTicketScreenItemsRequestEventHandler JobTicketScreenItemsRequestDelegate = null;
        private MessageScreenItemsRequestEventHandler MessageScreenItemsRequestDelegate = null;
        private AuthenticationScreenItemsRequestEventHandler AuthenticationScreenItemsRequestDelegate = null;
        private CustomSettingScreenItemsRequestEventHandler CustomSettingScreenItemsRequestDelegate = null;
        private SelectionListItemsRequestEventHandler SelectionListItemsRequestDelegate = null;
        private SearchSelectionListItemsRequestEventHandler SearchSelectionListItemsRequestDelegate = null;

        /// <summary>
        /// Validation handlers for panel screen data notifications, for control values sent with a
        /// data request, and for custom setting confirmations.
        /// </summary>
        private PanelScreenValidateEventHandler PanelScreenValidateDelegate = null;
        private InputControlValidateEventHandler InputControlValidateDelegate = null;
        private CustomSettingValidateEventArgsEventHandler CustomSettingValidateDelegate = null;
     
        /// <summary>
        /// Passed to the base constructor, which fixes this server's application type as SCAN.
        /// </summary>
        private static readonly ApplicationType s_ApplicationType = ApplicationType.SCAN;

        // SubSystemMain
        public event ImageTransferSettingRequestEventHandler ImageTransferSettingRequest
        {
            // Synchronized makes each add and remove lock on this instance, so concurrent
            // subscribers cannot lose each other's += or -= on the shared delegate field; every
            // event below uses the same pattern.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { ImageTransferSettingRequestDelegate += value; }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { ImageTransferSettingRequestDelegate -= value; }
        }

        // Application Authentication
        public event ApplicationAuthenticateWithScreenEventHandler ApplicationAuthenticateWithScreen
        {
            // Raised only for authentication requests that carry a CustomAuthValue; ordinary
            // authentication stays with the base class.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { ApplicationAuthenticateWithScreenDelegate += value; }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { ApplicationAuthenticateWithScreenDelegate -= value; }
        }
        
        // Message Scan の event フィールド定義
        public event InitialPanelScreenRequestEventHandler InitialPanelScreenRequest
        {
            // Raised for screen requests with event type "1" or "2"; type "0" goes to
            // PanelScreenRequest instead.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { InitialPanelScreenRequestDelegate += value; }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { InitialPanelScreenRequestDelegate -= value; }
        }

       	/// <summary>
       	/// Raised for screen requests with event type "0".
       	/// </summary>
       	public event PanelScreenRequestEventHandler PanelScreenRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { PanelScreenRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { PanelScreenRequestDelegate -= value; }
        }
        /// <summary>
        /// Raised for data requests without control values whose screen type is "4".
        /// </summary>
        public event CategoryScreenItemsRequestEventHandler CategoryScreenItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { CategoryScreenItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { CategoryScreenItemsRequestDelegate -= value; }
        }
    
        /// <summary>
        /// Raised for data requests without control values whose screen type is "1".
        /// </summary>
        public event JobTicketScreenItemsRequestEventHandler JobTicketScreenItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { JobTicketScreenItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { JobTicketScreenItemsRequestDelegate -= value; }
        }
       /// <summary>
       /// Raised for data requests without control values whose screen type is "3".
       /// </summary>
       public event MessageScreenItemsRequestEventHandler MessageScreenItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { MessageScreenItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { MessageScreenItemsRequestDelegate -= value; }
        }

        /// <summary>
        /// Raised for data requests without control values whose screen type is "2".
        /// </summary>
        public event AuthenticationScreenItemsRequestEventHandler AuthenticationScreenItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { AuthenticationScreenItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { AuthenticationScreenItemsRequestDelegate -= value; }
        }

        /// <summary>
        /// Raised for data requests without control values whose screen type is "5".
        /// </summary>
        public event CustomSettingScreenItemsRequestEventHandler CustomSettingScreenItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { CustomSettingScreenItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { CustomSettingScreenItemsRequestDelegate -= value; }
        }

        /// <summary>
        /// Raised for control-data requests whose Keyword is null; requests that carry a keyword go
        /// to SearchSelectionListItemsRequest.
        /// </summary>
        public event SelectionListItemsRequestEventHandler SelectionListItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { SelectionListItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { SelectionListItemsRequestDelegate -= value; }
        }

        public event SearchSelectionListItemsRequestEventHandler SearchSelectionListItemsRequest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { SearchSelectionListItemsRequestDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { SearchSelectionListItemsRequestDelegate -= value; }
        }
        /// <summary>
        /// Raised for every screen-data notification from the device.
        /// </summary>
        public event  PanelScreenValidateEventHandler PanelScreenValidate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { PanelScreenValidateDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { PanelScreenValidateDelegate -= value; }
        }

        /// <summary>
        /// Raised for data requests that carry control values, ahead of any screen-type dispatch.
        /// </summary>
        public event InputControlValidateEventHandler InputControlValidate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { InputControlValidateDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { InputControlValidateDelegate -= value; }
        }

        /// <summary>
        /// Raised for every setting confirmation request.
        /// </summary>
        public event  CustomSettingValidateEventArgsEventHandler CustomSettingValidate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { CustomSettingValidateDelegate += value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { CustomSettingValidateDelegate -= value; }
        }

        /// <summary>
        /// スキャンサーバーのインスタンスを初期化します。
        /// </summary>
        public ScanServer()
            : this("_@_ANY_DEVICE_@_")
        {
        }

        /// <summary>
        /// スキャンサーバーのインスタンスを初期化します。
        /// </summary>
        /// <param name="ipAddress">
        /// OpenAPIを使用する機器のIPアドレス。
        /// すべての機器で受信する場合は「_@_ANY_DEVICE_@_」を指定してください。
        /// </param>
        public ScanServer(string ipAddress)
            : base(ipAddress, s_ApplicationType)
        {
            // Only these five device events are subscribed here; screen and data requests reach
            // this class through the overridden OnEventGetScreen and OnEventGetData. Until the
            // application attaches the matching events, each of these answers with a NACK.
            m_MainControlManager.EventGetApplicationConfiguration += new GetApplicationConfigurationEventHandler(this.OnEventGetApplicationConfiguration);//VID

            m_MainControlManager.EventAuthenticate += new AuthenticateEventHandler(this.OnEventAuthenticate);
            m_MainControlManager.EventGetControlData += new GetControlDataEventHandler(this.OnEventGetControlData);
            m_MainControlManager.EventNotifyScreenData += new NotifyScreenDataEventHandler(this.OnEventNotifyScreenData);
            m_MainControlManager.EventConfirmSetting += new ConfirmSettingEventHandler(this.OnEventConfirmSetting);
        }
 #region VID

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventGetApplicationConfiguration(object sender, GetApplicationConfigurationEventArgs e)
        {
            // Example of the NACK text built below: the verbatim string @"\:" adds a literal
            // backslash and colon, giving "The event handler is not
            // registered.\:ImageTransferSettingRequest event".
            if (ImageTransferSettingRequestDelegate == null)
            {
                e.Response = new ResGetApplicationConfiguration();
                e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "ImageTransferSettingRequest event");
                return;
            }

            // Request.DeviceInformation and Request.Session are used without checks, so the device
            // request must contain both; the session ID selects the application settings passed to
            // the handler.
            ImageTransferSettingRequestEventArgs eventArgs = new ImageTransferSettingRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
            ImageTransferSettingRequestDelegate.Invoke(this, eventArgs);
            // Response is used directly after the handler returns, so the handler must set it; it
            // becomes the configuration response sent to the device.
            e.Response = eventArgs.Response.ToResGetApplicationConfiguration();
        }
#endregion VID

        /// <summary>
        /// イベント専用画面取得要求イベントを発生させます。
        /// </summary>
        /// <param name="sender">ApplicationControlManagerクラスのイベントソース。</param>
        /// <param name="e">配線イベントに関連付けられたイベントのデータ。</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
            // The base handling runs first for every event type, and the switch below replaces
            // e.Response only when the type code matches.
            base.OnEventGetScreen(sender, e);

            // Event type "0" goes to PanelScreenRequest, "1" and "2" both go to
            // InitialPanelScreenRequest, and any other code leaves e.Response as the base call set
            // it.
            switch (e.Request.EventInfo.Type)
            {
                case "0":
                     if (PanelScreenRequestDelegate == null)
                    {
                        e.Response = new ResGetScreen();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "PanelScreenRequest event");
                        return;
                    }
                    PanelScreenRequestEventArgs pnSrceenArgs=new PanelScreenRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    PanelScreenRequestDelegate.Invoke(this, pnSrceenArgs);
                    e.Response = pnSrceenArgs.Response.ToResGetScreen();
                    break;
                case "1":
                // Both codes share one handler, which can still tell them apart through the
                // request carried in its event arguments.
                case "2":
                    if (InitialPanelScreenRequestDelegate == null)
                    {
                        e.Response = new ResGetScreen();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "InitialPanelScreenRequest event");
                        return;
                    }

                    InitialPanelScreenRequestEventArgs inSrceenArgs = new InitialPanelScreenRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    InitialPanelScreenRequestDelegate.Invoke(this, inSrceenArgs);
                    e.Response = inSrceenArgs.Response.ToResGetScreen();
                     break;
                default:
                    break;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
            // Without a CustomAuthValue the base class answers the request on its own, and the
            // screen-based handler below is never consulted.
            if (e.Request.CustomAuthValue == null)
            {
                base.OnEventAuthenticate(sender, e);
                return;
            }

            
            // A CustomAuthValue with no ApplicationAuthenticateWithScreen handler gets a NACK
            // rather than falling back to base authentication.
            if (ApplicationAuthenticateWithScreenDelegate == null)
            {
                e.Response = new ResAuthenticate();
                e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "ApplicationAuthenticateWithScreen event");
                return;
            }

            ApplicationAuthenticateWithScreenEventArgs eventArgs = new ApplicationAuthenticateWithScreenEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
            ApplicationAuthenticateWithScreenDelegate.Invoke(this, eventArgs);
            e.Response = eventArgs.Response.ToResAuthenticate();
        }

        /// <summary>
        /// スクリーンコントロール情報取得要求イベントを発生させます。
        /// </summary>
        /// <param name="sender">ApplicationControlManagerクラスのイベントソース。</param>
        /// <param name="e">配線イベントに関連付けられたイベントのデータ。</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnEventGetData(object sender, GetDataEventArgs e)
        {
            // A request carrying control values is an input check answered entirely by
            // InputControlValidate; both the base handler and the screen-type switch are skipped
            // for it.
            if (e.Request.ControlValueList != null)
            {
                if (InputControlValidateDelegate == null)
                {
                    e.Response = new ResGetData();
                    e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "InputControlValidate event");
                    return;
                }

                InputControlValidateEventArgs inputControlValidateArg = new InputControlValidateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                InputControlValidateDelegate.Invoke(this, inputControlValidateArg);
                e.Response = inputControlValidateArg.Response.ToResGetData();
                return;
            }

            // Only requests without control values reach the base handler. Screen type then
            // selects the items event: "1" job ticket, "2" authentication, "3" message, "4"
            // category, "5" custom setting.
            base.OnEventGetData(sender, e);
            // e.Request.Screen is used directly, so these requests must include a Screen element;
            // unknown types keep the base response.
            switch (e.Request.Screen.Type)
            {
                case "1":
                    if (JobTicketScreenItemsRequestDelegate == null)
                    {
                        e.Response = new ResGetData();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "JobTicketScreenItemsRequest event");
                        return;
                    }

                    JobTicketScreenItemsRequestEventArgs jobTicketScreenItemsRequestEventArgs = new JobTicketScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    JobTicketScreenItemsRequestDelegate.Invoke(this, jobTicketScreenItemsRequestEventArgs);
                    e.Response = jobTicketScreenItemsRequestEventArgs.Response.ToResGetData();
                    break;

                case "2":
                    if (AuthenticationScreenItemsRequestDelegate == null)
                    {
                        e.Response = new ResGetData();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "AuthenticationScreenItemsRequest event");
                        return;
                    }

                    AuthenticationScreenItemsRequestEventArgs authenticationRequestEventArgs = new AuthenticationScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    AuthenticationScreenItemsRequestDelegate.Invoke(this, authenticationRequestEventArgs);
                    e.Response = authenticationRequestEventArgs.Response.ToResGetData();
                    break;

                case "3":
                    if (MessageScreenItemsRequestDelegate == null)
                    {
                        e.Response = new ResGetData();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "MessageScreenItemsRequest event");
                        return;
                    }

                    MessageScreenItemsRequestEventArgs messageScreenItemsRequestEventArgs = new MessageScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    MessageScreenItemsRequestDelegate.Invoke(this, messageScreenItemsRequestEventArgs);
                    e.Response = messageScreenItemsRequestEventArgs.Response.ToResGetData();
                    break;

                // Category requests use CategoryScreenItemsEventArgs, and their NACK text ends in
                // "\:CategoryScreenItems event".
                case "4":
                    if (CategoryScreenItemsRequestDelegate == null)
                    {
                        e.Response = new ResGetData();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "CategoryScreenItems event");
                        return;
                    }

                    CategoryScreenItemsEventArgs categoryScreenItemsEventArgs = new CategoryScreenItemsEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    CategoryScreenItemsRequestDelegate.Invoke(this, categoryScreenItemsEventArgs);
                    e.Response = categoryScreenItemsEventArgs.Response.ToResGetData();
                    break;

                case "5":
                    if (CustomSettingScreenItemsRequestDelegate == null)
                    {
                        e.Response = new ResGetData();
                        e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "CustomSettingScreenItemsRequest event");
                        return;
                    }

                    CustomSettingScreenItemsRequestEventArgs customSettingScreenItemsRequestEventArgs = new CustomSettingScreenItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                    CustomSettingScreenItemsRequestDelegate.Invoke(this, customSettingScreenItemsRequestEventArgs);
                    e.Response = customSettingScreenItemsRequestEventArgs.Response.ToResGetData();
                    break;

                default:
                    break;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventGetControlData(object sender, GetControlDataEventArgs e)
        {
            // A null Keyword selects the plain list event and any non-null keyword selects the
            // search event; ObtainCondition itself is used without a check and must be present.
            if (e.Request.ObtainCondition.Keyword == null)
            {
                if (SelectionListItemsRequestDelegate == null)
                {
                    e.Response = new ResGetControlData();
                    e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "SelectionListItemsRequest event");
                    return;
                }

                SelectionListItemsRequestEventArgs eventArgs = new SelectionListItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                // Calling the delegate directly works the same as Invoke: every subscribed handler
                // runs in order on one shared eventArgs, so the last handler to set Response
                // decides the reply.
                SelectionListItemsRequestDelegate(this, eventArgs);
                e.Response = eventArgs.Response.ToResGetControlData();
            }
            else
            {
                if (SearchSelectionListItemsRequestDelegate == null)
                {
                    e.Response = new ResGetControlData();
                    e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "SearchSelectionListItemsRequest event");
                    return;
                }

                SearchSelectionListItemsRequestEventArgs eventArgs = new SearchSelectionListItemsRequestEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
                SearchSelectionListItemsRequestDelegate(this, eventArgs);
                e.Response = eventArgs.Response.ToResGetControlData();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventNotifyScreenData(object sender, NotifyScreenDataEventArgs e)
        {
            // Every screen-data notification goes to PanelScreenValidate, with no type split and
            // no base fallback.
            if (PanelScreenValidateDelegate == null)
            {
                e.Response = new ResNotifyScreenData();
                e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "PanelScreenValidate event");
                return;
            }

            // Same wrapping as the other relays, with session ID as the key for the application
            // settings.
            PanelScreenValidateEventArgs eventArgs = new PanelScreenValidateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
            PanelScreenValidateDelegate.Invoke(this, eventArgs);
            e.Response = eventArgs.Response.ToResNotifyScreenData();
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void OnEventConfirmSetting(object sender, ConfirmSettingEventArgs e)
        {
            // Setting confirmations have no base fallback either, so without a
            // CustomSettingValidate handler the device always receives a NACK.
            if (CustomSettingValidateDelegate == null)
            {
                e.Response = new ResConfirmSetting();
                e.Response.Result = ScanDevResponse.GetNackResultByApplicationError("The event handler is not registered." + @"\:" + "CustomSettingValidate event");
                return;
            }

            // The handler's Response is converted with ToResConfirmSetting, so the handler must
            // set it before returning.
            CustomSettingValidateEventArgs eventArgs = new CustomSettingValidateEventArgs(e.IPAddress, e.Request.DeviceInformation.DeviceID, e.FunctionVersion, e.Request, GetApplicationSettingInfo(e.Request.Session.ID));
            CustomSettingValidateDelegate.Invoke(this, eventArgs);
            e.Response = eventArgs.Response.ToResConfirmSetting();
        }
    }
}
