/*
 * Serializable record of one FAX sender: a sender ID, a FAX ID, and company, section and employee
 * names, all held as strings that start empty.
 */
using System;

namespace DRADEVIO.SortDataModels.FaxSender
{
    /// <summary>
    /// FAXSender情報
    /// </summary>
    [Serializable()]
    public class FAXSenderInfo
    {
        /// <summary>
        /// Default identifiers are exposed as constants for callers to use. The constructor below
        /// does not apply them, so a new instance holds empty strings instead.
        /// </summary>
        public const string FAX_SENDERID_DEFAULT = "FAX_DEFAULT";
        public const string FAX_ID_DEFAULT = "FAX番号未指定";

        private string m_FAXSenderID;
        private string m_FAXID;
        private string m_CompanyName;
        private string m_SectionName;
        private string m_EmployeeName;

        /// <summary>
        /// Every field starts as an empty string, not null, so a fresh instance can be compared or
        /// concatenated without a null check.
        /// </summary>
        public FAXSenderInfo()
        {
            this.m_FAXSenderID = "";
            this.m_FAXID = "";
            this.m_CompanyName = "";
            this.m_SectionName = "";
            this.m_EmployeeName = "";
        }

        public string FAXSenderID
        {
            set { m_FAXSenderID = value; }
            get { return m_FAXSenderID; }
        }

        public string FAXID
        {
            set { m_FAXID = value; }
            get { return m_FAXID; }
        }

        public string CompanyName
        {
            set { m_CompanyName = value; }
            get { return m_CompanyName; }
        }

        public string SectionName
        {
            set { m_SectionName = value; }
            get { return m_SectionName; }
        }

        public string EmployeeName
        {
            set { m_EmployeeName = value; }
            get { return m_EmployeeName; }
        }

    }
}
