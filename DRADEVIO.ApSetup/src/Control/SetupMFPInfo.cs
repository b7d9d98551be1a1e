/*
 * Wraps one multifunction device, addressed by the IP and MAC given to the constructor, and
 * forwards application registration, deletion, naming, listing and device-info requests to a
 * MainControlManager held in m_SetupMain. GetDeviceDescription queries the device directly, picks
 * the highest protocol version it lists and the highest function version that m_SetupMain accepts,
 * and caches both in fields. InitCommonLibrarySetting creates m_SetupMain and applies log
 * settings. InitDeviceCommunicationSetting merges the cached versions with a SetupOpenAPISetting
 * into send, version and login settings and hands them to m_SetupMain. For the cached versions to
 * be sent, GetDeviceDescription has to run before InitDeviceCommunicationSetting, and every
 * forwarding method needs m_SetupMain to exist first.
 */
using DRADEVIO.ApSetup.DataModels;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetCustomApplicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResDeleteApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS;
using System;

namespace DRADEVIO.ApSetup.Control
{
    /// <summary>
    /// MFPの情報を保持するクラス
    /// </summary>
    public class SetupMFPInfo
    {
        #region private property

        /// <summary>
        /// IP and MAC from the constructor, copied into each AddressInfo built here; the IP alone
        /// is also used for the device description query.
        /// </summary>
        private String m_IpAddress;
        private String m_MacAddress;
        /// <summary>
        /// Address given to the MainControlManager that InitCommonLibrarySetting creates.
        /// </summary>
        private AddressInfo m_AddressInfo;
        /// <summary>
        /// Log settings built by InitCommonLibrarySetting and passed to m_SetupMain.
        /// </summary>
        private CommonLibrarySetting m_CommonLibrarySetting;
        /// <summary>
        /// Rebuilt from scratch on each InitDeviceCommunicationSetting call; holds the send,
        /// function version and login settings.
        /// </summary>
        private DeviceCommunicationSetting m_DeviceCommunicationSetting;
        /// <summary>
        /// Last description fetched by GetDeviceDescription; replaced by a new object on every
        /// call, even one that returns false.
        /// </summary>
        private OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription m_DeviceDescription;
        /// <summary>
        /// Null until InitCommonLibrarySetting runs or GetDeviceDescription reaches a function
        /// entry; the forwarding methods dereference it, so calling one earlier throws a
        /// NullReferenceException, which only GetDeviceInfo catches.
        /// </summary>
        private MainControlManager m_SetupMain;
        /// <summary>
        /// Highest protocol version found by GetDeviceDescription, with its numbers held as
        /// strings; null until a description with a support version list is read, and replaceable
        /// through the OpenAPIVersion property.
        /// </summary>
        private OpenAPIVersion m_OpenAPIVersion;
        /// <summary>
        /// Highest supported function version found by GetDeviceDescription; while it is null,
        /// InitDeviceCommunicationSetting sends an empty function version setting.
        /// </summary>
        private OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion m_SetupFunctionVersion;
        /// <summary>
        /// Rebuilt on each SetApplicationName call, so only the last name requested is kept here.
        /// </summary>
        private ReqSetCustomApplicationSetting m_ReqSetCustomApplicationSetting;
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="macAddress">MACアドレス</param>
        public SetupMFPInfo(String ipAddress, String macAddress)
        {
            // No device traffic and no manager creation happen here; the object does nothing until
            // an Init method or GetDeviceDescription runs.
            m_IpAddress = ipAddress;
            m_MacAddress = macAddress;
        }

        #endregion

        #region public

        #region Application Operation

        /// <summary>
        /// SetApplication
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public StatusInfo SetApplication(ReqApplicationRegistration input
            , ref ResApplicationRegistration output)
        {
            // The StatusInfo created here is replaced by the one m_SetupMain returns; output is
            // filled by the manager through the ref parameter.
            StatusInfo retInfo = new StatusInfo();
            retInfo = m_SetupMain.SetApplication(input, ref output);

            return retInfo;
        }

