/*
 * Confirm-status request fixed to the device inquiry type; it adds nothing else.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    public class ConfirmDeviceStatusRequest : ConfirmStatusRequest
    {
        public ConfirmDeviceStatusRequest()
            : base(ConfirmType.Device)
        {
        }
    }
}
