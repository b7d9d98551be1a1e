/*
 * Carries the FAX transfer sort setting for a set of watched files, alongside what the
 * WatchFilesInfo base holds; the constructor assigns a new setting object, so the property starts
 * non-null.
 */
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels;

namespace DRADEVIO.SortManager.DataModels
{
    public class WatchFilesInfoFaxTrans : WatchFilesInfo
    {
        private FAXTransferSortInfo m_FAXTransSortInfo;
        public FAXTransferSortInfo FAXTransSortInfo
        {
            get
            {
                return m_FAXTransSortInfo;
            }

            set
            {
                m_FAXTransSortInfo = value;
            }
        }
        public WatchFilesInfoFaxTrans()
        {
            m_FAXTransSortInfo = new FAXTransferSortInfo();
        }
    }
}
