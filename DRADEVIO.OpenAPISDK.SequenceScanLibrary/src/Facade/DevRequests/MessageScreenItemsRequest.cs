/*
 * Wraps a ReqGetData request: the base constructor receives it first, then Parse reads it again.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    public class MessageScreenItemsRequest : PanelScreenDataRequest
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MessageScreenItemsRequest(
            IF.ReqGetDataNS.ReqGetData request)
            : base(request)
        {
            Parse(request);
        }
    }
}
