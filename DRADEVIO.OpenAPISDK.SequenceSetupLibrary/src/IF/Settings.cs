using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The settings a caller gives the setup SDK (MainControlManager): the device's address, the log, and how to
// reach the device (port, SSL, proxy, OpenAPI login, function version, operator login).

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.AddressInfoNS
{
    public class AddressInfo : DataModelsBase<AddressInfo>
    {
        public string IPAddress;
        public string MacAddress;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting : DataModelsBase<CommonLibrarySetting>
    {
        public LogInfo LogInfo;
    }

    /// <summary>OutputType 0 writes no log, 1 errors only, higher values the trace too.</summary>
    public class LogInfo
    {
        /// <summary>The log output of the older setup callers: file___ logs errors to the file (OutputType 1).</summary>
        public enum OutputTypevalues { file___ = 1 }

        public int OutputType;
        public string OutputFolder;
        public long MaxSize;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS
{
    /// <summary>A function version: application type number (6 is setup), major, minor and special.</summary>
    public class FunctionVersion
    {
        public string ApplicationType;
        public string Major;
        public string Minor;
        public string Special;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.DeviceLoginSettingNS
{
    /// <summary>The operator (administrator) login the device checks for a setup request.</summary>
    public class DeviceLoginSetting
    {
        public string DeviceLock;
        public OperatorInfo OperatorInfo;
    }

    public class OperatorInfo
    {
        public string UserName;
        public string UserPassword;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : DataModelsBase<DeviceCommunicationSetting>
    {
        public SendSetting SendSetting;
        public FunctionVersionSetting FunctionVersionSetting;
        public Common.DeviceLoginSettingNS.DeviceLoginSetting DeviceLoginSetting;
    }

    public class SendSetting
    {
        public OpenAPIVersion OpenAPIVersion;
        public int Port;
        public bool Ssl;
        public int Timeout;
        public ProxySetting ProxySetting;
        public OpenAPIAuthentication OpenAPIAuthentication;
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

    public class ProxySetting
    {
        public bool Enable;
        public string ProxyAddress;
    }

    public class OpenAPIAuthentication
    {
        public string UserName;
        public string Password;
    }

    public class FunctionVersionSetting
    {
        public Common.FunctionVersionNS.FunctionVersion FunctionVersion;
    }
}
