/*
 * Holds a job ID and a MAC address, both starting as empty strings, with properties that read and
 * write the fields directly.
 */
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// スキャン情報クラス
    /// </summary>
    public class ScanJobData
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        private string m_JobID;
        public string JobID {
            get { return m_JobID; }
            set { m_JobID = value; }
        }

        /// <summary>
        /// MacAddress
        /// </summary>
        private string m_MacAddress;
        public string MacAddress
        {
            get { return m_MacAddress; }
            set { m_MacAddress = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanJobData()
        {
            // Empty strings rather than null, so readers can compare or concatenate without a null
            // check.
            m_JobID = "";
            m_MacAddress = "";
        }
    }
}
