using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_2.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN 2.2.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScan2_2Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
