using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_7.Receive
{
    /// <summary>The device's requests and reports of function version SCAN BROWSER 3.7.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
