using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_7.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN 3.7.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScan3_7Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
