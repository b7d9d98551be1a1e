/*
 * A BestDataModels-side Selection that adds nothing to the SDK Selection it derives from.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class Selection : OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.Selection
    {
        public Selection()
            : base()
        {
        }

    }
}
