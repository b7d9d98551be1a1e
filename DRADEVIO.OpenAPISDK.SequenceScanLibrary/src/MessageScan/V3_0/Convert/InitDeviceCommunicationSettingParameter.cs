/*
 * Makes the SCAN 3.0 message DeviceCommunicationSetting from the SDK's one by copying the sections
 * named in a path table through CopyValue.CopyTo. Here ToMessage is static, unlike in the SCAN 2.x
 * converters, so it is called on the class and needs no instance. SessionSetting has no row.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_0.Convert
{
    /// <summary>The SDK's DeviceCommunicationSetting in the form of the SCAN 3.0 message library.</summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        public static DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // The left path names the message side and the right path the SDK side, and they are
            // the same here. A section must be listed to be copied.
            string[,] parameterTable = {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
            };
            DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting output = new DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            // true selects the direction from SDK to message.
            new CopyValue().CopyTo(true, parameterTable, input, output);
            return output;
        }
    }
}
