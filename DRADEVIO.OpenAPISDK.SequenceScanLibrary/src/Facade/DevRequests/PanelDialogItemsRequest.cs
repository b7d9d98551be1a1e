namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// The request data for device requesting dialog information
    /// </summary>
    public class PanelDialogItemsRequest : PanelScreenDataRequest
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PanelDialogItemsRequest(
            IF.ReqGetDataNS.ReqGetData request)
            : base(request)
        {
            // Parse runs after the base constructor has received the same request.
            Parse(request);
        }
    }
}
