using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS;

// What an application registers on the device (a scan type D application with its server, function and
// icons) and what the device lists of the applications it holds.

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationSettingNS
{
    /// <summary>A scan type D application to register: its ID, name, node, the server the device calls, its icons.</summary>
    public class ScanTypeDApplicationSetting
    {
        public bool AutoNumbering;
        public string ID;
        public string Name;
        public string Node;
        public ServerSetting Server = new ServerSetting();
        public FunctionSetting Function = new FunctionSetting();
        public FunctionVersion FunctionVersion = new FunctionVersion();
        public IconRegistrationItem LogoIcon;
        public IconRegistrationItemCollection CommonIcons;
    }

    /// <summary>Where the device sends the application's requests (or its job notices): address, port, timeout (s), SSL.</summary>
    public class ServerSetting
    {
        public string Address;
        public int Port;
        public int Timeout;
        public bool UseSSL;
    }

    public class FunctionSetting
    {
        public ApplicationAuthenticationType AuthenticationType;
        public bool EnableJobNotify;
        public ServerSetting JobNotifyServer;
    }

    /// <summary>How a user of the application is authenticated: DEVICE_LOGIN by the device's own login.</summary>
    public enum ApplicationAuthenticationType
    {
        DEVICE_LOGIN = 1
    }

    /// <summary>An icon file to put on the device under an icon number.</summary>
    public class IconRegistrationItem
    {
        public int IconNumber;
        public string IconFilePath;
    }

    public class IconRegistrationItemCollection : List<IconRegistrationItem>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS
{
    /// <summary>An application registered on the device, under the number the device gave it.</summary>
    public class ApplicationInfo
    {
        public int No;
        public string ID;
        public string Name;
        public FunctionVersion FunctionVersion;
    }

    public class ApplicationInfoCollection : List<ApplicationInfo>
    {
    }
}
