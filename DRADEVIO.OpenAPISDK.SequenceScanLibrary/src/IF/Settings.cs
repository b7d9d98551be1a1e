using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using FunctionVersion = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS.FunctionVersion;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting : DataModelsBase<CommonLibrarySetting>
    {
        public LogInfo LogInfo;
        public CheckDataInfo CheckDataInfo;
    }

    /// <summary>The SDK log: OutputType 0 (none) to 8, the folder and the size at which the file is rolled over.</summary>
    public class LogInfo
    {
        public int OutputType;
        public string OutputFolder;
        public long MaxSize;
    }

    public class CheckDataInfo
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : DataModelsBase<DeviceCommunicationSetting>
    {
        public SendSetting SendSetting;
        public ReceiveSetting ReceiveSetting;
        public SessionSetting SessionSetting;
        public FunctionVersionSetting FunctionVersionSetting;
    }

    /// <summary>Calls to the device: its OpenAPI port (50001 unless the device description says otherwise).</summary>
    public class SendSetting
    {
        public int Port;
        public bool Ssl;
        public int Timeout;
        public OpenAPIVersion OpenAPIVersion;
        public OpenAPIAuthentication OpenAPIAuthentication;
        public ProxySetting ProxySetting;
    }

    public class OpenAPIVersion
    {
        public ProtocolVersion ProtocolVersion;
        public ImplementVersion ImplementVersion;
    }

    public class ProtocolVersion
    {
        public string Major;
        public string Minor;
    }

    public class ImplementVersion
    {
        public string Core;
        public string DeviceCustomize;
    }

    public class OpenAPIAuthentication
    {
        public string UserName;
        public string Password;
    }

    public class ProxySetting
    {
        public bool Enable;
        public string ProxyAddress;
        public NetworkCredential Credentials;
    }

    /// <summary>The application's receive server for the device's requests.</summary>
    public class ReceiveSetting
    {
        public int Port;
        public bool Ssl;
        public string CertificateFilePath;
        public int Timeout;
        public int KeepAliveTimeout;
        public bool UseProxy;
    }

    /// <summary>AutoNumberSetting: the SDK numbers the sessions; ConfirmSessionTimer: ms between session checks (0 = off).</summary>
    public class SessionSetting
    {
        public bool AutoNumberSetting;
        public long ConfirmSessionTimer;
    }

    public class FunctionVersionSetting
    {
        public FunctionVersion FunctionVersion;
    }

    public class ReceiveFunctionVersionList : DataModelsBase<ReceiveFunctionVersionList>
    {
        [XmlElement("FunctionVersion")]
        public List<FunctionVersion> FunctionVersion = new List<FunctionVersion>();

        public void Add(FunctionVersion functionVersion)
        {
            FunctionVersion.Add(functionVersion);
        }
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS
{
    /// <summary>ApplicationType (ApplicationTypeValue), Major and Minor of a function of the device.</summary>
    public class FunctionVersion : DataModelsBase<FunctionVersion>
    {
        public string ApplicationType;
        public string Major;
        public string Minor;
        public string Special;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.StatusInfoNS
{
    /// <summary>Outcome of a call to the device: TotalStatus "1" accepted, "2" refused by the device.</summary>
    public class StatusInfo : DataModelsBase<StatusInfo>
    {
        public string TotalStatus;
    }
}
