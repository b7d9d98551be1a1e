/*
 * Declares the SETUP 3.8 address and settings types as empty subclasses of the shared Message*
 * types. MainControlManager passes its AddressInfo to the MessageMainControlManager constructor
 * and inherits everything else.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

// The message library of function version SETUP 3.8: its settings and its MainControlManager on the SDK's
// HTTP transport (CommonLibrary.Facade.MessageMainControlManager).

namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AddressInfoNS
{
    public class AddressInfo : MessageAddressInfo
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.CommonLibrarySettingNS
{
    public class CommonLibrarySetting : MessageCommonLibrarySetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.DeviceCommunicationSettingNS
{
    public class DeviceCommunicationSetting : MessageDeviceCommunicationSetting
    {
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library
{
    public class MainControlManager : MessageMainControlManager
    {
        /// <summary>
        /// The parameter is typed to the 3.8 AddressInfo, so an AddressInfo from another SETUP
        /// library is rejected at compile time.
        /// </summary>
        public MainControlManager(IF.AddressInfoNS.AddressInfo addressInfo)
            : base(addressInfo)
        {
        }
    }
}
