/*
 * Builds a new SCAN 3.7 DeviceCommunicationSetting from the SDK's one by handing a table of member
 * paths to CopyValue, which fills the new object.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_7.Convert
{
    /// <summary>The SDK's DeviceCommunicationSetting in the form of the SCAN 3.7 message library.</summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        public static DRADEVIO.OpenAPISDK.MessageScan3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Source path on the left, target path on the right, both "Type.Property". They look
            // identical only because the classes share a name. A renamed member needs its string
            // edited here, or it goes uncopied.
            string[,] parameterTable = {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
            };
            DRADEVIO.OpenAPISDK.MessageScan3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting output = new DRADEVIO.OpenAPISDK.MessageScan3_7Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            // True, like the other converters that copy toward a message; a fresh output is made
            // on each call and filled in place.
            new CopyValue().CopyTo(true, parameterTable, input, output);
            return output;
        }
    }
}
