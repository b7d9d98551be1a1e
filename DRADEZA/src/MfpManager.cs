/*
 * Registers, removes and checks the scanning application on a multifunction device through the
 * SDK's MainControlManagerFacade. RegisterApplicationOnMFP reads the Open API server port from
 * preferences and removes any earlier copy with CleanAppOnMFP. It then builds a facade with
 * CreateSetupManager, fills a ScanTypeDApplicationSetting and sets the panel button name. Finally
 * it logs in, submits the setting and logs out. CreateSetupManager first calls returnSSLandPort,
 * which overwrites the shared static PORT and SSL with the values the device reports, so each
 * facade built afterwards and the registered setting use them.
 */
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationSettingNS;
using OBSCommunication;
using OPI;
using System;
using System.Net;
using SequenceCommonLibrary = DRADEVIO.OpenAPISDK.SequenceCommonLibrary;
using DeviceDescriptionManager = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.DeviceDescriptionManager;
using DeviceDescriptionNS = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DeviceDescriptionSettingNS = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using ResApplicationRegistrationNS = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS;

namespace DRADEZA
{
    public static class MFPManager                       
    {
        public static MainControlManager gSetupMainControlManager;
        /// <summary>
        /// This is the device-side port used by CreateSetupManager. It starts at 50001 and is
        /// replaced by the device's reported Open API port whenever returnSSLandPort gets a
        /// description with status "1".
        /// </summary>
        public static ushort PORT = 50001;
        /// <summary>
        /// This is the port of the local Open API server that the device calls back.
        /// RegisterApplicationOnMFP reloads it from the OPEN_API_PORT preference on each call.
        /// </summary>
        public static int openApiServerPort = 50002;
        /// <summary>
        /// Shared by the device connection in CreateSetupManager and by appSetting.Server.UseSSL,
        /// so the registered callback uses the same SSL mode the device reported.
        /// </summary>
        public static bool SSL;
        /// <summary>
        /// CleanAppOnMFP sets this to true after a successful deletion, and nothing in this class
        /// sets it back to false.
        /// </summary>
        public static bool deleteSucceded;

