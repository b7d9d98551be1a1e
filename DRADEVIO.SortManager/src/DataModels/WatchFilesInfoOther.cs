/*
 * Adds the file information for the Other watch type. StartSequence checks its IsReNameIDFile and
 * ReNameIDFile before choosing rename.
 */
using DRADEVIO.SortDataModels.Professional;

namespace DRADEVIO.SortManager.DataModels
{
    public class WatchFilesInfoOther : WatchFilesInfo
    {
        #region Other型のメンバ変数

        /// <summary>
        /// その他・認証サーバアプリから渡されるファイル情報
        /// </summary>
        private DRADEVIO.SortDataModels.Sort.OtherFileinfo m_OtherFileinfo;
        #endregion

        #region Ohter型のプロパティ

        public DRADEVIO.SortDataModels.Sort.OtherFileinfo OtherFileinfo
        {
            get { return m_OtherFileinfo; }
            set { m_OtherFileinfo = value; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatchFilesInfoOther()
        {
            // Default instance, so OtherFileinfo can be read without a null check unless a caller
            // replaces it.
            m_OtherFileinfo = new DRADEVIO.SortDataModels.Sort.OtherFileinfo();
        }
    }
}
