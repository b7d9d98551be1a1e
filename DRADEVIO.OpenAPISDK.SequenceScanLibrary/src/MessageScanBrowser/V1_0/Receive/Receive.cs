using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V1_0.Receive
{
    /// <summary>The device's requests and reports of function version SCAN BROWSER 1.0.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
