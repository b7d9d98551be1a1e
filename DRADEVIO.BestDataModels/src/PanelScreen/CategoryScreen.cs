/*
 * Describes a category screen made of a list of CategoryData entries plus a list-order code.
 * CreateScreen extends the base screen with a Category section carrying ListType.
 * CreateCategoryList separately turns the entries into an SDK CategoryList in list order, so a
 * caller needs both calls to get the full picture. NextScreenID returns null for every control
 * here.
 */
using System.Collections.Generic;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    /// <summary>
    /// カテゴリ画面
    /// </summary>
    public class CategoryScreen : ScreenAbstract
    {
        #region メンバ変数

        private string m_ListType;
        private List<CategoryData> m_CategoryList = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CategoryScreen()
        {
            // ListType starts as the string "2". It is passed through to the screen unchanged, and
            // nothing here checks its value.
            m_ListType = "2";
            m_CategoryList = new List<CategoryData>();
        }

        #endregion

        #region デストラクタ

        ~CategoryScreen()
        {
            Dispose();
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 解放メソッド
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_CategoryList != null)
            {
                // Clearing removes the entries from the list, but the CategoryData objects
                // themselves are not disposed.
                m_CategoryList.Clear();
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// カテゴリのリスト順
        /// </summary>
        public string ListType
        {
            get { return m_ListType; }
            set { m_ListType = value; }
        }

        /// <summary>
        /// カテゴリ情報リスト
        /// </summary>
        public List<CategoryData> CategoryList
        {
            get { return m_CategoryList; }
            set { m_CategoryList = value; }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 画面生成
        /// </summary>
        /// <returns></returns>
        public override Screen CreateScreen()
        {
            Screen vScreen = base.CreateScreen();
            // The Category section is created fresh on each call, so repeated calls return
            // independent Screen objects that carry the current ListType.
            vScreen.Category = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS.Category();
            vScreen.Category.ListType = m_ListType;
            return vScreen;
        }

        /// <summary>
        /// カテゴリリスト生成
        /// </summary>
        public CategoryList CreateCategoryList()
        {
            CategoryList vCategoryList = new CategoryList();
            // Loops over an array snapshot, so if CategoryList was set to null, ToArray throws
            // NullReferenceException. A null entry makes data.Category throw as well. Example:
            // three entries give a CategoryList of three Category objects in the same order.
            CategoryData [] vCategoryDatas = m_CategoryList.ToArray();
            foreach (CategoryData data in vCategoryDatas)
            {
                vCategoryList.Add(data.Category);
            }
            return vCategoryList;
        }

        /// <summary>
        /// ボタンを押した後の次画面のIDを取得する
        /// </summary>
        /// <returns></returns>
        public override string NextScreenID(string controlID)
        {
            string vNextScreenID = null;
            return vNextScreenID;
        }

        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 画面種別取得
        /// </summary>
        /// <returns></returns>
        protected override EnumScreenType GetScreenType()
        {
            return (EnumScreenType.Category);
        }

        #endregion
    }
}
