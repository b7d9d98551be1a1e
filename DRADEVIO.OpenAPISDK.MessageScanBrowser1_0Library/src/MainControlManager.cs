using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The message library of function version SCAN BROWSER 1.0: its settings and its MainControlManager on the SDK's
// HTTP transport (CommonLibrary.Facade.MessageMainControlManager).

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.IF.AddressInfoNS
{
    public class AddressInfo : MessageAddressInfo
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting : MessageCommonLibrarySetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : MessageDeviceCommunicationSetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library
{
    public class MainControlManager : MessageMainControlManager
    {
        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
            : base(addressInfo)
        {
        }
    }
}
