/*
 * Serializable pair of strings, DisplayNo and SortFolder; FaxInfo keeps a list of these in its
 * NoDisplayList.
 */
using System;

namespace DRADEVIO.SortDataModels.Sort
{
    [Serializable]
    public class NoDisplayInfo
    {
        #region "members"

        private string m_DisplayNo;
        private string m_SortFolder;

        #endregion

        /// <summary>
        /// The Constructor
        /// </summary>
        public NoDisplayInfo()
        {
            // Both fields start as empty strings, not null, so a new instance can be read and
            // compared without null checks.
            m_DisplayNo = "";
            m_SortFolder = "";
        }

        #region "properties"

        /// <summary>
        /// DisplayNo property
        /// </summary>
        public string DisplayNo
        {
            get { return m_DisplayNo; }
            set { m_DisplayNo = value; }
        }

        /// <summary>
        /// SortFolder property
        /// </summary>
        public string SortFolder
        {
            get { return m_SortFolder; }
            set { m_SortFolder = value; }
        }

        #endregion

    }
}
