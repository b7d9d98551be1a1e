using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_6.Receive
{
    /// <summary>The device's requests and reports of function version SCAN BROWSER 3.6.</summary>
    internal class Receive : DevReqManager
    {
        public Receive(DRADEVIO.OpenAPISDK.MessageScanBrowser3_6Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
