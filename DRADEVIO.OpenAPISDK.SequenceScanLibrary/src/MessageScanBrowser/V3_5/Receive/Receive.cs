using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_5.Receive
{
    /// <summary>The device's requests and reports of function version SCAN BROWSER 3.5.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScanBrowser3_5Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