        /// <summary>
        /// Deletes the registered application with the given number and returns the manager's
        /// status unchanged.
        /// </summary>
        public StatusInfo DeleteApplication(int apNo)
        {
           
            ReqDeleteApplication input = new ReqDeleteApplication();
            ResDeleteApplication output = new ResDeleteApplication();
            StatusInfo retInfo = new StatusInfo();
            input.ApplicationRegistration = new OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS.ApplicationRegistration();
            // The number is sent as its decimal text, e.g. 3 becomes "3"; no range check is made,
            // so -1 would be sent as "-1".
            input.ApplicationRegistration.No = apNo.ToString();

            // The response object is filled by the manager and then dropped; only the status
            // reaches the caller.
            return m_SetupMain.DeleteApplication(input, ref output);

        }

        /// <summary>
        /// Sends a custom setting request that carries only the application button name.
        /// </summary>
        public StatusInfo SetApplicationName(string name)
        {
            StatusInfo retInfo = new StatusInfo();

            m_ReqSetCustomApplicationSetting = new ReqSetCustomApplicationSetting();
            m_ReqSetCustomApplicationSetting.AppButton = new AppButton();
            m_ReqSetCustomApplicationSetting.AppButton.Name = name;

            // The request stays in m_ReqSetCustomApplicationSetting after the call, until the next
            // SetApplicationName replaces it.
            retInfo = m_SetupMain.SetCustomApplicationSetting(m_ReqSetCustomApplicationSetting);

            return retInfo;
        }

        /// <summary>
        /// GetApplicationList
        /// </summary>
        /// <param name="aplist"></param>
        /// <returns></returns>
        public StatusInfo GetApplicationList(ref ResGetApplicationList aplist)
        {
            StatusInfo retInfo = new StatusInfo();

            // The caller's list is filled by the manager through the ref parameter.
            return m_SetupMain.GetApplicationList(ref aplist);
        }

        #endregion

        #region GetMFPInfo

