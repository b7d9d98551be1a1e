/*
 * Builds a new SCAN BROWSER 1.0 DeviceCommunicationSetting from the SDK's one by handing a table
 * of member paths to CopyValue, which fills the new object.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V1_0.Convert
{
    /// <summary>The SDK's DeviceCommunicationSetting in the form of the SCAN BROWSER 1.0 message library.</summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        public static DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Each row is a source path and a target path in "Type.Property" form. Both sides read
            // alike because the two classes share a name in different namespaces. Members with no
            // row are not copied.
            string[,] parameterTable = {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
            };
            DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting output = new DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            // True, as in the other converters that copy toward a device message; output is filled
            // in place and then returned to the caller.
            new CopyValue().CopyTo(true, parameterTable, input, output);
            return output;
        }
    }
}
