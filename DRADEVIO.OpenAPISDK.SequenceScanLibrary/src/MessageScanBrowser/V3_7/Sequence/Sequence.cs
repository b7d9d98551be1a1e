using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_7.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN BROWSER 3.7.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
