using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// Watch info for the FAX receive (TSI) box. It carries the TSI sort setting that was chosen
    /// for one file.
    /// </summary>
    public class WatchFilesInfoFaxTSI : WatchFilesInfo
    {
        private FAXTSISortInfo m_FAXTSISortInfo;
        public FAXTSISortInfo FAXTSISortInfo
        {
            get { return m_FAXTSISortInfo; }
            set { m_FAXTSISortInfo = value; }
        }
        public WatchFilesInfoFaxTSI()
        {
            m_FAXTSISortInfo = new FAXTSISortInfo();
        }
    }
}