        /// <summary>
        /// Returns true only when SetApplication reports SUCCESS. PARTIAL_SUCCESS, any other code
        /// and any exception all return false after logging.
        /// </summary>
        public static bool RegisterApplicationOnMFP(Mfp mfpConf)
        {
            try
            {
                //Port OPENAPI Server
                try {if (OPI.PreferencesManager.GetValueOfAttribute("OPEN_API_PORT") != null)
                        openApiServerPort = int.Parse(OPI.PreferencesManager.GetValueOfAttribute("OPEN_API_PORT"));
                    else
                                {
                        PreferencesManager.SetAttributeValue("OPEN_API_PORT","50002");
                        openApiServerPort = int.Parse(OPI.PreferencesManager.GetValueOfAttribute("OPEN_API_PORT"));
                                }

                }
                        
                catch(Exception ex)
                {
                    // Falls back to 50002 and stores it, so the next call reads a value that
                    // parses.
                    openApiServerPort = 50002;
                    OPI.PreferencesManager.SetAttributeValue("OPEN_API_PORT", "50002");
                    OPI.LogFileManager.Error("Impossible de lire la valeur, veuillez mettre un numéro de port OPENAPI valide, Port 50002 remis",typeof(MFPManager),ex);
                }

                OPI.LogFileManager.Info("Port MFP :" + PORT, typeof(MFPManager), null);

                //Clean existing applications
                CleanAppOnMFP(mfpConf);
                
                //Set up manager to get and set connection settings for device
                MainControlManagerFacade mainControlManagerFacade = CreateSetupManager(mfpConf);

                //Set application paramters
                ScanTypeDApplicationSetting appSetting = new ScanTypeDApplicationSetting();
                appSetting.AutoNumbering = true;
                appSetting.ID = "OBS";
                appSetting.Name = OBSConst.MFP_APPLICATON_NAME;
                appSetting.Node = "OBS";

                // The device uses this address together with openApiServerPort to reach this
                // program's server.
                appSetting.Server.Address = Utility.IpAddress;
                appSetting.Server.Port = openApiServerPort;
                appSetting.Server.Timeout = 60;
                appSetting.Server.UseSSL = SSL;
                OPI.LogFileManager.Info("SSL :" + SSL.ToString(), typeof(MFPManager), null);
                appSetting.Function.AuthenticationType = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationSettingNS.ApplicationAuthenticationType.DEVICE_LOGIN;
                appSetting.Function.EnableJobNotify = true;
                // Job notifications use the same server settings as the main callback.
                appSetting.Function.JobNotifyServer = appSetting.Server;

                appSetting.FunctionVersion.Major = "3";
                appSetting.FunctionVersion.Minor = "1";

                // The logo and icon number 1 share the same panel file. Icons 2 to 6 are taken
                // from the icon folder by file name.
                appSetting.LogoIcon = new IconRegistrationItem();
                appSetting.LogoIcon.IconFilePath = OBSConst.MFPPnl;

                appSetting.CommonIcons = new IconRegistrationItemCollection();

                IconRegistrationItem commonIcon = new IconRegistrationItem();
                commonIcon.IconNumber = 1;
                commonIcon.IconFilePath = OBSConst.MFPPnl;
                appSetting.CommonIcons.Add(commonIcon);

                IconRegistrationItem commonIcon2 = new IconRegistrationItem();
                commonIcon2.IconNumber = 2;
                commonIcon2.IconFilePath = OBSConst.OPEN_API_ICONES_FOLDER + "texte.pnl";
                appSetting.CommonIcons.Add(commonIcon2);

                IconRegistrationItem commonIcon3 = new IconRegistrationItem();
                commonIcon3.IconNumber = 3;
                commonIcon3.IconFilePath = OBSConst.OPEN_API_ICONES_FOLDER + "date.pnl";
                appSetting.CommonIcons.Add(commonIcon3);

                IconRegistrationItem commonIcon4 = new IconRegistrationItem();
                commonIcon4.IconNumber = 4;
                commonIcon4.IconFilePath = OBSConst.OPEN_API_ICONES_FOLDER + "liste.pnl";
                appSetting.CommonIcons.Add(commonIcon4);
                IconRegistrationItem commonIcon5 = new IconRegistrationItem();
                commonIcon5.IconNumber = 5;
                commonIcon5.IconFilePath = OBSConst.OPEN_API_ICONES_FOLDER + "nombre.pnl";
                appSetting.CommonIcons.Add(commonIcon5);
                IconRegistrationItem commonIcon6 = new IconRegistrationItem();
                commonIcon6.IconNumber = 6;
                commonIcon6.IconFilePath = OBSConst.OPEN_API_ICONES_FOLDER + "decimal.pnl";
                appSetting.CommonIcons.Add(commonIcon6);
                // Capacity is set to 6, the number of icons added above.
                appSetting.CommonIcons.Capacity = 6;

                //Set application name in Panel button
                try
                {
                    // A failure here is only logged, and registration continues either way.
                    ConnectionResult returnCodeForMode = mainControlManagerFacade.SetExternalAppsButtonName(OBSConst.mfpPanelName);
                    if (returnCodeForMode == ConnectionResult.SUCCESS)
                        OPI.LogFileManager.Info("Panel button name set to " + OBSConst.mfpPanelName, typeof(MFPManager), null);
                    else
                        OPI.LogFileManager.Info("Failed to set Panel Button Name", typeof(MFPManager), null);
                }
                catch (Exception ex)
                {
                    OPI.LogFileManager.Error("Failed to set Panel Button Name", typeof(MFPManager), ex);
                }
                
                //Register application with device
                ResApplicationRegistrationNS.ResApplicationRegistration resApplReg = new ResApplicationRegistrationNS.ResApplicationRegistration();
                try
                {
                    //first login without informing device of current application registration status
                    ConnectionResult returnCode = mainControlManagerFacade.Login();
                    if (returnCode == ConnectionResult.FAILURE)
                        OPI.LogFileManager.Info("Failed to login to MFP" + mfpConf.IpAdress + GetErrorMessageFromMCM(mainControlManagerFacade), typeof(MFPManager), null);

                    int appNo = 0;
                    // appNo receives the number the device assigns to the application, and it is
                    // only logged.
                    returnCode = mainControlManagerFacade.SetApplication(appSetting, out appNo);
                    OPI.LogFileManager.Info("Application Num :" + appNo, typeof(MFPManager), null);
                    if (returnCode == ConnectionResult.SUCCESS)
                    {
                        OPI.LogFileManager.Info("Application Registered on " + mfpConf.IpAdress, typeof(MFPManager), null);
                        return true;
                    }
                    else if (returnCode == ConnectionResult.PARTIAL_SUCCESS)
                    {
                        OPI.LogFileManager.Info("Application only partially registered" + mfpConf.IpAdress + GetErrorMessageFromMCM(mainControlManagerFacade), typeof(MFPManager), null);
                        return false;
                    }
                    else
                    {
                        OPI.LogFileManager.Info("Application did not register correctly" + mfpConf.IpAdress + GetErrorMessageFromMCM(mainControlManagerFacade), typeof(MFPManager), null);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    OPI.LogFileManager.Info("Could not communicate with MFP - check settings." + mfpConf.IpAdress + GetErrorMessageFromMCM(mainControlManagerFacade),typeof(MFPManager), ex);
                    return false;
                }
                finally
                {
                    // This runs on every exit from the try, including the return statements inside
                    // it. The session is closed after success, partial success or an exception.
                    mainControlManagerFacade.Logout();
                }

            }
            catch (Exception ex)
            {
                // This catch handles exceptions raised outside the login block, for example while
                // the setting is being built.
                OPI.LogFileManager.Fatal("register application on MFP  error :" + ex.Message, typeof(MFPManager), ex);
                return false;
            }
        }

        /// <summary>
        /// Returns a facade that is configured but not logged in; RegisterApplicationOnMFP calls
        /// Login on it explicitly. If any step throws, the message is logged and null is returned.
        /// </summary>
        public static MainControlManagerFacade CreateSetupManager(Mfp mfp)
        {
            try
            {
                // This call must come before InitDeviceCommunicationSetting, which reads PORT and
                // SSL. When the device query fails, both keep their previous values, which are
                // 50001 and false on first use.
                returnSSLandPort(mfp.IpAdress, ref SSL,ref PORT); 
                MainControlManagerFacade mainControlManagerFacade = new MainControlManagerFacade(mfp.IpAdress);
                mainControlManagerFacade.InitCommonLibrarySetting(LogLevel.INFO, OBSConst.LOG_FOLDER);
                // The connection uses the device's Open API user and password, plus the "Admin"
                // account with mfp.Password.
                mainControlManagerFacade.InitDeviceCommunicationSetting(SetupFunctionVersionType.FT_05, (int)PORT, 30000, SSL,
                    mfp.UserOpenAPI, mfp.PwdOpenAPI, "Admin", mfp.Password);
                return mainControlManagerFacade;
            }
            catch (Exception ex) 
            {
                OPI.LogFileManager.Info(ex.Message, typeof(MFPManager), ex);
                return null;
            }
        }

        /// <summary>
        /// Get error message from MCM for display in logs/messageboxes.
        /// </summary>
        /// <param name="mcmFacade"></param>
        /// <returns></returns>
        private static string GetErrorMessageFromMCM(MainControlManagerFacade mcmFacade)
        {
            // Follows LastConnectionError down to the first status error's description and returns
            // it prefixed with ": ", so description X gives ": X". If any link is null or the list
            // is empty, the exception is logged and an empty string is returned, so callers can
            // always append the result.
            string msg = string.Empty;
            try
            {
                msg = msg + ": " + mcmFacade.LastConnectionError.ErrorInfoList.StatusErrorInfo[0].Result.ErrorInfo.Description;
            }
            catch(Exception ex)
            {
                OPI.LogFileManager.Info(ex.Message, typeof(MFPManager), ex);
            }
            return msg;
            
        }

        /// <summary>
        /// Delete the MFP application if it was installed
        /// </summary>
      public static bool CleanAppOnMFP(Mfp mfp)
        {
            try {

                // Uses its own facade, separate from the one RegisterApplicationOnMFP creates, and
                // does not log in before listing.
                MainControlManagerFacade mainControlManagerFacade = CreateSetupManager(mfp);
                DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfoCollection appList = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfoCollection();

                //Delete application if it was already installed
                if (mainControlManagerFacade.GetApplicationList(out appList) == ConnectionResult.SUCCESS)
                {
                    bool existed = false;
                    String name = String.Empty;
                    foreach (DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS.ApplicationInfo item in appList)
                    {
                        if (item.Name == OBSConst.MFP_APPLICATON_NAME)
                        {
                            name = item.Name;
                            // Only FAILURE is treated as a failed deletion, and any other result
                            // code counts as success.
                            if (mainControlManagerFacade.DeleteApplication(item.No) == ConnectionResult.FAILURE)
                            {
                                OPI.LogFileManager.Info("Failed to delete " + name + " from " + mfp.IpAdress + GetErrorMessageFromMCM(mainControlManagerFacade) , typeof(MFPManager), null);
                                return false;
                            }
                            else
                            {
                                deleteSucceded = true;
                                OPI.LogFileManager.Info(name + "Deleted from " + mfp.IpAdress, typeof(MFPManager), null);
                                return true;
                            }
                        }
                    }
                    // Reached when no entry matched, which is reported as success because there
                    // was nothing to remove.
                    if (!existed)
                    {
                        OPI.LogFileManager.Info(name + " wasn't installed on " + mfp.IpAdress, typeof(MFPManager), null);
                        return true;
                    }
                }
                else
                {
                    // When the application list cannot be read, this branch builds an error text
                    // and then falls through to return false.
                    string msg = "Failed to get application list";
                    try
                    {
                        msg = msg + ", " + mainControlManagerFacade.LastConnectionError.ErrorInfoList.StatusErrorInfo[0].Result.ErrorInfo.Description;
                    }
                    catch (Exception ex)
                    {
                        OPI.LogFileManager.Error(msg, typeof(MFPManager), ex);
                    }

                }
            }
            catch (Exception ex)
            {
                OPI.LogFileManager.Info("Failed to delete application from" + mfp.IpAdress, typeof(MFPManager), ex);
            }
            // Reached after a failed list request or after an exception.
            return false;
        }

        /// <summary>
        /// Determine IP address of this PC
        /// </summary>
        /// <returns>Returns IP address</returns>
        public static string getLocalIP()
        {
            try
            {
                // Takes the first address in the list returned for this host's name, so IPv4 or
                // IPv6 depends on the list order. Any exception is logged and an empty string is
                // returned.
                IPHostEntry hostEntry = Utility.DnsResolveName(Dns.GetHostName());

                return hostEntry.AddressList[0].ToString();
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(MFPManager), ex);
                return "";
            }
        }

