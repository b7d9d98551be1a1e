using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V1_0.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN BROWSER 1.0.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScanBrowser1_0Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
