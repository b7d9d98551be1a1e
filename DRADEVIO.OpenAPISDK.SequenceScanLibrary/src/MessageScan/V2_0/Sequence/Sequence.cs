/*
 * Serializes the application's requests for the SCAN 2.0 message library. It adds one case to the
 * shared SequenceManager and passes every other name to it.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN 2.0.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScan2_0Library.MainControlManager message)
            : base(message)
        {
        }

        protected override string ToMessage(string name, object request)
        {
            switch (name)
            {
                case "AppReqExtGetDeviceInfo":
                    // The request object is not read here; a newly constructed 2.0
                    // AppReqExtGetDeviceInfo is serialized together with the name.
                    return XmlMessage.Serialize(new DRADEVIO.OpenAPISDK.MessageScan2_0Library.IF.GetDeviceInfoNS.AppReqExtGetDeviceInfo(), name);
                default:
                    return base.ToMessage(name, request);
            }
        }
    }
}
