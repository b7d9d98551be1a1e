/*
 * Serializable scan sorting configuration holding feature switches, a check folder, list and
 * display type codes, a maximum sort layer depth, a hidden-folder flag, two DpiLock flags and the
 * list of ScanSortInfo entries. Defaults come from the constructor, and each property is a plain
 * field accessor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRADEVIO.SortDataModels.Sort
{
    [Serializable()]
    public class ScanSortSetting
    {
        private bool m_IsScanFunction;
        private string m_ScanCheckFolder;
        private int m_JobTicketListType;
        private int m_ScanSortDisplay;
        private bool m_IsStudyFunction;
        private int m_CategoryListType;
        private int m_MaxSortLayerFolder;
        private bool m_IsDisplayHideFolder;
        private List<ScanSortInfo> m_ScanSortList;
        private bool m_dpiLockMenuDisplayFlag;
        private bool m_dpiLockFlag;

        /// <summary>
        /// Both functions start enabled, both list type codes start at 1, the display code at 0,
        /// the layer limit at 9 and hidden folders off. The two DpiLock fields are not set here, so
        /// they keep the bool default of false.
        /// </summary>
        public ScanSortSetting()
        {
            this.m_IsScanFunction = true;
            this.m_ScanCheckFolder = "";
            this.m_JobTicketListType = 1;
            this.m_ScanSortDisplay = 0;
            this.m_IsStudyFunction = true;
            this.m_CategoryListType = 1;
            this.m_IsDisplayHideFolder = false;
            this.m_MaxSortLayerFolder = 9;
            this.m_ScanSortList = new List<ScanSortInfo>();
        }

        public bool IsScanFunction
        {
            set { m_IsScanFunction = value; }
            get { return m_IsScanFunction; }
        }

        public string ScanCheckFolder
        {
            set { m_ScanCheckFolder = value; }
            get { return m_ScanCheckFolder; }
        }

        public int JobTicketListType
        {
            set { m_JobTicketListType = value; }
            get { return m_JobTicketListType; }
        }

        public int ScanSortDisplay
        {
            set { m_ScanSortDisplay = value; }
            get { return m_ScanSortDisplay; }
        }

        public bool IsStudyFunction
        {
            set { m_IsStudyFunction = value; }
            get { return m_IsStudyFunction; }
        }

        public int CategoryListType
        {
            set { m_CategoryListType = value; }
            get { return m_CategoryListType; }
        }

        public bool IsDisplayHideFolder
        {
            set { m_IsDisplayHideFolder = value; }
            get { return m_IsDisplayHideFolder; }
        }

        /// <summary>
        /// Stored as given; nothing here clamps the value or checks it against the ScanSortList
        /// contents, so 0, negatives or values above 9 are all accepted.
        /// </summary>
        public int MaxSortLayerFolder
        {
            set { m_MaxSortLayerFolder = value; }
            get { return m_MaxSortLayerFolder; }
        }

        /// <summary>
        /// Replacing the list keeps the new reference as is, so it may be null after assignment
        /// even though the constructor creates an empty list.
        /// </summary>
        public List<ScanSortInfo> ScanSortList
        {
            set { m_ScanSortList = value; }
            get { return m_ScanSortList; }
        }
        
        public bool DpiLockMenuDisplayFlag
        {
            set { m_dpiLockMenuDisplayFlag = value; }
            get { return m_dpiLockMenuDisplayFlag; }
        }
        
        public bool DpiLockFlag
        {
            set { m_dpiLockFlag = value; }
            get { return m_dpiLockFlag; }
        }
    }
}
