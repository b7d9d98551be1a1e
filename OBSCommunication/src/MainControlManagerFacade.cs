/*
 * Turns each MainControlManager call's StatusInfo into a ConnectionResult through Of, which counts
 * only TotalStatus "1" as success and otherwise lets Failed replace LastConnectionError with one
 * entry holding the status and its description. A success never clears LastConnectionError, so
 * after SUCCESS it may still describe an earlier call. SetApplication chains a registration with
 * one SetIcon request per icon, and the number the registration returns ties those icon requests
 * to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DeviceLoginSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS.FunctionVersion;
using Icon = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.IconNS.Icon;
using ListNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using RegNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS;
using ResRegNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS;
using DelNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS;
using ResDelNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResDeleteApplicationNS;
using ButtonNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetCustomApplicationSettingNS;
using IconNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetIconNS;
using ResIconNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResSetIconNS;

// The capture product's side of the device's setup function: one call per task (list, register with its
// icons, delete, name the panel button) over the setup SDK's MainControlManager, each answering a
// ConnectionResult; the device's reason for the last failure stays in LastConnectionError.

namespace OBSCommunication
{
    /// <summary>
    /// PARTIAL_SUCCESS is produced only by SetApplication, when the registration succeeded but at
    /// least one icon did not; every other failing step gives FAILURE.
    /// </summary>
    public enum ConnectionResult
    {
        SUCCESS,
        PARTIAL_SUCCESS,
        FAILURE
    }

    /// <summary>How much the SDK logs; the value is the SDK's log OutputType (2: errors and trace).</summary>
    public enum LogLevel
    {
        INFO = 2
    }

    /// <summary>The setup function version spoken to the device: FT_05 is setup 3.5, where the sort product's setup also stops.</summary>
    public enum SetupFunctionVersionType
    {
        FT_05
    }

    /// <summary>The device's answers to the last call that failed.</summary>
    public class ConnectionError
    {
        /// <summary>
        /// Both lists are created along with the object, so readers can walk
        /// ErrorInfoList.StatusErrorInfo without null checks; Failed puts exactly one entry in it.
        /// </summary>
        public ErrorInfoList ErrorInfoList = new ErrorInfoList();
    }

    public class ErrorInfoList
    {
        public List<StatusErrorInfo> StatusErrorInfo = new List<StatusErrorInfo>();
    }

    public class StatusErrorInfo
    {
        public Result Result;
    }

    public class MainControlManagerFacade
    {
        /// <summary>
        /// SETUP_TYPE is the application type in the communication setting's function version;
        /// SCAN_TYPE_D is the type given to each application registered. Both are sent as the
        /// strings they are.
        /// </summary>
        private const string SETUP_TYPE = "6";
        private const string SCAN_TYPE_D = "1";
        private readonly MainControlManager m_Main;

        public MainControlManagerFacade(string ipAddress)
        {
            // Each facade talks to the single device whose IP address it is built with.
            m_Main = new MainControlManager(new AddressInfo { IPAddress = ipAddress });
        }

        public ConnectionError LastConnectionError { get; private set; }

        public void InitCommonLibrarySetting(LogLevel level, string logFolder)
        {
            // The enum value is passed as the SDK's OutputType number, so LogLevel.INFO sends 2.
            m_Main.InitCommonLibrarySetting(new CommonLibrarySetting { LogInfo = new LogInfo { OutputType = (int)level, OutputFolder = logFolder } });
        }

        /// <summary>The device's OpenAPI port, timeout (ms), SSL and OpenAPI account, then the operator the device logs in.</summary>
        public void InitDeviceCommunicationSetting(SetupFunctionVersionType version, int port, int timeout, bool ssl,
            string openAPIUser, string openAPIPassword, string loginUser, string loginPassword)
        {
            // The function version sent is fixed: application type SETUP_TYPE, major "3", minor
            // "5", empty special.
            m_Main.InitDeviceCommunicationSetting(new DeviceCommunicationSetting
            {
                SendSetting = new SendSetting
                {
                    Port = port, Timeout = timeout, Ssl = ssl,
                    OpenAPIAuthentication = new OpenAPIAuthentication { UserName = openAPIUser, Password = openAPIPassword }
                },
                FunctionVersionSetting = new FunctionVersionSetting
                {
                    FunctionVersion = new FunctionVersion { ApplicationType = SETUP_TYPE, Major = "3", Minor = "5", Special = "" }
                },
                DeviceLoginSetting = new DeviceLoginSetting { OperatorInfo = new OperatorInfo { UserName = loginUser, UserPassword = loginPassword } }
            });
        }

        /// <summary>Checks the operator's login on the device (it reads the device information with it).</summary>
        public ConnectionResult Login()
        {
            try
            {
                // GetDeviceInfo fills m_Main.DeviceInfo instead of returning it, so success is
                // judged by that property being non-null afterwards; a null one is recorded with
                // the description "GetDeviceInfo".
                m_Main.GetDeviceInfo();
                return m_Main.DeviceInfo != null ? ConnectionResult.SUCCESS : Failed("2", "GetDeviceInfo");
            }
            catch (SDKLibraryException ex)
            {
                // Only SDKLibraryException becomes FAILURE here; any other exception reaches the
                // caller. Both failure paths record result info "2".
                return Failed("2", ex.Message);
            }
        }

        /// <summary>The login travels with each request, so the device holds no session to close.</summary>
        public void Logout()
        {
        }

        public ConnectionResult SetExternalAppsButtonName(string name)
        {
            return Of(m_Main.SetCustomApplicationSetting(new ButtonNS.ReqSetCustomApplicationSetting { AppButton = new ButtonNS.AppButton { Name = name } }));
        }

        public ConnectionResult GetApplicationList(out ApplicationInfoCollection applications)
        {
            // The out collection is created first, so callers get an empty collection, not null,
            // when the call fails or the device lists nothing.
            applications = new ApplicationInfoCollection();
            ListNS.ResGetApplicationList res = new ListNS.ResGetApplicationList();
            ConnectionResult result = Of(m_Main.GetApplicationList(ref res));
            // A successful answer may still carry no list, so both levels are checked before the
            // loop.
            if (result == ConnectionResult.SUCCESS && res.ApplicationRegistrationList != null && res.ApplicationRegistrationList.ApplicationRegistration != null)
            {
                foreach (ListNS.ApplicationRegistration item in res.ApplicationRegistrationList.ApplicationRegistration)
                {
                    // No arrives as text and is parsed with int.Parse; this is the number
                    // DeleteApplication takes.
                    applications.Add(new ApplicationInfo { No = int.Parse(item.No), ID = item.ID, Name = item.Name, FunctionVersion = item.FunctionVersion });
                }
            }
            return result;
        }

        public ConnectionResult DeleteApplication(int no)
        {
            ResDelNS.ResDeleteApplication res = new ResDelNS.ResDeleteApplication();
            // Only No identifies the application to delete; the request's number is the decimal
            // text of the int, e.g. 12 becomes "12".
            return Of(m_Main.DeleteApplication(new DelNS.ReqDeleteApplication { ApplicationRegistration = new DelNS.ApplicationRegistration { No = no.ToString() } }, ref res));
        }

        /// <summary>
        /// Registers the application, then puts its logo and common icons on it. PARTIAL_SUCCESS: registered,
        /// but an icon is missing or was refused; appNo is the number the device gave it.
        /// </summary>
        public ConnectionResult SetApplication(ScanTypeDApplicationSetting setting, out int appNo)
        {
            // appNo is 0 on every FAILURE return, since it is only set after the registration
            // succeeds.
            appNo = 0;
            // Only the major and minor of the setting's version are copied; the application type
            // is forced to SCAN_TYPE_D and Special to an empty string.
            RegNS.ReqApplicationRegistration req = new RegNS.ReqApplicationRegistration
            {
                ApplicationRegistration = new RegNS.ApplicationRegistration
                {
                    ID = setting.ID, Name = setting.Name,
                    FunctionVersion = new FunctionVersion { ApplicationType = SCAN_TYPE_D, Major = setting.FunctionVersion.Major, Minor = setting.FunctionVersion.Minor, Special = "" }
                }
            };
            ResRegNS.ResApplicationRegistration res = new ResRegNS.ResApplicationRegistration();
            // Of has already recorded the device's reason in LastConnectionError; no icon is sent
            // for an application that was not registered.
            if (Of(m_Main.SetApplication(req, ref res)) != ConnectionResult.SUCCESS)
            {
                return ConnectionResult.FAILURE;
            }
            // The number the device assigned, read from the response, is what each icon request
            // names as its application.
            appNo = int.Parse(res.ApplicationRegistration.No);
            // A missing logo counts as success, so only a refused or unreadable logo lowers the
            // result.
            bool all = setting.LogoIcon == null || SetIcon(appNo, setting, setting.LogoIcon, true);
            // A null CommonIcons is treated as an empty collection.
            foreach (IconRegistrationItem icon in setting.CommonIcons ?? new IconRegistrationItemCollection())
            {
                // The &= operator on bools always evaluates SetIcon, so every icon is sent even
                // after one fails. Example: logo accepted, three common icons, the second refused:
                // all ends false, the third is still sent, the result is PARTIAL_SUCCESS, and
                // LastConnectionError holds the second icon's reason unless the third also fails.
                all &= SetIcon(appNo, setting, icon, false);
            }
            return all ? ConnectionResult.SUCCESS : ConnectionResult.PARTIAL_SUCCESS;
        }

        private bool SetIcon(int appNo, ScanTypeDApplicationSetting setting, IconRegistrationItem item, bool logo)
        {
            // A logo always uses icon number "1", a common icon its own IconNumber; the size is
            // fixed at 48 by 48, with ColorTone and PaletteNo both "1".
            Icon icon = new Icon { No = logo ? "1" : item.IconNumber.ToString(), Width = "48", Height = "48", ColorTone = "1", PaletteNo = "1" };
            // Exactly one of ApplicationLogoIcon and CommonIcon is set, matching IconType "1" for
            // a logo and "2" for a common icon; both refer to the same Icon object.
            IconNS.ReqSetIcon req = new IconNS.ReqSetIcon
            {
                IconType = logo ? "1" : "2",
                ApplicationRegistration = new IconNS.ApplicationRegistration { No = appNo.ToString(), ID = setting.ID },
                ApplicationLogoIcon = logo ? new IconNS.ApplicationLogoIcon { Icon = icon } : null,
                CommonIcon = logo ? null : new IconNS.CommonIcon { RegistrationType = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.RegistrationTypeNS.RegistrationType { Type = "1" }, Icon = icon },
                theSignedForm = ContentIDCreater.CreateContentID(setting.Server.Address)
            };
            try
            {
                // The file stream is attached to the request and disposed by the using block only
                // after SetIcon returns, so the SDK can read it during the call.
                using (req.FileStream = new FileStream(item.IconFilePath, FileMode.Open, FileAccess.Read))
                {
                    ResIconNS.ResSetIcon res = new ResIconNS.ResSetIcon();
                    return Of(m_Main.SetIcon(req, ref res)) == ConnectionResult.SUCCESS;
                }
            }
            catch (IOException ex)
            {
                // A missing or unreadable file arrives as IOException (FileNotFoundException and
                // DirectoryNotFoundException derive from it) and is recorded like a device refusal
                // with result info "2"; other exceptions, such as UnauthorizedAccessException,
                // propagate.
                Failed("2", ex.Message);
                return false;
            }
        }

        private ConnectionResult Of(StatusInfo status)
        {
            // Any TotalStatus other than "1" is a failure, stored as the entry's ResultInfo
            // together with the ErrorDescription.
            return status.TotalStatus == "1" ? ConnectionResult.SUCCESS : Failed(status.TotalStatus, status.ErrorDescription);
        }

        private ConnectionResult Failed(string resultInfo, string description)
        {
            // A new ConnectionError replaces the previous one, so only the latest failure is kept.
            LastConnectionError = new ConnectionError();
            LastConnectionError.ErrorInfoList.StatusErrorInfo.Add(new StatusErrorInfo { Result = new Result { ResultInfo = resultInfo, ErrorInfo = new ErrorInfo { Description = description } } });
            return ConnectionResult.FAILURE;
        }
    }
}
