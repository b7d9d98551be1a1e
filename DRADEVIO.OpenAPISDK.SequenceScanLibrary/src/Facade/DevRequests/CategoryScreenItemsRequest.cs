/*
 * Screen-data request for the category selection screen, built from a ReqGetData message.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
	/// <summary>
	/// 本体アプリからのカテゴリ選択画面用付随データ要求を表します。
	/// </summary>
	public class CategoryScreenItemsRequest : PanelScreenDataRequest
	{
		/// <summary>
		/// CategoryScreenItemsRequestのインスタンスを初期化します。
		/// </summary>
		/// <param name="request">本体アプリからのカテゴリ選択画面用付随データ要求</param>
		public CategoryScreenItemsRequest(ReqGetData request)
			: base(request)
		{
			// The base constructor has already parsed this request, so this parses the same
			// message a second time.
			Parse(request);
		}
	}
}
