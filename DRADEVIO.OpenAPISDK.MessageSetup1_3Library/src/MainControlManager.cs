/*
 * Gives SETUP 1.3 its own address and settings types, each an empty subclass of the shared
 * Message* type that adds no members. MainControlManager only passes its AddressInfo to the
 * MessageMainControlManager constructor and inherits all of its behaviour.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The message library of function version SETUP 1.3: its settings and its MainControlManager on the SDK's
// HTTP transport (CommonLibrary.Facade.MessageMainControlManager).

namespace DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF.AddressInfoNS
{
    public class AddressInfo : MessageAddressInfo
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting : MessageCommonLibrarySetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : MessageDeviceCommunicationSetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_3Library
{
    public class MainControlManager : MessageMainControlManager
    {
        /// <summary>
        /// The parameter is typed to this library's AddressInfo, so an AddressInfo from another
        /// SETUP library does not compile here.
        /// </summary>
        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
            : base(addressInfo)
        {
        }
    }
}
