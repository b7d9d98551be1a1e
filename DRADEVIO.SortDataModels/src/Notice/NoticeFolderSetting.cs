/*
 * Serializable notice setting with an ID, a name, a message title and a list of group ID strings.
 * Every string starts empty and the list starts empty.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Notice
{
    [Serializable()]
    public class NoticeFolderSetting
    {
        private string m_NoticeInfoID;
        private string m_NoticeInfoName;
        private string m_MessageTitle;
        private List<string> m_GroupIDList;

        public NoticeFolderSetting()
        {
            this.m_MessageTitle = "";
            this.m_NoticeInfoID = "";
            this.m_NoticeInfoName = "";
            this.m_GroupIDList = new List<string>();
        }

        public string NoticeInfoID
        {
            set { m_NoticeInfoID = value; }
            get { return m_NoticeInfoID; }
        }

        public string NoticeInfoName
        {
            set { m_NoticeInfoName = value; }
            get { return m_NoticeInfoName; }
        }

        public string MessageTitle
        {
            set { m_MessageTitle = value; }
            get { return m_MessageTitle; }
        }

        /// <summary>
        /// The setter replaces the whole list instance. Duplicates or empty IDs are not filtered
        /// here, so any such rule lies with the caller.
        /// </summary>
        public List<string> GroupIDList
        {
            set { m_GroupIDList = value; }
            get { return m_GroupIDList; }
        }
    }
}
