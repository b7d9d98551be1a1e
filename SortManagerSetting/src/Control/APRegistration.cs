using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.AP;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortManagerApSetup.Control;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Control
{
    /// <summary>
    /// Registers this application on an MFP's panel, removes it and reads its state, through
    /// 029's SetupMFPInfo and the setup SDK. Results: 0 done; 1 the MFP can't be reached;
    /// 2 the MFP refused the request; 3 (APRegist) already registered / (APDelete) not registered.
    /// </summary>
    public class APRegistration
    {
        /// <summary>Connects to the MFP with the program's OpenAPI setting; null when it can't be reached.</summary>
        private SetupMFPInfo Connect(MFPInfo mfpInfo, string apId)
        {
            if (mfpInfo == null) return null;
            InternalDataControl data = InternalDataControlSingleton.GetInstance();
            SetupMFPInfo setup = new SetupMFPInfo(mfpInfo.IPAddress, mfpInfo.MACAddress);
            var description = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
            if (!setup.GetDeviceDescription(ref description)) return null;
            data.OpenAPISetting.UserPassword = mfpInfo.AdminPass;
            setup.InitCommonLibrarySetting(data.OpenAPISetting);
            APInfo apInfo = data.APDataAccess.GetAPInfo(apId) ?? new APInfo();
            setup.InitDeviceCommunicationSetting(data.OpenAPISetting, apInfo);
            return setup;
        }

        /// <summary>The application's entry as the wizard staged it (it saves before registering), else as loaded.</summary>
        private static APInfo StagedAPInfo(string apId)
        {
            string staged = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/" + DRADEVIO.SortDataModels.EnumFolderName.TemporaryFolder + "/APSetting.xml";
            APDataAccess apAccess = new APDataAccess();
            if (System.IO.File.Exists(staged) && apAccess.Initialize(staged))
            {
                return apAccess.GetAPInfo(apId);
            }
            return InternalDataControlSingleton.GetInstance().APDataAccess.GetAPInfo(apId);
        }

        private static bool IsOK(StatusInfo status)
        {
            return status != null && Convert.ToInt16(status.TotalStatus) <= 1;
        }

        /// <summary>The registration number of apId on the MFP, null when absent; throws when the list can't be read.</summary>
        private static string FindApNo(SetupMFPInfo setup, string apId)
        {
            ResGetApplicationList list = new ResGetApplicationList();
            if (!IsOK(setup.GetApplicationList(ref list))) throw new InvalidOperationException("GetApplicationList");
            if (list.ApplicationRegistrationList != null && list.ApplicationRegistrationList.ApplicationRegistration != null)
            {
                foreach (var ap in list.ApplicationRegistrationList.ApplicationRegistration)
                {
                    if (ap.ID == apId) return ap.No;
                }
            }
            return null;
        }

        private static MFPInfo Select(string mfpName, PanelControlDataAccess panelData)
        {
            return panelData == null ? null : panelData.SelectMFPInfo(mfpName);
        }

        /// <summary>
        /// Registers apId under its application name. Keys: EnumRegistResult (see the class),
        /// RegAPStatus (1 once the MFP holds the registration) and ApNo.
        /// </summary>
        public Dictionary<string, int> APRegist(MFPInfo mfpInfo, string apId, PanelControlDataAccess panelData)
        {
            Dictionary<string, int> result = new Dictionary<string, int>() { { "EnumRegistResult", 1 }, { "RegAPStatus", 0 }, { "ApNo", 0 } };
            try
            {
                SetupMFPInfo setup = Connect(mfpInfo, apId);
                if (setup == null) return result;
                if (FindApNo(setup, apId) != null)
                {
                    result["EnumRegistResult"] = 3;
                    return result;
                }
                APInfo apInfo = StagedAPInfo(apId);
                ReqApplicationRegistration req = new ReqApplicationRegistration();
                req.ApplicationRegistration = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS.ApplicationRegistration();
                req.ApplicationRegistration.ID = apId;
                // The name the panel shows: the application name of APSetting (frmApplication edits it), the
                // machine name while that is empty, as the wizard shows it.
                req.ApplicationRegistration.Name = apInfo != null && !string.IsNullOrEmpty(apInfo.APName) ? apInfo.APName : System.Net.Dns.GetHostName();
                ResApplicationRegistration res = new ResApplicationRegistration();
                if (!IsOK(setup.SetApplication(req, ref res)))
                {
                    result["EnumRegistResult"] = 2;
                    return result;
                }
                result["RegAPStatus"] = 1;
                result["ApNo"] = Convert.ToInt32(res.ApplicationRegistration.No);
                result["EnumRegistResult"] = 0;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.ToString());
                result["EnumRegistResult"] = 2;
            }
            return result;
        }

        /// <summary>Removes apId from the named MFP.</summary>
        public int APDelete(string mfpName, string apId, PanelControlDataAccess panelData)
        {
            try
            {
                SetupMFPInfo setup = Connect(Select(mfpName, panelData), apId);
                if (setup == null) return 1;
                string apNo = FindApNo(setup, apId);
                if (apNo == null) return 3;
                return IsOK(setup.DeleteApplication(Convert.ToInt32(apNo))) ? 0 : 2;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.ToString());
                return 2;
            }
        }

        /// <summary>Removes the registration number apNo from the named MFP (the rollback of a failed APRegist).</summary>
        public int APDeleteApNoSpecification(string mfpName, string apId, PanelControlDataAccess panelData, short apNo)
        {
            try
            {
                SetupMFPInfo setup = Connect(Select(mfpName, panelData), apId);
                if (setup == null) return 1;
                return IsOK(setup.DeleteApplication(apNo)) ? 0 : 2;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.ToString());
                return 2;
            }
        }

        /// <summary>The EnumRegistrationState of apId on the named MFP; null when it can't be read.</summary>
        public int? GetAPState(string mfpName, string apId, PanelControlDataAccess panelData)
        {
            try
            {
                SetupMFPInfo setup = Connect(Select(mfpName, panelData), apId);
                if (setup == null) return null;
                return (int)(FindApNo(setup, apId) != null ? EnumRegistrationState.Registered : EnumRegistrationState.NotRegistered);
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.ToString());
                return null;
            }
        }

        /// <summary>Reads the state of apId on the named MFP into its MFPInfo; false when it can't be read.</summary>
        public bool UpdateAPState(string mfpName, string apId, PanelControlDataAccess panelData)
        {
            int? state = GetAPState(mfpName, apId, panelData);
            MFPInfo info = Select(mfpName, panelData);
            if (state.HasValue && info != null) info.RegistrationState = state.Value;
            return state.HasValue;
        }
    }
}
