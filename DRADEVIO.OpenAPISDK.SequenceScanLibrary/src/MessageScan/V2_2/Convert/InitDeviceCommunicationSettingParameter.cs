/*
 * Maps the SDK's DeviceCommunicationSetting onto the SCAN 2.2 message type. CopyValue.CopyTo
 * copies three named sections (SendSetting, ReceiveSetting, FunctionVersionSetting) into a new
 * output object, and SessionSetting has no row.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_2.Convert
{
    /// <summary>The SDK's DeviceCommunicationSetting in the form of the SCAN 2.2 message library.</summary>
    internal class InitDeviceCommunicationSettingParameter
    {
        public DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
        {
            // Rows pair the message path (left) with the SDK path (right). Both type names are
            // DeviceCommunicationSetting, so each pair matches.
            string[,] parameterTable = {
                {"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
                {"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
                {"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
            };
            DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting output = new DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();
            // The true flag is used where an SDK object becomes a message.
            new CopyValue().CopyTo(true, parameterTable, input, output);
            return output;
        }
    }
}
