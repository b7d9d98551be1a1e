using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The message library of function version SCAN BROWSER 3.7: its settings and its MainControlManager on the SDK's
// HTTP transport (CommonLibrary.Facade.MessageMainControlManager).

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.IF.AddressInfoNS
{
    public class AddressInfo : MessageAddressInfo
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting : MessageCommonLibrarySetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : MessageDeviceCommunicationSetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library
{
    public class MainControlManager : MessageMainControlManager
    {
        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
            : base(addressInfo)
        {
        }
    }
}
