/*
 * Adds box settings to the shared file-batch data; StartSequence reads BoxSortInfo.DeviceID to
 * check the rename and notice settings.
 */
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO.SortManager.DataModels
{
    public class WatchFilesInfoBox : WatchFilesInfo
    {
        #region Box型のメンバ変数

        /// <summary>
        /// BOX情報
        /// </summary>
        private BoxSortInfo m_BoxSortInfo;

        #endregion

        #region Box型のプロパティ

        public BoxSortInfo BoxSortInfo
        {
            get { return m_BoxSortInfo; }
            set { m_BoxSortInfo = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WatchFilesInfoBox()
        {
            // Created here so BoxSortInfo is non-null until a caller assigns another value.
            m_BoxSortInfo = new BoxSortInfo();
        }
    }
}
