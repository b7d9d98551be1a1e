/*
 * Declares empty subclasses of the shared setting and manager bases. CopyValue fills their
 * inherited fields by name, and any nested object that is still null along a path is created on
 * the way.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The message library of function version SCAN 3.6: its settings and its MainControlManager on the SDK's
// HTTP transport (CommonLibrary.Facade.MessageMainControlManager).

namespace DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.AddressInfoNS
{
    public class AddressInfo : MessageAddressInfo
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.CommonLibrarySettingNS
{
    /// <summary>
    /// When CopyValue sets a path such as "CommonLibrarySetting.LogInfo.MaxSize", a null LogInfo is
    /// created first and then the long is written into it.
    /// </summary>
    public class CommonLibrarySetting : MessageCommonLibrarySetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : MessageDeviceCommunicationSetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_6Library
{
    public class MainControlManager : MessageMainControlManager
    {
        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
            : base(addressInfo)
        {
        }
    }
}
