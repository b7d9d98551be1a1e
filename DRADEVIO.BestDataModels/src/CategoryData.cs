/*
 * Wraps a single SDK Category for a category screen. An empty one is created at construction, so
 * Category is non-null until someone assigns null to it.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.CategoryNS;

namespace DRADEVIO.BestDataModels
{
    /// <summary>
    /// カテゴリ画面データ
    /// </summary>
    public class CategoryData
    {
        #region メンバ変数

        private Category m_Category;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CategoryData()
        {
            m_Category = new Category();
        }

        /// <summary>
        /// The finalizer calls the virtual Dispose, which does nothing in this class.
        /// </summary>
        ~CategoryData()
        {
            Dispose();
        }

        /// <summary>
        /// 解放メソッド
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// カテゴリ情報
        /// </summary>
        public Category Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }

        #endregion
    }
}
