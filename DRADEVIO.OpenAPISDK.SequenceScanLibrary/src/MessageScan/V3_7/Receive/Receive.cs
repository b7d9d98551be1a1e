using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_7.Receive
{
    /// <summary>The device's requests and reports of function version SCAN 3.7.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScan3_7Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
