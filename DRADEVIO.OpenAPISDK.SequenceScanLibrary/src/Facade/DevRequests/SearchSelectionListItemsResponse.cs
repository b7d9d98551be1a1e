namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// [SearchSelectionListItems] 応答メッセージ。
    /// </summary>
    public class SearchSelectionListItemsResponse : SelectionListItemsResponse
    {
        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SearchSelectionListItemsResponse()
            : base()
        {
        }

        #endregion
    }
}
