using System;
using System.Net;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.IF
{
    // The settings a message library of one function version takes from the SDK. Each message library
    // names its own types after these (its IF.AddressInfoNS, IF.CommonLibrarySettingNS and
    // IF.DeviceCommunicationSettingNS); the SDK fills them with CopyValue, member by member name.

    public class MessageAddressInfo : DataModelsBase
    {
        public string IPAddress;
        public string MacAddress;
    }

    public class MessageCommonLibrarySetting : DataModelsBase
    {
        public LogInfo LogInfo;
        public CheckDataInfo CheckDataInfo;
    }

    public class LogInfo
    {
        public int OutputType;
        public string OutputFolder;
        public long MaxSize;
    }

    public class CheckDataInfo
    {
    }

    public class MessageDeviceCommunicationSetting : DataModelsBase
    {
        public SendSetting SendSetting;
        public ReceiveSetting ReceiveSetting;
        public FunctionVersionSetting FunctionVersionSetting;
    }

    public class SendSetting
    {
        public int Port;
        public bool Ssl;
        public int Timeout;
        public Credentials OpenAPIAuthentication;
        public ProxySetting ProxySetting;
    }

    public class Credentials
    {
        public string UserName;
        public string Password;
    }

    public class ProxySetting
    {
        public bool Enable;
        public string ProxyAddress;
        public Credentials Credentials;
    }

    public class ReceiveSetting
    {
        public int Port;
        public bool Ssl;
        public string CertificateFilePath;
        public int Timeout;
        public int KeepAliveTimeout;
        public bool UseProxy;
    }

    public class FunctionVersionSetting
    {
        public FunctionVersion FunctionVersion;
    }

    public class FunctionVersion
    {
        public string ApplicationType;
        public string Major;
        public string Minor;
        public string Special;

        /// <summary>The path a message of this function version is posted to, e.g. "/1/3.6".</summary>
        public string Path
        {
            get { return "/" + ApplicationType + "/" + Major + "." + Minor; }
        }
    }
}
