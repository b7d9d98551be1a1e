using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_1.Sequence
{
    /// <summary>The application's calls to the device in function version SCAN 2.1.</summary>
    internal class Sequence : SequenceManager
    {
        public Sequence(DRADEVIO.OpenAPISDK.MessageScan2_1Library.MainControlManager message)
            : base(message)
        {
        }
    }
}