        /// <summary>
        /// Queries the device description at IpMFP. Only when the result status is "1" does it copy
        /// the reported Open API port and SSL flag into the ref arguments. Otherwise, or on an
        /// exception, both keep their incoming values, which for CreateSetupManager are the static
        /// PORT and SSL.
        /// </summary>
        public static void returnSSLandPort(string IpMFP, ref bool SSL, ref ushort port)
        {
            try
            {
                DeviceDescriptionNS.DeviceDescription deviceDescription = new DeviceDescriptionNS.DeviceDescription();
                DeviceDescriptionSettingNS.DeviceDescriptionSetting deviceDescriptionSettingCondition = new DeviceDescriptionSettingNS.DeviceDescriptionSetting();
                DeviceDescriptionManager deviceDescriptionManager = new DeviceDescriptionManager();
                deviceDescriptionSettingCondition.IPAddress = IpMFP;
                SequenceCommonLibrary.IF.ResDeviceDescriptionNS.ResDeviceDescription DeviceDescriptionResult;
                DeviceDescriptionResult = deviceDescriptionManager.GetDeviceDescription(deviceDescriptionSettingCondition, ref deviceDescription);
                if (DeviceDescriptionResult.ResultStatusInfo == "1")
                {
                    port = deviceDescription.Configuration.OpenApiConfiguration.PortNo;
                    SSL = deviceDescription.Configuration.OpenApiConfiguration.Ssl;
                }

            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message ?? "", typeof(MFPManager), ex);
            }
           
        }

