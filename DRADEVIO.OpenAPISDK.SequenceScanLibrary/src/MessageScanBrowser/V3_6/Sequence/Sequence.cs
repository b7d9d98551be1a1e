using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_6.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN BROWSER 3.6.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScanBrowser3_6Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
