/*
 * Covers the device side of SCAN 3.5. Three requests and one job-status report arrive as XML and
 * become SDK objects, and the three matching responses go back as XML. Unlike the other versions,
 * this class reads and writes through the 3.5 library's own MessageDeserializer and
 * MessageSerializer. Names it does not list go to DevReqManager.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Receive
{
    /// <summary>The device's requests and reports of function version SCAN 3.5.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScan3_5Library.MainControlManager message)
            : base(message)
        {
        }

        /// <summary>
        /// The name chooses the generic type given to MessageDeserializer, which receives only the
        /// XML and not the name. A name without a case falls to the base rather than failing here.
        /// </summary>
        protected override T ToSdk<T>(string name, string xml)
        {
            switch (name)
            {
                case "DevReqExtConfirmSetting":
                    return (T)(object)Convert.EventConfirmSettingParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_5Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtConfirmSettingNS.DevReqExtConfirmSetting>(xml));
                case "DevReqExtGetApplicationConfiguration":
                    return (T)(object)Convert.EventGetApplicationConfigurationParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_5Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtGetApplicationConfigurationNS.DevReqExtGetApplicationConfiguration>(xml));
                case "DevReqExtGetScreen":
                    return (T)(object)Convert.EventGetScreenParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_5Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen>(xml));
                // This is a report, not a request: it is converted with ToRptSdkIF, and ToMessage
                // has no case for a job-status response.
                case "DevRptExtJobStatus":
                    return (T)(object)Convert.EventJobStatusParameter.ToRptSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_5Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevRptExtJobStatusNS.DevRptExtJobStatus>(xml));
                default:
                    return base.ToSdk<T>(name, xml);
            }
        }

        protected override string ToMessage(string name, object response)
        {
            switch (name)
            {
                case "DevResExtConfirmSetting":
                    // Each case casts the response to its SDK type, so a mismatched object throws
                    // InvalidCastException. It then serializes the converted 3.5 message without
                    // passing the name.
                    return DRADEVIO.OpenAPISDK.MessageScan3_5Library.Serialization.MessageSerializer.Serialize(Convert.EventConfirmSettingParameter.ToResMessage((IF.ResConfirmSettingNS.ResConfirmSetting)response));
                case "DevResExtGetApplicationConfiguration":
                    return DRADEVIO.OpenAPISDK.MessageScan3_5Library.Serialization.MessageSerializer.Serialize(Convert.EventGetApplicationConfigurationParameter.ToResMessage((IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration)response));
                case "DevResExtGetScreen":
                    return DRADEVIO.OpenAPISDK.MessageScan3_5Library.Serialization.MessageSerializer.Serialize(Convert.EventGetScreenParameter.ToResMessage((IF.ResGetScreenNS.ResGetScreen)response));
                default:
                    return base.ToMessage(name, response);
            }
        }
    }
}