        /// <summary>
        /// GetDeviceInfo
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public Boolean GetDeviceInfo(ref DeviceInfo deviceInfo)
        {
            // Makes the manager fetch device info, then reads it from the manager's DeviceInfo
            // property; any exception, including a null m_SetupMain, returns false and leaves
            // deviceInfo as the caller passed it.
            try
            {
                m_SetupMain.GetDeviceInfo();
                deviceInfo = m_SetupMain.DeviceInfo;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// GetDeviceDescription
        /// </summary>
        /// <param name="deviceDescription"></param>
        /// <returns></returns>
        public Boolean GetDeviceDescription(ref OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription deviceDescription)
        {
            // Uses its own DeviceDescriptionManager and does not need m_SetupMain for the query,
            // so it can run before InitCommonLibrarySetting.
            DeviceDescriptionManager m_DeviceDescriptionManager = new DeviceDescriptionManager();

            OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting m_DeviceDescriptionSetting =
                new OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.DeviceDescriptionSetting();
            // The description is requested by IP only, with the proxy switched off whatever proxy
            // SetupOpenAPISetting names.
            m_DeviceDescriptionSetting.IPAddress = m_IpAddress;
            m_DeviceDescriptionSetting.ProxySetting = new OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.ProxySetting();
            m_DeviceDescriptionSetting.ProxySetting.Enable = false;
            m_DeviceDescriptionSetting.ProxySetting.ProxyAddress = "";

            //戻り値 	0：通信失敗　1：通信成功　2：予期せぬエラー
            //通信 結果		0：シーケンスIDが不正　1：デバイス状態不正　2：予期せぬエラー(DeviceDescriptionのみ) 
            //200：成功　400：リクエスト不正　405：拒否 408：タイムアウト 503：処理再試行
            m_DeviceDescription = new OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
            // Any exception, for example a missing Configuration or External section, returns
            // false; by then deviceDescription may already have been set.
            try
            {
                OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS.ResultStatus status =
                    m_DeviceDescriptionManager.GetDeviceDescription(m_DeviceDescriptionSetting, ref m_DeviceDescription);
                // Only a ResultStatusInfo of "1" counts as success; any other value still hands
                // back the description object but returns false.
                if (status.ResultStatusInfo == "1") //通信 結果
                {
                    deviceDescription = m_DeviceDescription;

                    // When the support list is absent, m_OpenAPIVersion keeps whatever an earlier
                    // call stored.
                    if (m_DeviceDescription.Configuration.SupportVersionList != null && m_DeviceDescription.Configuration.SupportVersionList.SupportVersion != null)
                    {
                        //APIバージョン
                        OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.OpenApiVersion apiVersion = new OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.OpenApiVersion();
                        apiVersion.ProtocolVersion = new OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.ProtocolVersion();
                        apiVersion.ProtocolVersion.Major = 0;
                        apiVersion.ProtocolVersion.Minor = 0;
                        foreach (OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.SupportVersion supportVer in m_DeviceDescription.Configuration.SupportVersionList.SupportVersion)
                        {
                            if ((apiVersion.ProtocolVersion.Major < supportVer.OpenApiVersion.ProtocolVersion.Major)
                                || (apiVersion.ProtocolVersion.Major == supportVer.OpenApiVersion.ProtocolVersion.Major
                                    && apiVersion.ProtocolVersion.Minor < supportVer.OpenApiVersion.ProtocolVersion.Minor))
                            {
                                apiVersion = supportVer.OpenApiVersion;
                            }
                        }

                        // Converts the chosen version into the setup library's type, with numbers
                        // turned into strings, e.g. 2 and 1 become "2" and "1". If no entry beats
                        // 0.0, the seed remains and "0"/"0" is stored with no implement version.
                        m_OpenAPIVersion = new OpenAPIVersion();
                        if (apiVersion.ProtocolVersion != null)
                        {
                            m_OpenAPIVersion.ProtocolVersion = new OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS.ProtocolVersion();
                            m_OpenAPIVersion.ProtocolVersion.Major = apiVersion.ProtocolVersion.Major.ToString();
                            m_OpenAPIVersion.ProtocolVersion.Minor = apiVersion.ProtocolVersion.Minor.ToString();
                        }
                        // The implement version is copied only when the chosen entry has one;
                        // otherwise it stays null.
                        if (apiVersion.ImplementVersion != null)
                        {
                            m_OpenAPIVersion.ImplementVersion = new OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS.ImplementVersion();
                            m_OpenAPIVersion.ImplementVersion.Core = apiVersion.ImplementVersion.Core;
                            m_OpenAPIVersion.ImplementVersion.DeviceCustomize = apiVersion.ImplementVersion.DeviceCustomize;
                        }
                    }


                    //機能バージョン
                    if (m_DeviceDescription.External.FunctionInfoList != null
                        && m_DeviceDescription.External.FunctionInfoList.FunctionInfo != null)
                    {
                        // Picks the highest function version among the entries m_SetupMain reports
                        // as supported, using the same major-then-minor rule as above.
                        OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo high_funcinfo = null;
                        foreach (OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.FunctionInfo func in m_DeviceDescription.External.FunctionInfoList.FunctionInfo)
                        {
                            // m_SetupMain is created here when missing, with the constructor's
                            // addresses but without the log settings InitCommonLibrarySetting
                            // applies.
                            if (m_SetupMain == null)
                            {
                                AddressInfo addrInfo = new AddressInfo();
                                addrInfo.IPAddress = m_IpAddress;
                                addrInfo.MacAddress = m_MacAddress;
                                m_SetupMain = new MainControlManager(addrInfo);
                            }
                            //対象アプリのみ
                            if (!m_SetupMain.IsSupportedFunctionVersion(func))
                            {
                                continue;
                            }

                            // The first supported entry becomes the candidate; later ones replace
                            // it only when newer. Example: 1.5, then 2.0, then another 2.0 leaves
                            // the first 2.0.
                            if (high_funcinfo == null)
                            {
                                high_funcinfo = func;
                                continue;
                            }
                            else
                            {
                                if (func.FunctionVersion.Major > high_funcinfo.FunctionVersion.Major)
                                {
                                    high_funcinfo = func;
                                    continue;
                                }
                                else if (func.FunctionVersion.Major == high_funcinfo.FunctionVersion.Major)
                                {
                                    if (func.FunctionVersion.Minor > high_funcinfo.FunctionVersion.Minor)
                                    {
                                        high_funcinfo = func;
                                        continue;
                                    }
                                }
                            }
                        }
                        // If no entry is supported, m_SetupFunctionVersion keeps whatever an
                        // earlier call stored.
                        if (high_funcinfo != null)
                        {
                            m_SetupFunctionVersion = new OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                            // Type and version numbers are stored as strings and Special is always
                            // set empty; InitDeviceCommunicationSetting later compares this
                            // ApplicationType against "6".
                            m_SetupFunctionVersion.ApplicationType = high_funcinfo.Type.ToString();
                            m_SetupFunctionVersion.Major = high_funcinfo.FunctionVersion.Major.ToString();
                            m_SetupFunctionVersion.Minor = high_funcinfo.FunctionVersion.Minor.ToString();
                            m_SetupFunctionVersion.Special = "";
                        }
                    }
                }
                else
                {
                    deviceDescription = m_DeviceDescription;
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Init

        /// <summary>
        /// InitCommonLibrarySetting
        /// </summary>
        /// <param name="openAPISetting"></param>
        public void InitCommonLibrarySetting(SetupOpenAPISetting openAPISetting)
        {
            // Each call builds new log settings and a new MainControlManager, replacing the
            // reference to any manager made earlier, including one GetDeviceDescription created.
            // There is no try block, so a null log path throws from Trim straight to the caller.
            m_CommonLibrarySetting = new CommonLibrarySetting();
            m_CommonLibrarySetting.LogInfo = new LogInfo();
            m_CommonLibrarySetting.LogInfo.OutputFolder = openAPISetting.OpenAPILogFilePath.Trim();
            m_CommonLibrarySetting.LogInfo.OutputType = openAPISetting.OpenAPILogOutputType;
            m_CommonLibrarySetting.LogInfo.MaxSize = openAPISetting.OpenAPILogMaxSize;

            m_AddressInfo = new AddressInfo();
            m_AddressInfo.IPAddress = m_IpAddress;
            m_AddressInfo.MacAddress = m_MacAddress;

            m_SetupMain = new MainControlManager(m_AddressInfo);
            m_SetupMain.InitCommonLibrarySetting(m_CommonLibrarySetting);
        }

        /// <summary>
        /// InitDeviceCommunicationSetting
        /// </summary>
        /// <param name="openAPISetting"></param>
        /// <returns></returns>
        public Boolean InitDeviceCommunicationSetting(SetupOpenAPISetting openAPISetting)
        {
            // Any exception returns false, including a null string setting reaching Trim or a null
            // m_SetupMain at the final call; whatever was built up to then stays in
            // m_DeviceCommunicationSetting but is not handed over.
            try
            {
                m_DeviceCommunicationSetting = new DeviceCommunicationSetting();

                m_DeviceCommunicationSetting.SendSetting = new SendSetting();
                // An OpenAPIVersion object is always sent; it stays empty when no protocol version
                // has been cached.
                m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion = new OpenAPIVersion();
                if (m_OpenAPIVersion != null)
                {
                    m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion = new ProtocolVersion();
                    // Expects the cached version to have a ProtocolVersion; a value set through
                    // the OpenAPIVersion property without one throws here and the method returns
                    // false.
                    m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major = m_OpenAPIVersion.ProtocolVersion.Major;
                    m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = m_OpenAPIVersion.ProtocolVersion.Minor;
                    // This reads ImplementVersion from the cached version, which is left null when
                    // the device reports none. The implement part is then not sent.
                    if (m_OpenAPIVersion.ImplementVersion != null)
                    {
                        m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ImplementVersion = new ImplementVersion();
                        m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ImplementVersion.Core = m_OpenAPIVersion.ImplementVersion.Core;
                        m_DeviceCommunicationSetting.SendSetting.OpenAPIVersion.ImplementVersion.DeviceCustomize = m_OpenAPIVersion.ImplementVersion.DeviceCustomize;
                    }
                }
                // Port, SSL flag and timeout are copied as they are, without range checks; their
                // defaults are 0 and false.
                m_DeviceCommunicationSetting.SendSetting.Port = openAPISetting.Port;
                m_DeviceCommunicationSetting.SendSetting.Ssl = openAPISetting.IsSsl;
                m_DeviceCommunicationSetting.SendSetting.Timeout = openAPISetting.Timeout;

                m_DeviceCommunicationSetting.SendSetting.ProxySetting = new ProxySetting();
                m_DeviceCommunicationSetting.SendSetting.ProxySetting.Enable = openAPISetting.IsProxySetting;
                // The proxy address and the credentials below are trimmed of surrounding
                // whitespace before being stored.
                m_DeviceCommunicationSetting.SendSetting.ProxySetting.ProxyAddress = openAPISetting.ProxyAddress.Trim();

                m_DeviceCommunicationSetting.SendSetting.OpenAPIAuthentication = new OpenAPIAuthentication();
                m_DeviceCommunicationSetting.SendSetting.OpenAPIAuthentication.UserName = openAPISetting.OpenAPIUserName.Trim();
                m_DeviceCommunicationSetting.SendSetting.OpenAPIAuthentication.Password = openAPISetting.OpenAPIPassword.Trim();

                m_DeviceCommunicationSetting.FunctionVersionSetting = new FunctionVersionSetting();
                // Without a cached function version, FunctionVersionSetting is sent with no
                // FunctionVersion inside.
                if (null != m_SetupFunctionVersion)
                {
                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion = new OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS.FunctionVersion();
                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.ApplicationType = m_SetupFunctionVersion.ApplicationType;
                    // For application type "6" the major and minor come from the configured
                    // SETUP_FunctionVer values, converted to strings, instead of from the device;
                    // any other type uses the device's highest supported version.
                    if (m_SetupFunctionVersion.ApplicationType == "6")
                    {
                        m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major = openAPISetting.SETUP_FunctionVer_Major.ToString();
                        m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor = openAPISetting.SETUP_FunctionVer_Minor.ToString();
                    }
                    else
                    {
                        m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Major = m_SetupFunctionVersion.Major;
                        m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Minor = m_SetupFunctionVersion.Minor;
                    }
                    m_DeviceCommunicationSetting.FunctionVersionSetting.FunctionVersion.Special = m_SetupFunctionVersion.Special;
                }

                ///Loginのread/write追加
                m_DeviceCommunicationSetting.DeviceLoginSetting = new OpenAPISDK.SequenceSetupLibrary.IF.Common.DeviceLoginSettingNS.DeviceLoginSetting();
                // DeviceLock is sent as its decimal text, e.g. 1 becomes "1".
                m_DeviceCommunicationSetting.DeviceLoginSetting.DeviceLock = openAPISetting.DeviceLock.ToString();
                m_DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo = new OpenAPISDK.SequenceSetupLibrary.IF.Common.DeviceLoginSettingNS.OperatorInfo();
                m_DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserName = openAPISetting.UserName.Trim();
                m_DeviceCommunicationSetting.DeviceLoginSetting.OperatorInfo.UserPassword = openAPISetting.UserPassword.Trim();

                // Passed to the manager only after every field is built, so a failure above hands
                // nothing over from this call.
                m_SetupMain.InitDeviceCommunicationSetting(m_DeviceCommunicationSetting);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Accessor

        /// <summary>
        /// Lets a caller read the version cached by GetDeviceDescription or replace it before
        /// InitDeviceCommunicationSetting; nothing is checked on set.
        /// </summary>
        public OpenAPIVersion OpenAPIVersion
        {
            get
            {
                return m_OpenAPIVersion;
            }
            set
            {
                m_OpenAPIVersion = value;
            }
        }


        #endregion

        #endregion
    }
}
