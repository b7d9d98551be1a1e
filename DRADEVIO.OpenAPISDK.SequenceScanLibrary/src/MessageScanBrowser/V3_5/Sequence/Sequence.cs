using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_5.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN BROWSER 3.5.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScanBrowser3_5Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
