/*
 * Serializable set of FTP connection values: host, path, port, passive and anonymous flags, and a
 * user name and password.
 */
using System;

namespace DRADEVIO.SortDataModels.Sort
{
    /// <summary>
    /// FTPパス情報
    /// </summary>
    [Serializable()]
    public class FTPInfo
    {
        private string m_HostName;
        private string m_FilePath;
        private int m_PortNo;
        private bool m_IsPassive;
        private bool m_IsAnonymous;
        private string m_UserName;
        private string m_Password;

        /// <summary>
        /// The port starts at 21, the standard FTP control port. Passive and anonymous both start
        /// false, and all strings start empty.
        /// </summary>
        public FTPInfo()
        {
            this.m_HostName = "";
            this.m_FilePath = "";
            this.m_PortNo = 21;
            this.m_IsPassive = false;
            this.m_IsAnonymous = false;
            this.m_UserName = "";
            this.m_Password = "";
        }

        public string HostName
        {
            set { m_HostName = value; }
            get { return m_HostName; }
        }

        public string FilePath
        {
            set { m_FilePath = value; }
            get { return m_FilePath; }
        }

        /// <summary>
        /// Any int is accepted here, including 0, negatives or values above 65535; nothing in this
        /// class rejects them.
        /// </summary>
        public int PortNo
        {
            set { m_PortNo = value; }
            get { return m_PortNo; }
        }

        public bool IsPassive
        {
            set { m_IsPassive = value; }
            get { return m_IsPassive; }
        }

        /// <summary>
        /// The anonymous flag and the user name and password are stored independently; setting
        /// IsAnonymous does not clear the credentials.
        /// </summary>
        public bool IsAnonymous
        {
            set { m_IsAnonymous = value; }
            get { return m_IsAnonymous; }
        }

        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }
      
        public string Password
        {
            set { m_Password = value; }
            get { return m_Password; }
        }
    }
}
