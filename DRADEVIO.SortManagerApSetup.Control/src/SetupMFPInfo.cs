/*
 * Wraps a setup manager object for one device, known by IP and MAC address, and prepares it for
 * OpenAPI calls. GetDeviceDescription reads the device description and keeps the highest listed
 * protocol version and the highest function version the manager supports in fields.
 * InitCommonLibrarySetting and InitDeviceCommunicationSetting turn those fields and the caller's
 * settings into logging and communication settings for the manager. The public request methods,
 * such as registration, deletion, listing, naming and icon upload, forward to the manager. They
 * dereference it, so either InitCommonLibrarySetting or a GetDeviceDescription call that finds
 * function info must run first.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using SDKSetupLibrary = DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResDeleteApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetApplicationListNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetIconNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResSetIconNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetCustomApplicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetApplicationDetailsNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationDetailsNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.IconNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DeviceLoginSettingNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS;
using CDSSetupLibrary = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;

using CDSCommonLibrary = DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using System.IO;

namespace DRADEVIO.SortManagerApSetup.Control
{
    /// <summary>法ｺ譛ｺ謚闕ｯ隶ｾ螟・/// </summary>
    public class SetupMFPInfo
    {
        #region "Constant"
        /// <summary>
        /// Upper bound for the setup function version, kept both as a number for comparison and as
        /// major and minor strings to send. The two forms must agree: 3.5 matches "3" and "5".
        /// </summary>
        private const double OpenAPIVersionUpperLimit = 3.5;
        private const string OpenAPIVersionUpperLimit_Major = "3";
        private const string OpenAPIVersionUpperLimit_Minor = "5";
        #endregion


        #region "Local Member"

        /// <summary>
        /// Used as the target address for the device-description query and for every AddressInfo
        /// given to the manager.
        /// </summary>
        private string m_IpAddress;

        private string m_MacAddress;

        /// <summary>
        /// OpenAPI騾壻ｿ｡蛯五 　謫ｬ・・・
        /// </summary>
        private AddressInfo m_AddressInfo;

        /// <summary>
        /// 讖溷勣諠蝣ｱ謚蜆蜷梧悄蜑ｲ譖ﾆd貅仙ｙ
        /// </summary>
        private CDSSetupLibrary.DeviceDescription m_DeviceDescription;

        /// <summary>
        /// OpenAPI髣
        /// </summary>
        private MainControlManager m_SetupMain;

        /// <summary>
        /// OpenAPI鬩・孱哨賤
        /// </summary>
        private CommonLibrarySetting m_CommonLibrarySetting;

        /// <summary>
        /// OpenAPI髯ｽ眞ｽ・井ｻ趣ｩｪ
        /// </summary>
        private DeviceCommunicationSetting m_DeviceCommunicationSetting;

        /// <summary>
        /// OpenAPI胯鮪
        /// </summary>
        private OpenAPIVersion m_OpenAPIVersion;

        /// <summary>
        /// 讖溽黄蜆鮪朱坤
        /// </summary>
        private FunctionVersion m_SetupFunctionVersion;

        /// <summary>
        /// 豼瑚また
        /// </summary>
        private ReqSetCustomApplicationSetting m_ReqSetCustomApplicationSetting;

        #endregion


        #region "Member and Propaty"

        /// <summary>
        /// Holds the highest protocol version picked by GetDeviceDescription, and
        /// InitDeviceCommunicationSetting copies it. The setter lets a caller supply it instead;
        /// GetDeviceDescription replaces it only when the device lists supported versions.
        /// </summary>
        public OpenAPIVersion OpenAPIVersion
        {
            get { return m_OpenAPIVersion; }
            set { m_OpenAPIVersion = value; }
        }

        /// <summary>
        /// Reads the stored function version as major plus minor/10. For example, "3" and "5" give
        /// 3.5. It returns 0 when no version has been stored yet or the strings don't parse. After
        /// InitDeviceCommunicationSetting, it reflects the capped or overridden value that was
        /// sent.
        /// </summary>
        public double SetupFunctionVersion
        {
            get
            {
                return ConvertDoubleFunctionVersion(m_SetupFunctionVersion);
            }
        }
        #endregion

        #region "Constructor"

        /// <summary>
        /// 讒狗ｯ峨■縺
        /// </summary>
        public SetupMFPInfo(string ipAddress, string macAddress)
        {
            // Only stores the addresses. No manager exists until InitCommonLibrarySetting or
            // GetDeviceDescription creates one.
            m_IpAddress = ipAddress;
            m_MacAddress = macAddress;
        }

        #endregion

        #region "Public Method"
        /// <summary>
        /// OpenAPI謚蜆鮪ｯ隶ｾ螟・陦陦・        /// </summary>
        /// <param name="input">貅仙ｙ陦陦・ｼ谿撞</param>
        /// <param name="output">貅仙ｙ陦陦・ｼ谿撞</param>
        /// <returns>蛯‶・ｾ貅仙ｙ陦陦倡鲁陦陦倥・・咏函陦・・繝壹・繧い</returns>
        public StatusInfo SetApplication(ReqApplicationRegistration input, ref ResApplicationRegistration output)
        {
            StatusInfo status = new StatusInfo();

            // Forwards to the manager, which fills output through the ref parameter. The
            // StatusInfo created above is replaced by the manager's result.
            status = m_SetupMain.SetApplication(input, ref output);

            return status;
        }

        /// <summary>
        /// OpenAPI謚蜆蜷梧悄蜑ｲ譖ﾆd貅仙ｙ
        /// </summary>
        /// <param name="apNo">Qr・､譌・筍螻吮衣</param>
        /// <returns>蛯‶・ｾ貅仙ｙ陦陦倡ｳｻ陦陦拷・咏函陦・・繝壹・繧い</returns>
        public StatusInfo DeleteApplication(int apNo)
        {
            // The response object is passed by ref but then discarded, so callers see only the
            // returned status.
            ReqDeleteApplication req = new ReqDeleteApplication();
            ResDeleteApplication res = new ResDeleteApplication();
            StatusInfo status = new StatusInfo();

            req.ApplicationRegistration = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS.ApplicationRegistration();
            // The application number travels as its decimal string, for example 7 becomes "7".
            req.ApplicationRegistration.No = apNo.ToString();

            return m_SetupMain.DeleteApplication(req, ref res);
        }


        /// <summary>
        /// 謚蜆蜷梧悄蜑ｲ譖ﾆd
        /// </summary>
        public StatusInfo SetApplicationName(string name)
        {
            StatusInfo status = new StatusInfo();

            // A fresh request is built on each call, carrying only the button name, and it
            // overwrites the stored one.
            m_ReqSetCustomApplicationSetting = new ReqSetCustomApplicationSetting();
            m_ReqSetCustomApplicationSetting.AppButton = new AppButton();
            m_ReqSetCustomApplicationSetting.AppButton.Name = name;

            status = m_SetupMain.SetCustomApplicationSetting(m_ReqSetCustomApplicationSetting);

            return status;
        }

        /// <summary>
        /// OpenAPI謚蜆蝗・       /// </summary>
        /// <param name="aplist">蛯‶φ害</param>
        /// <returns>蛯‶・ｾ貅仙ｙ陦陦倡ｳｻ陦陦拷・咏函陦・・繝壹・繧い</returns>
        public StatusInfo GetApplicationList(ref ResGetApplicationList aplist)
        {
            StatusInfo status = new StatusInfo();
            // The manager fills aplist through the ref parameter.
            return m_SetupMain.GetApplicationList(ref aplist);
        }


        /// <summary>
        /// OpenAPI謚蜆邁ｴ蜈蝗・       /// </summary>
        /// <param name="apdata">APNo</param>
        /// <param name="aplist">蛯‶φ害</param>
        /// <returns>蛯‶・ｾ貅仙ｙ陦陦倡ｳｻ陦陦拷・咏函陦・・繝壹・繧い</returns>
        public StatusInfo GetApplicationDetails(ReqGetApplicationDetails apdata, ref ResGetApplicationDetails aplist)
        {
            StatusInfo status = new StatusInfo();
            return m_SetupMain.GetApplicationDetails(apdata, ref aplist);
        }

        /// <summary>
        /// 讖溷勣諠蝣ｱ謚蜆蜷梧悄蜑ｲ譖ﾆd貅仙ｙ陦陦炉ｴ陦陦砂ｾ莉春
        /// </summary>
        public void GetDeviceInfo(ref DeviceInfo deviceInfo)
        {
            // Fetch first, then read the manager's DeviceInfo property. Reading it before the
            // fetch would not return this device's current data.
            m_SetupMain.GetDeviceInfo();
            deviceInfo = m_SetupMain.DeviceInfo;
        }


        /// <summary>
        /// 讖溷勣諠蝣ｱ謚蜆蜷梧悄蜑ｲ譖ﾆd貅仙ｙ陦陦炉ｴ陦陦砂ｾ莉春
        /// </summary>
        public bool GetDeviceDescription(ref CDSSetupLibrary.DeviceDescription deviceDescription)
        {
            // Queries the description through the common library directly, so this method needs no
            // manager created beforehand.
            CDSCommonLibrary.DeviceDescriptionManager commonDeviceDescriptionManager = new CDSCommonLibrary.DeviceDescriptionManager();

            CDSCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting deviceDescriptionSetting = new CDSCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting();
            deviceDescriptionSetting.IPAddress = m_IpAddress;
            deviceDescriptionSetting.ProxySetting = new CDSCommonLibrary.IF.DeviceDescriptionSettingNS.ProxySetting();
            // The description request never uses a proxy, whatever the communication settings say.
            deviceDescriptionSetting.ProxySetting.Enable = false;
            deviceDescriptionSetting.ProxySetting.ProxyAddress = "";

            // A new description object is created per call. On success, the caller's ref argument
            // and the field point to the same object.
            m_DeviceDescription = new CDSSetupLibrary.DeviceDescription();
            try
            {

                ResultStatus status = commonDeviceDescriptionManager.GetDeviceDescription(deviceDescriptionSetting, ref this.m_DeviceDescription);

                // "1" is the status string this method treats as success. Any other value returns
                // false, but still hands back the description object.
                if (status.ResultStatusInfo == "1")
                {
                    deviceDescription = this.m_DeviceDescription;

                    if (this.m_DeviceDescription.Configuration.SupportVersionList != null &&
                        this.m_DeviceDescription.Configuration.SupportVersionList.SupportVersion != null)
                    {
                        // The search starts from a placeholder 0.0 with no ImplementVersion. An
                        // entry replaces it only if it is strictly higher, by major first and then
                        // by minor. For example, entries 2.1, 3.0 and 2.9 select 3.0. If every
                        // entry is 0.0, the placeholder stays, and the stored version becomes
                        // "0"/"0" with no implement version.
                        CDSSetupLibrary.OpenApiVersion setupMajorHighestVersion = new CDSSetupLibrary.OpenApiVersion();

                        setupMajorHighestVersion.ProtocolVersion = new CDSSetupLibrary.ProtocolVersion();
                        setupMajorHighestVersion.ProtocolVersion.Major = 0;
                        setupMajorHighestVersion.ProtocolVersion.Minor = 0;

                        foreach (CDSSetupLibrary.SupportVersion version in this.m_DeviceDescription.Configuration.SupportVersionList.SupportVersion)
                        {
                            if (setupMajorHighestVersion.ProtocolVersion.Major < version.OpenApiVersion.ProtocolVersion.Major ||
                                (setupMajorHighestVersion.ProtocolVersion.Major == version.OpenApiVersion.ProtocolVersion.Major &&
                                    setupMajorHighestVersion.ProtocolVersion.Minor < version.OpenApiVersion.ProtocolVersion.Minor))
                            {
                                setupMajorHighestVersion = version.OpenApiVersion;
                            }
                        }

                        // The chosen numeric version is copied into a new OpenAPIVersion with
                        // string parts, which is the form InitDeviceCommunicationSetting later
                        // sends.
                        m_OpenAPIVersion = new OpenAPIVersion();
                        if (setupMajorHighestVersion.ProtocolVersion != null)
                        {
                            m_OpenAPIVersion.ProtocolVersion = new ProtocolVersion();
                            m_OpenAPIVersion.ProtocolVersion.Major = setupMajorHighestVersion.ProtocolVersion.Major.ToString();
                            m_OpenAPIVersion.ProtocolVersion.Minor = setupMajorHighestVersion.ProtocolVersion.Minor.ToString();
                        }
                        if (setupMajorHighestVersion.ImplementVersion != null)
                        {
                            m_OpenAPIVersion.ImplementVersion = new ImplementVersion();
                            m_OpenAPIVersion.ImplementVersion.Core = setupMajorHighestVersion.ImplementVersion.Core;
                            m_OpenAPIVersion.ImplementVersion.DeviceCustomize = setupMajorHighestVersion.ImplementVersion.DeviceCustomize;
                        }

                    }

                    // When the description has no function info list, the stored function version
                    // and manager are left unchanged.
                    if (m_DeviceDescription.External != null && m_DeviceDescription.External.FunctionInfoList != null && m_DeviceDescription.External.FunctionInfoList.FunctionInfo != null)
                    {
                        // Among function entries the manager reports as supported, keep the
                        // highest. A higher major wins, and a minor breaks ties within the same
                        // major. For example, supported 1.2, 2.0 and 2.3 select 2.3. Equal
                        // versions keep the earlier entry.
                        CDSSetupLibrary.FunctionInfo setupMaxFunctionVersion = null;

                        foreach (CDSSetupLibrary.FunctionInfo item in this.m_DeviceDescription.External.FunctionInfoList.FunctionInfo)
                        {
                            // A manager is needed to test support. If none exists yet, one is
                            // created here from the stored addresses. It gets no common-library or
                            // communication settings, and its AddressInfo is not kept in the
                            // field.
                            if (this.m_SetupMain == null)
                            {
                                AddressInfo tmpAddressInfo = new AddressInfo();
                                tmpAddressInfo.IPAddress = m_IpAddress;
                                tmpAddressInfo.MacAddress = m_MacAddress;
                                m_SetupMain = new MainControlManager(tmpAddressInfo);
                            }

                            if (this.m_SetupMain.IsSupportedFunctionVersion(item))
                            {
                                if (setupMaxFunctionVersion == null)
                                {
                                    setupMaxFunctionVersion = item;
                                }
                                else if (item.FunctionVersion.Major > setupMaxFunctionVersion.FunctionVersion.Major)
                                {
                                    setupMaxFunctionVersion = item;
                                }
                                else if (item.FunctionVersion.Major == setupMaxFunctionVersion.FunctionVersion.Major && item.FunctionVersion.Minor > setupMaxFunctionVersion.FunctionVersion.Minor)
                                {
                                    setupMaxFunctionVersion = item;
                                }
                            }
                        }

                        // If no entry is supported, the previous function version, possibly null,
                        // stays in place.
                        if (setupMaxFunctionVersion != null)
                        {
                            m_SetupFunctionVersion = new FunctionVersion();
                            // Type and version numbers are stored as strings, and Special is set
                            // empty, matching the FunctionVersion shape sent later.
                            m_SetupFunctionVersion.ApplicationType = setupMaxFunctionVersion.Type.ToString();
                            m_SetupFunctionVersion.Major = setupMaxFunctionVersion.FunctionVersion.Major.ToString();
                            m_SetupFunctionVersion.Minor = setupMaxFunctionVersion.FunctionVersion.Minor.ToString();
                            m_SetupFunctionVersion.Special = "";
                        }
                    }
                }
                else
                {
                    deviceDescription = this.m_DeviceDescription;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the description query or the version scan propagate to the
                // caller, who gets no bool result.
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// OpenAPI逕靉ｦ豎・､
        /// </summary>
        public void InitCommonLibrarySetting(DataModels.SetupOpenAPISetting openAPISetting)
        {
            // Builds logging settings and a new manager, which replaces any manager
            // GetDeviceDescription may have created, then passes the settings to it.
            m_CommonLibrarySetting = new CommonLibrarySetting();

            m_CommonLibrarySetting.LogInfo = new LogInfo();
            // The log folder is resolved against the application's base directory. Path.Combine
            // returns the configured path unchanged when it is already rooted.
            m_CommonLibrarySetting.LogInfo.OutputFolder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, openAPISetting.OpenAPILogFilePath);//謳壽稗
            m_CommonLibrarySetting.LogInfo.OutputType = openAPISetting.OpenAPILogOutputType;
            m_CommonLibrarySetting.LogInfo.MaxSize = openAPISetting.OpenAPILogMaxSize;

            m_AddressInfo = new AddressInfo();
            m_AddressInfo.IPAddress = m_IpAddress;  // 豼迹嘛濶無IP豼蜷: 謚蜆蜷矩槫焚蘑
            m_AddressInfo.MacAddress = m_MacAddress;
            m_SetupMain = new MainControlManager(m_AddressInfo);

            m_SetupMain.InitCommonLibrarySetting(m_CommonLibrarySetting);
        }

        /// <summary>
        /// OpenAPI騾倡ｳ幃
        /// </summary>
        public void InitDeviceCommunicationSetting(DataModels.SetupOpenAPISetting openAPISetting, SortDataModels.AP.APInfo objAPInfo)
        {
            // Copies the stored protocol and function versions plus the caller's port, SSL,
            // timeout, proxy, API credentials and device-login settings into one
            // DeviceCommunicationSetting, then hands it to the manager. It must follow a step that
            // created the manager.
            m_DeviceCommunicationSetting = new DeviceCommunicationSetting();

            m_DeviceCommunicationSetting.SendSetting = new SendSetting();
            m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion = new OpenAPIVersion();

            // Without a stored protocol version, the send setting keeps an empty OpenAPIVersion.
            // Running GetDeviceDescription first is what fills it.
            if (m_OpenAPIVersion != null)
            {
                m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion = new ProtocolVersion();
                m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major = m_OpenAPIVersion.ProtocolVersion.Major;
                m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = m_OpenAPIVersion.ProtocolVersion.Minor;
                if (m_OpenAPIVersion.ImplementVersion != null)
                {
                    m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ImplementVersion = new ImplementVersion();
                    m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ImplementVersion.Core = m_OpenAPIVersion.ImplementVersion.Core;
                    m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ImplementVersion.DeviceCustomize = m_OpenAPIVersion.ImplementVersion.DeviceCustomize;
                }
            }

            m_DeviceCommunicationSetting.SendSetting.Port = openAPISetting.Port;
            m_DeviceCommunicationSetting.SendSetting.Ssl = openAPISetting.IsSsl;
            m_DeviceCommunicationSetting.SendSetting.Timeout = openAPISetting.Timeout;
            //豈ｯ貅仙ｙ陦陦・ｼ謠蛛趣ｩ沿D2626
            m_DeviceCommunicationSetting.SendSetting.ProxySetting = new ProxySetting();
            m_DeviceCommunicationSetting.SendSetting.ProxySetting.Enable = openAPISetting.IsProxySetting;
            //貅仙ｙ陦陦・ｼ繝阜謠蛛趣ｩ游D2625
            m_DeviceCommunicationSetting.SendSetting.ProxySetting.ProxyAddress = openAPISetting.ProxyAddress.Trim();
            m_DeviceCommunicationSetting.SendSetting.OpenAPIAuthentication = new OpenAPIAuthentication();
            m_DeviceCommunicationSetting.SendSetting.OpenAPIAuthentication.UserName = openAPISetting.OpenAPIUserName.Trim();
            m_DeviceCommunicationSetting.SendSetting.OpenAPIAuthentication.Password = openAPISetting.OpenAPIPassword.Trim();

            m_DeviceCommunicationSetting.FunctionVersionSetting = new FunctionVersionSetting();
            // Without a stored function version, FunctionVersionSetting is sent with no
            // FunctionVersion.
            if (m_SetupFunctionVersion != null)
            {
                m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType = m_SetupFunctionVersion.ApplicationType;
                // Only the application type matching the numeric value of
                // EnumSortCore.SetupOpenAPI gets its major and minor rewritten. Other types pass
                // the device's values through unchanged.
                if (m_SetupFunctionVersion.ApplicationType == ((int)EnumSortCore.SetupOpenAPI).ToString())
                {
                    double apiVer = this.ConvertDoubleFunctionVersion(m_SetupFunctionVersion);

                    // Device versions at or above 3.5 are capped to "3"/"5". For example, a device
                    // reporting 4.0 is sent 3.5. Lower versions, including 0 from a failed
                    // conversion, are replaced by the APInfo's configured major and minor, so 3.2
                    // on the device sends whatever APInfo holds.
                    if (apiVer >= OpenAPIVersionUpperLimit)
                    {
                        // This rewrites the stored field itself. The SetupFunctionVersion property
                        // and any later call start from the rewritten value, not the device's.
                        m_SetupFunctionVersion.Major = OpenAPIVersionUpperLimit_Major;
                        m_SetupFunctionVersion.Minor = OpenAPIVersionUpperLimit_Minor;
                    }
                    else
                    {
                        m_SetupFunctionVersion.Major = objAPInfo.SETUP_FunctionVer_Major.ToString();
                        m_SetupFunctionVersion.Minor = objAPInfo.SETUP_FunctionVer_Minor.ToString();
                    }

                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major = m_SetupFunctionVersion.Major;
                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor = m_SetupFunctionVersion.Minor;
                }
                else
                {
                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major = m_SetupFunctionVersion.Major;
                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor = m_SetupFunctionVersion.Minor;
                }
                m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special = m_SetupFunctionVersion.Special;
            }

            m_DeviceCommunicationSetting.DeviceLoginSetting = new DeviceLoginSetting();
            // The device-lock value is sent as its ToString text.
            m_DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock = openAPISetting.DeviceLock.ToString();
            m_DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo = new OperatorInfo();
            m_DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName = openAPISetting.UserName.Trim();
            m_DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword = openAPISetting.UserPassword.Trim();
            m_SetupMain.InitDeviceCommunicationSetting(m_DeviceCommunicationSetting);
        }

        /// <summary>
        /// OpenApi谿ｹ
        /// </summary>
        /// <returns>貅仙ｙ陦陦溽ｳｻ陦陦倥・・咏函陦・・繝壹・繧い</returns>
        public StatusInfo SetApplicationIcon(short apNo, string apId, string serverIP, List<SortDataModels.Professional.MFPIconInfo> mfpIconList)
        {
            //Tal-ｽﾎ管ｼ滝縺桂僅繝ｼ繝出PI繝弱・繝繝翠v2.0縺ｧserver謳竭P謌迄p迚亥鴛蜈･蜑・
            StatusInfo status = new StatusInfo();
            // One request and response pair is used per icon. The response object is reused across
            // the loop, so it holds only the latest reply.
            ResSetIcon res = new ResSetIcon();

            ReqSetIcon req = null;
            // Only icons with IconID 0 whose file exists in the temp edit folder are sent. With
            // none, the loop is skipped and a fresh StatusInfo is returned.
            List<SortDataModels.Professional.MFPIconInfo> appIconInfoList = this.getAppIconList(mfpIconList);
            foreach (SortDataModels.Professional.MFPIconInfo mfpIconInfo in appIconInfoList)
            {
                try
                {
                    // Building the request opens the icon file, so the stream must be closed
                    // whether or not the send succeeds.
                    req = this.makeApplicationIconRequest(apNo, apId, serverIP, mfpIconInfo);
                    status = m_SetupMain.SetIcon(req, ref res);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Closing in finally releases the file handle even when the request build or
                    // the send throws.
                    if (req != null && req.FileStream != null)
                    {
                        req.FileStream.Close();
                    }
                }

                // The total status is parsed as a 16-bit integer and compared with the
                // Status_Accepted code. Any higher value stops at that icon and returns its
                // status, so later icons are not sent. Otherwise, the last icon's status is
                // returned.
                if (Convert.ToInt16(status.TotalStatus) > (int)ResponseStatus.Status_Accepted)
                {
                    return status;
                }
            }
            return status;
        }

        /// <summary>
        /// OpenApi谿ｹ貊没'・・
        /// </summary>
        /// <returns>貅仙ｙ陦陦溽ｳｻ陦陦倥・・咏函陦・・繝壹・繧い</returns>
        public StatusInfo SetCommonIcon(short apNo, string apId, string serverIP, List<SortDataModels.Professional.MFPIconInfo> mfpIconList, ref List<SortDataModels.Panel.IconInfo> iconInfoList)
        {
            //Tal-ｽﾎ管ｼ滝縺桂僅繝ｼ繝出PI繝弱・繝繝翠v2.0縺ｧmenu隶ｯ謖渓D謌迄p迚亥鴛蜈･蜑・
            StatusInfo status = new StatusInfo();
            ResSetIcon res = new ResSetIcon();

            ReqSetIcon req = null;
            // Unlike the application-icon path, this sends icons with a non-zero IconID whose file
            // exists.
            List<SortDataModels.Professional.MFPIconInfo> cmnIconList = this.getCmnIconList(mfpIconList);
            foreach (SortDataModels.Professional.MFPIconInfo mfpIconInfo in cmnIconList)
            {
                try
                {
                    req = this.makeCommonIconRequest(apNo, apId, serverIP, mfpIconInfo);
                    status = m_SetupMain.SetIcon(req, ref res);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (req != null && req.FileStream != null)
                    {
                        req.FileStream.Close();
                    }
                }

                // On a status above Status_Accepted, this returns early. Entries already added to
                // iconInfoList for earlier icons stay there.
                if (Convert.ToInt16(status.TotalStatus) > (int)ResponseStatus.Status_Accepted)
                {
                    return status;
                }

                // Records the pairing of the local IconID with the number the device returned in
                // res.Icon.No, so the caller can map its icons to device icons.
                SortDataModels.Panel.IconInfo iconInfo = new SortDataModels.Panel.IconInfo();
                iconInfo.IconID = mfpIconInfo.IconID;
                iconInfo.IconNo = res.Icon.No;
                iconInfoList.Add(iconInfo);
            }
            return status;
        }
        /// <summary>
        /// OpenApi谿ｹランチャーアイコンリスト
        /// </summary>
        /// <param name="mfpIconList">豼竏ｪｸ</param>
        /// <returns>貅仙ｙ陦陦炉ｴ陦隰る壑邵・ｳｻ陦陦搾ｼ陬ｨ陦陦・蛟帝坩</returns>
        protected List<SortDataModels.Professional.MFPIconInfo> getCmnIconList(List<SortDataModels.Professional.MFPIconInfo> mfpIconList)
        {
            // Selects the icons for the common-icon upload: those with a non-zero IconID whose
            // file exists at base directory/EditToTemp/file name. The input list is not changed,
            // and a null list throws.
            List<SortDataModels.Professional.MFPIconInfo> iconInfoList = new List<SortDataModels.Professional.MFPIconInfo>();
            foreach (SortDataModels.Professional.MFPIconInfo iconInfo in mfpIconList)
            {
                // 蜿ｳ陦陦」謦溽､ｺ・惹B2謚蜆陷貉陦陦避逕ｨ豼髖・ｾ｡陦陦ｸ繝輔ぃ繧､繝ｫ逕ｨ豼陦陦避逕ｨ豼陦陦邊・ｳｻ豼陦陦る壼協
                string filePath = AppDomain.CurrentDomain.BaseDirectory + @"/" + SortDataModels.EnumFolderName.EditToTemp + @"/" + iconInfo.IconFileName;

                if (!iconInfo.IconID.Equals(0) && File.Exists(filePath))
                {
                    iconInfoList.Add(iconInfo);
                }
            }
            return iconInfoList;
        }
        /// <summary>
        /// OpenApi謚蜆陷露蜆邵・ｳｻ陦陦第磁莨科ｼ陬ｨ陦陦・蛟帝坩
        /// </summary>
        /// <param name="mfpIconList">豼竏ｪｸ</param>
        /// <returns>貅仙ｙ陦陦浟筍ｵ陦陦・|隴ｾ鈎陦陦樒ｳｻ陦陦搾ｼ陬ｨ陦陦・蛟帝坩</returns>
        protected List<SortDataModels.Professional.MFPIconInfo> getAppIconList(List<SortDataModels.Professional.MFPIconInfo> mfpIconList)
        {
            // The counterpart of getCmnIconList: it keeps icons whose IconID is 0 and whose file
            // exists. Each icon with an existing file falls into exactly one of the two lists.
            List<SortDataModels.Professional.MFPIconInfo> iconInfoList = new List<SortDataModels.Professional.MFPIconInfo>();
            foreach (SortDataModels.Professional.MFPIconInfo iconInfo in mfpIconList)
            {
                string filePath = AppDomain.CurrentDomain.BaseDirectory + @"/" + SortDataModels.EnumFolderName.EditToTemp + @"/" + iconInfo.IconFileName;
                if (iconInfo.IconID.Equals(0) && File.Exists(filePath))
                {
                    iconInfoList.Add(iconInfo);
                }
            }
            return iconInfoList;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// OpenApi謚蜆陷f・｡
        /// </summary>
        /// <param name="mfpIconInfo">豼蝣ｱ</param>
        /// <returns>蜈・｢譛幢ｼｬ豼陦陦溯・贈豼陦陦樒ｴ・鴻</returns>
        protected ReqSetIcon makeCommonIconRequest(short apNo, string apID, string serverIP, SortDataModels.Professional.MFPIconInfo mfpIconInfo)
        {
            // Builds a common-icon request with IconType "2", no application logo icon, and fixed
            // registration type, 48 by 48 size, color tone and palette values.
            ReqSetIcon req = new ReqSetIcon();
            req.IconType = "2";
            req.ApplicationLogoIcon = null;
            req.ApplicationRegistration = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetIconNS.ApplicationRegistration();
            req.ApplicationRegistration.No = apNo.ToString();
            req.ApplicationRegistration.ID = apID;
            req.CommonIcon = new CommonIcon();
            req.CommonIcon.RegistrationType = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.RegistrationTypeNS.RegistrationType();
            req.CommonIcon.Icon = new Icon();
            req.CommonIcon.RegistrationType.Type = "1";
            req.CommonIcon.Icon.Width = "48";
            req.CommonIcon.Icon.Height = "48";
            req.CommonIcon.Icon.ColorTone = "1";
            req.CommonIcon.Icon.PaletteNo = "1";
            // The content ID is derived from the server IP by the SDK helper.
            req.theSignedForm = OpenAPISDK.CommonLibrary.ContentIDCreater.CreateContentID(serverIP);//謳壽稗

            //譁鉄謚蜆謌ást
            req.FileStream = new System.IO.FileStream(
                System.AppDomain.CurrentDomain.BaseDirectory + @"/" + SortDataModels.EnumFolderName.EditToTemp + @"/" + mfpIconInfo.IconFileName,
                System.IO.FileMode.Open);
            return req;
        }

        /// <summary>
        /// Builds an application-logo icon request with IconType "1" and icon number "1", using the
        /// same fixed size, color tone and palette values as the common icon. It also opens the
        /// icon file, and the caller must close it.
        /// </summary>
        protected ReqSetIcon makeApplicationIconRequest(short apNo, string apID, string serverIP, SortDataModels.Professional.MFPIconInfo mfpIconInfo)
        {
            ReqSetIcon req = new ReqSetIcon();
            req.IconType = "1";
            req.ApplicationRegistration = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetIconNS.ApplicationRegistration();
            req.ApplicationRegistration.No = apNo.ToString();
            req.ApplicationRegistration.ID = apID;
            req.ApplicationLogoIcon = new ApplicationLogoIcon();
            req.ApplicationLogoIcon.Icon = new Icon();
            req.ApplicationLogoIcon.Icon.No = "1";
            req.ApplicationLogoIcon.Icon.Width = "48";
            req.ApplicationLogoIcon.Icon.Height = "48";
            req.ApplicationLogoIcon.Icon.ColorTone = "1";
            req.ApplicationLogoIcon.Icon.PaletteNo = "1";
            req.theSignedForm = OpenAPISDK.CommonLibrary.ContentIDCreater.CreateContentID(serverIP);
            //譁鉄謚蜆謌
            req.FileStream = new System.IO.FileStream(
                System.AppDomain.CurrentDomain.BaseDirectory + @"/" + SortDataModels.EnumFolderName.EditToTemp + @"/" + mfpIconInfo.IconFileName,
                System.IO.FileMode.Open);
            return req;
        }

        #endregion

        #region "Private Methods"
        /// <summary>
        /// Combines the string parts as major + minor/10. For example, "3" and "5" give 3.5. A
        /// two-digit minor carries into the whole part, so "3" and "12" give 4.2.
        /// </summary>
        private double ConvertDoubleFunctionVersion(FunctionVersion version)
        {
            try
            {
                int major = int.Parse(version.Major);
                int minor = int.Parse(version.Minor);
                double doubleVersion = (double)major + ((double)minor / (double)10);
                return doubleVersion;
            }
            catch
            {
                // A null version, or parts that are null or not integers, make this overload
                // return 0. That value stays below the 3.5 cap in InitDeviceCommunicationSetting.
                return (double)0;
            }
        }

        /// <summary>
        /// Applies the same major + minor/10 formula to the numeric fields of the APInfo. For
        /// example, major 2 and minor 1 give 2.1. The catch returns 0 for a failure such as a null
        /// APInfo.
        /// </summary>
        private double ConvertDoubleFunctionVersion(SortDataModels.AP.APInfo apInfo)
        {
            try
            {
                double doubleVersion = (double)apInfo.SETUP_FunctionVer_Major + ((double)apInfo.SETUP_FunctionVer_Minor / (double)10);
                return doubleVersion;
            }
            catch
            {
                return (double)0;
            }
        }
        #endregion

    }
}
