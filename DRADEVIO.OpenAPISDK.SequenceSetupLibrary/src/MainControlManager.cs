/*
 * Sends setup requests for applications and device information to one device, through the message
 * library of one setup function version, and turns each answer into a StatusInfo. The constructor
 * takes the address, InitCommonLibrarySetting optionally sets the log, and
 * InitDeviceCommunicationSetting picks the message library; every request method throws until that
 * last call has succeeded. Each request method builds a message object carrying the DeviceLogin
 * element, and Copy fills it from the caller's object through a table of paired field paths. Send
 * serializes it, posts it through the chosen library, and reads the reply's Result. A second Copy
 * moves the reply's fields into the caller's output object.
 */
using System;
using System.IO;
using System.Xml;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.Logging;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetApplicationDetailsNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetCustomApplicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetIconNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResDeleteApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationDetailsNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResSetIconNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS;
using Msg = DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF;
using FunctionInfo = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary
{
    /// <summary>
    /// The setup SDK for one device: the applications registered on it (list, registration, details,
    /// deletion, custom setting, icons) and its device information. The messages go through the message
    /// library of the setup function version that InitDeviceCommunicationSetting names; the application
    /// messages are those of setup 1.0, which every later version keeps. Each call returns a StatusInfo.
    /// </summary>
    public class MainControlManager
    {
        /// <summary>Application type of the setup function.</summary>
        private const string SETUP_TYPE = "6";

        /// <summary>The setup function versions a message library exists for.</summary>
        private static readonly string[] s_SupportedVersions = { "1.0", "1.3", "2.0", "3.5", "3.8" };

        /// <summary>
        /// Kept from the constructor; Address&lt;T&gt; copies its IPAddress and MacAddress into the
        /// address type of whichever message library is chosen.
        /// </summary>
        private readonly AddressInfo m_AddressInfo;
        /// <summary>
        /// Null until InitCommonLibrarySetting runs; while null, InitDeviceCommunicationSetting
        /// gives the message library no log setting, so that call should come first.
        /// </summary>
        private CommonLibrarySetting m_CommonLibrarySetting;
        /// <summary>
        /// Set only after the message library has accepted the setting; DeviceLogin reads the
        /// operator login from it for every request.
        /// </summary>
        private DeviceCommunicationSetting m_DeviceCommunicationSetting;
        /// <summary>
        /// Null until InitDeviceCommunicationSetting succeeds, and Send refuses to run while it is
        /// null.
        /// </summary>
        private MessageMainControlManager m_MessageMain;
        private MFPLogInfo m_MFPLogInfo;

        public MainControlManager(AddressInfo addressInfo)
        {
            // An address without an IP is refused as if it were null; MacAddress may be null or
            // empty.
            if (addressInfo == null || string.IsNullOrEmpty(addressInfo.IPAddress))
            {
                throw new SDKLibraryArgumentNullException("addressInfo");
            }
            m_AddressInfo = addressInfo.Clone();
        }

        /// <summary>The device information GetDeviceInfo read last.</summary>
        public DeviceInfo DeviceInfo { get; private set; }

        /// <summary>Whether a function of the device description is a setup version this SDK speaks.</summary>
        public bool IsSupportedFunctionVersion(FunctionInfo functionInfo)
        {
            // The version is joined as Major + "." + Minor and looked up in s_SupportedVersions,
            // the same list the switch in InitDeviceCommunicationSetting handles. For example,
            // Type 6 with 3.5 gives "3.5" and true, while 3.6 or Type 5 gives false.
            return functionInfo != null && functionInfo.FunctionVersion != null && functionInfo.Type.ToString() == SETUP_TYPE
                && Array.IndexOf(s_SupportedVersions, functionInfo.FunctionVersion.Major + "." + functionInfo.FunctionVersion.Minor) >= 0;
        }

        public void InitCommonLibrarySetting(CommonLibrarySetting commonLibrarySetting)
        {
            // A null setting and a setting without LogInfo raise the same exception, which names
            // LogInfo in both cases.
            if (commonLibrarySetting == null || commonLibrarySetting.LogInfo == null)
            {
                throw new SDKLibraryArgumentNullException("commonLibrarySetting.LogInfo");
            }
            m_CommonLibrarySetting = commonLibrarySetting.Clone();
            // The trace of this SDK is tagged with its assembly name and the device's IP, and
            // takes the argument's log values.
            m_MFPLogInfo = new MFPLogInfo(this, typeof(MainControlManager).Assembly.GetName().Name, m_AddressInfo.IPAddress,
                commonLibrarySetting.LogInfo.OutputType, commonLibrarySetting.LogInfo.OutputFolder, commonLibrarySetting.LogInfo.MaxSize);
        }

        /// <summary>Chooses the message library of the setting's function version and hands it the settings.</summary>
        public void InitDeviceCommunicationSetting(DeviceCommunicationSetting deviceCommunicationSetting)
        {
            // Only the parts the switch and the send setting need are checked; null Major or Minor
            // values get past this check and end at the default branch.
            if (deviceCommunicationSetting == null || deviceCommunicationSetting.SendSetting == null
                || deviceCommunicationSetting.FunctionVersionSetting == null || deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion == null)
            {
                throw new SDKLibraryArgumentNullException("deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion");
            }
            IF.Common.FunctionVersionNS.FunctionVersion fv = deviceCommunicationSetting.FunctionVersionSetting.FunctionVersion;
            MessageMainControlManager main;
            // The key is Major, a dot and Minor; for example "3" and "8" give "3.8". Special and
            // ApplicationType play no part in the choice.
            switch (fv.Major + "." + fv.Minor)
            {
                case "1.0":
                    main = new MessageSetup1_0Library.MainControlManager(Address<MessageSetup1_0Library.IF.AddressInfoNS.AddressInfo>());
                    break;
                case "1.3":
                    main = new MessageSetup1_3Library.MainControlManager(Address<MessageSetup1_3Library.IF.AddressInfoNS.AddressInfo>());
                    break;
                case "2.0":
                    main = new MessageSetup2_0Library.MainControlManager(Address<MessageSetup2_0Library.IF.AddressInfoNS.AddressInfo>());
                    break;
                case "3.5":
                    main = new MessageSetup3_5Library.MainControlManager(Address<MessageSetup3_5Library.IF.AddressInfoNS.AddressInfo>());
                    break;
                case "3.8":
                    main = new MessageSetup3_8Library.MainControlManager(Address<MessageSetup3_8Library.IF.AddressInfoNS.AddressInfo>());
                    break;
                default:
                    // Any other pair, such as "1.1", or a missing Major, which gives ".0", ends
                    // here; nothing has been stored yet, so an earlier working setting stays in
                    // use.
                    throw new SDKLibraryNotSupportedException("Function version " + fv.ApplicationType + "/" + fv.Major + "." + fv.Minor + " is not supported.");
            }
            if (m_CommonLibrarySetting != null)
            {
                IF.CommonLibrarySettingNS.LogInfo log = m_CommonLibrarySetting.LogInfo;
                // The log values are copied field by field into the common library's own LogInfo
                // type.
                main.InitCommonLibrarySetting(new MessageCommonLibrarySetting
                {
                    LogInfo = new CommonLibrary.IF.LogInfo { OutputType = log.OutputType, OutputFolder = log.OutputFolder, MaxSize = log.MaxSize }
                });
            }
            IF.DeviceCommunicationSettingNS.SendSetting send = deviceCommunicationSetting.SendSetting;
            // Only Port, Ssl and Timeout of the send setting go to the message library;
            // OpenAPIVersion is not passed, and the operator login is kept here to be sent with
            // each request.
            MessageDeviceCommunicationSetting message = new MessageDeviceCommunicationSetting
            {
                SendSetting = new CommonLibrary.IF.SendSetting { Port = send.Port, Ssl = send.Ssl, Timeout = send.Timeout },
                FunctionVersionSetting = new CommonLibrary.IF.FunctionVersionSetting
                {
                    FunctionVersion = new CommonLibrary.IF.FunctionVersion { ApplicationType = fv.ApplicationType, Major = fv.Major, Minor = fv.Minor, Special = fv.Special }
                }
            };
            // Authentication and proxy are optional; when the caller leaves them null, nothing is
            // set on the message setting.
            if (send.OpenAPIAuthentication != null)
            {
                message.SendSetting.OpenAPIAuthentication = new Credentials { UserName = send.OpenAPIAuthentication.UserName, Password = send.OpenAPIAuthentication.Password };
            }
            if (send.ProxySetting != null)
            {
                message.SendSetting.ProxySetting = new CommonLibrary.IF.ProxySetting { Enable = send.ProxySetting.Enable, ProxyAddress = send.ProxySetting.ProxyAddress };
            }
            // The two fields are assigned only after this call returns, so if the message library
            // throws, the previous library and setting stay in effect.
            main.InitDeviceCommunicationSetting(message);
            m_DeviceCommunicationSetting = deviceCommunicationSetting.Clone();
            m_MessageMain = main;
        }

        /// <summary>
        /// Builds the chosen library's address type with the constructor's IP and MAC.
        /// </summary>
        private T Address<T>() where T : MessageAddressInfo, new()
        {
            return new T { IPAddress = m_AddressInfo.IPAddress, MacAddress = m_AddressInfo.MacAddress };
        }

        public StatusInfo GetApplicationList(ref ResGetApplicationList output)
        {
            Msg.AppResExtGetApplicationListNS.AppResExtGetApplicationList res;
            StatusInfo status = Send(new Msg.AppReqExtGetApplicationListNS.AppReqExtGetApplicationList { DeviceLogin = DeviceLogin() }, out res);
            // res is set only when the reply's root was the expected answer, and this holds even
            // when the device reported failure, so output can be filled while the status is "2".
            if (res != null)
            {
                // Each row pairs a message path with an SDK path; false copies from the message
                // res into the caller's output.
                Copy(false, new string[,] { { "AppResExtGetApplicationList.ApplicationRegistrationList", "ResGetApplicationList.ApplicationRegistrationList" } }, res, output);
            }
            return status;
        }

        public StatusInfo SetApplication(ReqApplicationRegistration input, ref ResApplicationRegistration output)
        {
            Msg.AppReqExtApplicationRegistrationNS.AppReqExtApplicationRegistration req = new Msg.AppReqExtApplicationRegistrationNS.AppReqExtApplicationRegistration { DeviceLogin = DeviceLogin() };
            // true copies from the caller's input into the message req, the reverse of the reply's
            // copy.
            Copy(true, new string[,] { { "AppReqExtApplicationRegistration.ApplicationRegistration", "ReqApplicationRegistration.ApplicationRegistration" } }, input, req);
            Msg.AppResExtApplicationRegistrationNS.AppResExtApplicationRegistration res;
            StatusInfo status = Send(req, out res);
            if (res != null)
            {
                Copy(false, new string[,] { { "AppResExtApplicationRegistration.ApplicationRegistration", "ResApplicationRegistration.ApplicationRegistration" } }, res, output);
            }
            return status;
        }

        public StatusInfo GetApplicationDetails(ReqGetApplicationDetails input, ref ResGetApplicationDetails output)
        {
            Msg.AppReqExtGetApplicationDetailsNS.AppReqExtGetApplicationDetails req = new Msg.AppReqExtGetApplicationDetailsNS.AppReqExtGetApplicationDetails { DeviceLogin = DeviceLogin() };
            Copy(true, new string[,] { { "AppReqExtGetApplicationDetails.ApplicationRegistration", "ReqGetApplicationDetails.ApplicationRegistration" } }, input, req);
            Msg.AppResExtGetApplicationDetailsNS.AppResExtGetApplicationDetails res;
            StatusInfo status = Send(req, out res);
            if (res != null)
            {
                Copy(false, new string[,] {
                    { "AppResExtGetApplicationDetails.ApplicationRegistration", "ResGetApplicationDetails.ApplicationRegistration" },
                    { "AppResExtGetApplicationDetails.IconList", "ResGetApplicationDetails.IconList" } }, res, output);
            }
            return status;
        }

        public StatusInfo DeleteApplication(ReqDeleteApplication input, ref ResDeleteApplication output)
        {
            Msg.AppReqExtDeleteApplicationNS.AppReqExtDeleteApplication req = new Msg.AppReqExtDeleteApplicationNS.AppReqExtDeleteApplication { DeviceLogin = DeviceLogin() };
            Copy(true, new string[,] { { "AppReqExtDeleteApplication.ApplicationRegistration", "ReqDeleteApplication.ApplicationRegistration" } }, input, req);
            Msg.AppResExtResultNS.AppResExtResult res;
            // The reply is read as the shared result type, but its root is
            // AppResExtDeleteApplication, so the root is passed by name instead of taken from the
            // type. output is never written.
            return Send(req, out res, "AppResExtDeleteApplication");
        }

        public StatusInfo SetCustomApplicationSetting(ReqSetCustomApplicationSetting input)
        {
            Msg.AppReqExtSetCustomApplicationSettingNS.AppReqExtSetCustomApplicationSetting req = new Msg.AppReqExtSetCustomApplicationSettingNS.AppReqExtSetCustomApplicationSetting { DeviceLogin = DeviceLogin() };
            Copy(true, new string[,] { { "AppReqExtSetCustomApplicationSetting.AppButton", "ReqSetCustomApplicationSetting.AppButton" } }, input, req);
            Msg.AppResExtResultNS.AppResExtResult res;
            // There is no output object here, so only the status carries the outcome.
            return Send(req, out res, "AppResExtSetCustomApplicationSetting");
        }

        /// <summary>Puts an icon on the device; the file (input.FileStream) goes with it as the attachment theSignedForm names.</summary>
        public StatusInfo SetIcon(ReqSetIcon input, ref ResSetIcon output)
        {
            Msg.AppReqExtSetIconNS.AppReqExtSetIcon req = new Msg.AppReqExtSetIconNS.AppReqExtSetIcon { DeviceLogin = DeviceLogin() };
            Copy(true, new string[,] {
                { "AppReqExtSetIcon.IconType", "ReqSetIcon.IconType" },
                { "AppReqExtSetIcon.ApplicationRegistration", "ReqSetIcon.ApplicationRegistration" },
                { "AppReqExtSetIcon.ApplicationLogoIcon", "ReqSetIcon.ApplicationLogoIcon" },
                { "AppReqExtSetIcon.CommonIcon", "ReqSetIcon.CommonIcon" },
                { "AppReqExtSetIcon.theSignedForm", "ReqSetIcon.theSignedForm" } }, input, req);
            // Without a stream the request goes out without an attachment. With one, the stream is
            // read from its current position to the end; this method does not close it.
            if (input.FileStream != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    input.FileStream.CopyTo(ms);
                    // The attachment's ContentID is the same theSignedForm string that was copied
                    // into the request at its own path.
                    req.Attachment = new Msg.AppReqExtSetIconNS.Attachment { ContentID = input.theSignedForm, Data = ms.ToArray() };
                }
            }
            Msg.AppResExtSetIconNS.AppResExtSetIcon res;
            StatusInfo status = Send(req, out res);
            if (res != null)
            {
                Copy(false, new string[,] { { "AppResExtSetIcon.Icon", "ResSetIcon.Icon" } }, res, output);
            }
            return status;
        }

        /// <summary>Reads the device information into DeviceInfo; null when the device does not give it.</summary>
        public void GetDeviceInfo()
        {
            Msg.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo res;
            StatusInfo status = Send(new Msg.AppReqExtGetDeviceInfoNS.AppReqExtGetDeviceInfo { DeviceLogin = DeviceLogin() }, out res);
            // Any status other than "1" clears DeviceInfo, whether the device refused ("2") or did
            // not answer ("3"), so callers check for null rather than an exception.
            if (status.TotalStatus != "1")
            {
                DeviceInfo = null;
                return;
            }
            DeviceInfo info = new DeviceInfo();
            // res is set here, because status "1" requires the reply's root to match.
            Copy(false, new string[,] { { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" } }, res, info);
            DeviceInfo = info;
        }

        /// <summary>
        /// Returns null when no operator login was set. Otherwise it serializes the login setting
        /// under a DeviceLogin root and returns the parsed root element, which is embedded in the
        /// request.
        /// </summary>
        private XmlElement DeviceLogin()
        {
            if (m_DeviceCommunicationSetting == null || m_DeviceCommunicationSetting.DeviceLoginSetting == null)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlMessage.Serialize(m_DeviceCommunicationSetting.DeviceLoginSetting, "DeviceLogin"));
            return doc.DocumentElement;
        }

        private static void Copy(bool toMessage, string[,] table, object input, object output)
        {
            new CopyValue().CopyTo(toMessage, table, input, output);
        }

        private StatusInfo Send<TRes>(object request, out TRes response)
        {
            // The root is the response type's own name; for example, AppResExtGetApplicationList
            // is expected under an AppResExtGetApplicationList root.
            return Send(request, out response, typeof(TRes).Name);
        }

        /// <summary>
        /// Posts a request and reads the answer named root. TotalStatus "1" when the device's Result says it was
        /// done, "2" when the device refused, "3" when it did not answer.
        /// </summary>
        private StatusInfo Send<TRes>(object request, out TRes response, string root)
        {
            // This is set first so the out value is defined on the early return when the device
            // does not answer.
            response = default(TRes);
            if (m_MessageMain == null)
            {
                throw new SDKLibraryInvalidOperationException("InitDeviceCommunicationSetting has not been called.");
            }
            StatusInfo status = new StatusInfo();
            string reply;
            try
            {
                // The request is serialized under its type's name. Only communication exceptions
                // are caught; any other exception from the library reaches the caller.
                reply = m_MessageMain.Send(XmlMessage.Serialize(request, request.GetType().Name));
            }
            catch (SDKLibraryCommunicationException ex)
            {
                SDKTrace.Fatal(ex.Message, m_MFPLogInfo);
                status.TotalStatus = "3";
                status.ErrorDescription = ex.Message;
                return status;
            }
            XmlDocument doc = new XmlDocument();
            // A reply that is not well-formed XML makes LoadXml throw, and the exception is not
            // caught here.
            doc.LoadXml(reply);
            // Result is looked for only as a direct child of the reply's root element.
            XmlElement result = doc.DocumentElement["Result"];
            Result r = result == null ? null : XmlMessage.Deserialize<Result>(result.OuterXml, "Result");
            // The response is deserialized whenever the root matches, before and regardless of the
            // Result check.
            if (doc.DocumentElement.LocalName == root)
            {
                response = XmlMessage.Deserialize<TRes>(reply, root);
            }
            // Success needs both ResultInfo "1" and the expected root. ResultInfo "2" with an
            // ErrorInfo gives status "2" with its Description. A reply with another root, or one
            // without an ErrorInfo, gives "2" with "Unexpected answer" and the root's name.
            if (r != null && r.ResultInfo == "1" && doc.DocumentElement.LocalName == root)
            {
                status.TotalStatus = "1";
            }
            else
            {
                status.TotalStatus = "2";
                status.ErrorDescription = r != null && r.ErrorInfo != null ? r.ErrorInfo.Description : "Unexpected answer " + doc.DocumentElement.LocalName;
                SDKTrace.Fatal(request.GetType().Name + ": " + status.ErrorDescription, m_MFPLogInfo);
            }
            return status;
        }
    }
}
