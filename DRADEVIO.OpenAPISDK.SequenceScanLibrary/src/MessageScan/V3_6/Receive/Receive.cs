/*
 * Turns the device's SCAN 3.6 requests and reports from XML into SDK objects, and turns the
 * application's answers back into XML, for the message names this version has converters for. Both
 * overrides switch on the message name. A known name is deserialized or serialized with the 3.6
 * message library and converted by the matching Convert class. Every other name is handed to
 * DevReqManager's own implementation. ToSdk covers six requests and two reports, while ToMessage
 * covers only six responses.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Receive
{
    /// <summary>The device's requests and reports of function version SCAN 3.6.</summary>
    internal class Receive : DevReqManager
    {
        /// <summary>
        /// Passes the 3.6 library's MainControlManager to DevReqManager; this class keeps no state
        /// of its own.
        /// </summary>
        public Receive(DRADEVIO.OpenAPISDK.MessageScan3_6Library.MainControlManager message)
            : base(message)
        {
        }

        /// <summary>
        /// name is the device's message name and xml its body. The caller picks T, which must be
        /// the SDK type the matching converter returns, or the cast throws InvalidCastException at
        /// run time.
        /// </summary>
        protected override T ToSdk<T>(string name, string xml)
        {
            switch (name)
            {
                case "DevReqExtConfirmSetting":
                    // Deserializes into the 3.6 library's type, then converts to the SDK request.
                    // The cast goes through object because the compiler cannot convert a concrete
                    // type straight to an unconstrained T.
                    return (T)(object)Convert.EventConfirmSettingParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtConfirmSettingNS.DevReqExtConfirmSetting>(xml));
                case "DevReqExtGetApplicationConfiguration":
                    return (T)(object)Convert.EventGetApplicationConfigurationParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetApplicationConfigurationNS.DevReqExtGetApplicationConfiguration>(xml));
                case "DevReqExtGetControlData":
                    return (T)(object)Convert.EventGetControlDataParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData>(xml));
                case "DevReqExtGetData":
                    return (T)(object)Convert.EventGetDataParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetDataNS.DevReqExtGetData>(xml));
                case "DevReqExtGetScreen":
                    return (T)(object)Convert.EventGetScreenParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen>(xml));
                // Reports go through ToRptSdkIF rather than ToReqSdkIF, and they have no matching
                // case in ToMessage below.
                case "DevRptExtJobStatus":
                    return (T)(object)Convert.EventJobStatusParameter.ToRptSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevRptExtJobStatusNS.DevRptExtJobStatus>(xml));
                case "DevReqExtNotifyScreenData":
                    return (T)(object)Convert.EventNotifyScreenDataParameter.ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtNotifyScreenDataNS.DevReqExtNotifyScreenData>(xml));
                case "DevRptExtNotifyCloseScreen":
                    return (T)(object)Convert.EventNotifyCloseScreenParameter.ToRptSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization.MessageDeserializer.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevRptExtNotifyCloseScreenNS.DevRptExtNotifyCloseScreen>(xml));
                default:
                    // Names without a case here are read by DevReqManager's own code, not by a 3.6
                    // converter.
                    return base.ToSdk<T>(name, xml);
            }
        }

        /// <summary>
        /// response must be the SDK response type its name selects; for DevResExtGetData it must be
        /// a ResGetData, otherwise the cast throws InvalidCastException.
        /// </summary>
        protected override string ToMessage(string name, object response)
        {
            switch (name)
            {
                case "DevResExtConfirmSetting":
                    // The SDK answer is converted to the 3.6 library's type first and then
                    // serialized with that library's serializer, not with XmlMessage.
                    return DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization.MessageSerializer.Serialize(Convert.EventConfirmSettingParameter.ToResMessage((IF.ResConfirmSettingNS.ResConfirmSetting)response));
                case "DevResExtGetApplicationConfiguration":
                    return DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization.MessageSerializer.Serialize(Convert.EventGetApplicationConfigurationParameter.ToResMessage((IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration)response));
                case "DevResExtGetControlData":
                    return DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization.MessageSerializer.Serialize(Convert.EventGetControlDataParameter.ToResMessage((IF.ResGetControlDataNS.ResGetControlData)response));
                case "DevResExtGetData":
                    return DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization.MessageSerializer.Serialize(Convert.EventGetDataParameter.ToResMessage((IF.ResGetDataNS.ResGetData)response));
                case "DevResExtGetScreen":
                    return DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization.MessageSerializer.Serialize(Convert.EventGetScreenParameter.ToResMessage((IF.ResGetScreenNS.ResGetScreen)response));
                case "DevResExtNotifyScreenData":
                    return DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization.MessageSerializer.Serialize(Convert.EventNotifyScreenDataParameter.ToResMessage((IF.ResNotifyScreenDataNS.ResNotifyScreenData)response));
                default:
                    // Other names are written by DevReqManager's own code.
                    return base.ToMessage(name, response);
            }
        }
    }
}
