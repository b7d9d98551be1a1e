/*
 * Maps the Authenticate and GetApplicationConfiguration requests of SCAN 3.1 from XML to the SDK's
 * types, and the application's matching responses back to XML. Other names fall through to
 * DevReqManager.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.Receive
{
    /// <summary>The device's requests and reports of function version SCAN 3.1.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScan3_1Library.MainControlManager message)
            : base(message)
        {
        }

        /// <summary>
        /// Request names start with DevReq and response names with DevRes, so ToSdk and ToMessage
        /// switch on different strings for the same exchange. Each case deserializes with the 3.1
        /// message type, then converts with a static method of its Convert class.
        /// </summary>
        protected override T ToSdk<T>(string name, string xml)
        {
            switch (name)
            {
                case "DevReqExtAuthenticate":
                    return (T)(object)Convert.EventAuthenticateParameter.ToReqSdkIF(XmlMessage.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate>(xml, name));
                case "DevReqExtGetApplicationConfiguration":
                    return (T)(object)Convert.EventGetApplicationConfigurationParameter.ToReqSdkIF(XmlMessage.Deserialize<DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevReqExtGetApplicationConfigurationNS.DevReqExtGetApplicationConfiguration>(xml, name));
                default:
                    return base.ToSdk<T>(name, xml);
            }
        }

        protected override string ToMessage(string name, object response)
        {
            switch (name)
            {
                // The response must be of the SDK type named in its case's cast; any other object
                // throws InvalidCastException before anything is serialized.
                case "DevResExtAuthenticate":
                    return XmlMessage.Serialize(Convert.EventAuthenticateParameter.ToResMessage((IF.ResAuthenticateNS.ResAuthenticate)response), name);
                case "DevResExtGetApplicationConfiguration":
                    return XmlMessage.Serialize(Convert.EventGetApplicationConfigurationParameter.ToResMessage((IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration)response), name);
                default:
                    return base.ToMessage(name, response);
            }
        }
    }
}
