/*
 * Converts the device's GetControlData request from SCAN 2.2 XML into the SDK's type, and the
 * application's matching response back into XML. Every other message name goes to DevReqManager.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_2.Receive
{
    /// <summary>The device's requests and reports of function version SCAN 2.2.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScan2_2Library.MainControlManager message)
            : base(message)
        {
        }

        /// <summary>
        /// The caller supplies the name, which picks the message type the XML is read as. The
        /// double cast through object lets a concrete result be returned as T, and it throws
        /// InvalidCastException if T is another type.
        /// </summary>
        protected override T ToSdk<T>(string name, string xml)
        {
            switch (name)
            {
                case "DevReqExtGetControlData":
                    return (T)(object)new Convert.EventGetControlDataParameter().ToReqSdkIF(XmlMessage.Deserialize<DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData>(xml, name));
                default:
                    return base.ToSdk<T>(name, xml);
            }
        }

        protected override string ToMessage(string name, object response)
        {
            switch (name)
            {
                case "DevResExtGetControlData":
                    return XmlMessage.Serialize(new Convert.EventGetControlDataParameter().ToResMessage((IF.ResGetControlDataNS.ResGetControlData)response), name);
                default:
                    return base.ToMessage(name, response);
            }
        }
    }
}
