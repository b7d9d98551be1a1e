/*
 * Holds a serializable list of NoticeFolderSetting entries. The constructor creates it empty, so
 * NoticeList can be used at once until a caller replaces it.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Notice
{
    [Serializable]
    public class NoticeFolderList
    {
        #region "members"
        private List<NoticeFolderSetting> m_NoticeList;
        #endregion

        #region "Constructor"
        public NoticeFolderList()
        {
            m_NoticeList = new List<NoticeFolderSetting>();
        }
        #endregion

        #region "properties"

        /// <summary>
        /// NoticeList property
        /// </summary>
        public List<NoticeFolderSetting> NoticeList
        {
            get { return m_NoticeList; }
            // The setter stores the given list itself, not a copy, and also accepts null.
            set { m_NoticeList = value; }
        }
        #endregion

    }
}
