/*
 * Request for selection-list items narrowed by a keyword, adding that keyword to what
 * SelectionListItemsRequest already handles. The constructor parses the incoming
 * ReqGetControlData. ToReqGetControlData builds the base tag and then writes the keyword into its
 * obtain condition, so request data that was read in can be written back out.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// [SearchSelectionListItems] メッセージ。
    /// </summary>
    public class SearchSelectionListItemsRequest : SelectionListItemsRequest
    {
        #region メンバ変数

        /// <summary>
        /// キーワード。
        /// </summary>
        private string m_Keyword;

        #endregion

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="request">&lt;ReqGetControlDataタグ情報。</param>
        public SearchSelectionListItemsRequest(ReqGetControlData request)
            : base(request)
        {
            m_MessageName = "DevReqExtGetControlData";
            // This calls the override below, so both the base fields and the keyword are taken
            // from the request.
            Parse(request);
        }

        #endregion

        #region 公開メソッド / プロパティ

        /// <summary>
        /// &lt;ReqGetControlDataタグ情報を取得する。
        /// </summary>
        /// <returns>
        /// &lt;ReqGetControlDataタグ情報。
        /// </returns>
        public override ReqGetControlData ToReqGetControlData()
        {
            ReqGetControlData result = base.ToReqGetControlData();
            // Writes into the ObtainCondition created by the base method, and a null keyword is
            // passed through as is.
            result.ObtainCondition.Keyword = m_Keyword;
            return result;
        }

        /// <summary>
        /// &lt;ReqGetControlDataタグ情報を解析する。
        /// </summary>
        /// <param name="source">&lt;ReqGetControlDataタグ情報。</param>
        /// <exception cref="System.ArgumentNullException">
        /// sourceがnull。
        /// </exception>
        public override void Parse(ReqGetControlData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Parse(source);
            // Without an obtain condition the keyword keeps its previous value, which is null on a
            // freshly constructed object.
            if (source.ObtainCondition != null)
            {
                m_Keyword = source.ObtainCondition.Keyword;
            }
        }

        /// <summary>
        /// キーワードを取得する。
        /// </summary>
        public string Keyword
        {
            // Read-only, so the keyword changes only through Parse.
            get { return m_Keyword; }
        }

        #endregion
    }
}
