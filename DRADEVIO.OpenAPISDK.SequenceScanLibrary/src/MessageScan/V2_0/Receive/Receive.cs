using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Receive
{
    /// <summary>The device's requests and reports of function version SCAN 2.0.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScan2_0Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
