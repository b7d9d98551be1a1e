/*
 * Holds serializable fax sort settings: an enable flag that starts true and a list of FaxInfo
 * entries that starts empty. Both are plain get/set properties, so callers share the list returned
 * by FaxList and may replace it whole.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Sort
{
    [Serializable]
    public class FaxSortSetting
    {
        #region "members"

        private bool m_IsFaxSortFunction;    //Use FaxSortFunction
        private List <FaxInfo> m_FaxList;

        #endregion

        /// <summary>
        /// The Constructor
        /// </summary>
        public FaxSortSetting()
        {
            // A new instance has the function switched on; a caller has to set it false to turn it
            // off.
            m_IsFaxSortFunction = true;
            m_FaxList = new List<FaxInfo>();
        }

        #region "properties"
        /// <summary>
        /// IsFaxSortFunction property
        /// </summary>
        public bool IsFaxSortFunction
        {
            get { return m_IsFaxSortFunction; }
            set { m_IsFaxSortFunction = value; }
        }

        /// <summary>
        /// FaxList property
        /// </summary>
        public List<FaxInfo> FaxList
        {
            get { return m_FaxList; }
            set { m_FaxList = value; }
        }
        #endregion
    }
}