        /// <summary>
        /// Runs the same device description query as returnSSLandPort but only reports whether the
        /// status is "1". Any other status, or an exception, gives false.
        /// </summary>
        public static bool MfpExist(string IpMFP)
        {
            try
            {
                DeviceDescriptionNS.DeviceDescription deviceDescription = new DeviceDescriptionNS.DeviceDescription();
                DeviceDescriptionSettingNS.DeviceDescriptionSetting deviceDescriptionSettingCondition = new DeviceDescriptionSettingNS.DeviceDescriptionSetting();
                DeviceDescriptionManager deviceDescriptionManager = new DeviceDescriptionManager();
                deviceDescriptionSettingCondition.IPAddress = IpMFP;
                SequenceCommonLibrary.IF.ResDeviceDescriptionNS.ResDeviceDescription DeviceDescriptionResult;
                DeviceDescriptionResult = deviceDescriptionManager.GetDeviceDescription(deviceDescriptionSettingCondition, ref deviceDescription);
                if (DeviceDescriptionResult.ResultStatusInfo == "1")
                    return true;
                return false;


            }
            catch (Exception ex)
            {
                LogFileManager.Error(ex.Message ?? "", typeof(MFPManager), ex);
                return false;
            }
        }

        /// <summary>
        /// Set button name on panel
        /// </summary>
        public static bool SetPanelButtonName(Mfp mfp)
        {
            try
            {
                // Building a fresh facade also refreshes PORT and SSL. The method returns true
                // only when the device reports SUCCESS, and other results or exceptions give
                // false.
                MainControlManagerFacade mainControlManagerFacade = CreateSetupManager(mfp);
                if (mainControlManagerFacade.SetExternalAppsButtonName(OBSConst.mfpPanelName) == ConnectionResult.SUCCESS)
                {
                    OPI.LogFileManager.Info("Panel button name set to " + OBSConst.mfpPanelName, typeof(MFPManager), null);
                    return true;
                }
                else
                {
                OPI.LogFileManager.Info("Failed to set Panel Button Name", typeof(MFPManager), null);
                }
            }
            catch(Exception ex)
            {
                LogFileManager.Error(ex.Message ?? "", typeof(MFPManager), ex);
            }
    return false;
        }
    }
}
