using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>The settings a MainControlManager was given and the device information it last read.</summary>
    internal class Configuration
    {
        public AddressInfo AddressInfo;
        public CommonLibrarySetting CommonLibrarySetting;
        public DeviceCommunicationSetting DeviceCommunicationSetting;
        public ReceiveFunctionVersionList ReceiveFunctionVersionList;
        public DeviceInfo DeviceInfo;
    }

    /// <summary>FunctionVersion.ApplicationType of the scan functions (the device's function type numbers).</summary>
    public static class ApplicationTypeValue
    {
        public const string SCAN_TYPE_D = "1";
        public const string SCAN_BROWSER = "2";
    }
}
