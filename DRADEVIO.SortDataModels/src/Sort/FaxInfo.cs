using System.Collections.Generic;
using System;

namespace DRADEVIO.SortDataModels.Sort
{
    /// <summary>
    /// The FaxInfo class
    /// </summary>
    [Serializable]
    public class FaxInfo
    {
        #region "members"
        /// <summary>
        /// FaxCheckフォルダ
        /// </summary>
        private string m_FaxCheckFolder;
        /// <summary>
        /// FaxSortフォルダ
        /// </summary>
        private string m_FaxSortFolder;
        /// <summary>
        /// ソート設定項目
        /// </summary>
        private int m_FaxSortSetting;
        /// <summary>
        /// OCRフレーム名
        /// </summary>
        private string m_OCRName;
        /// <summary>
        /// NoDisplayList.
        /// </summary>
        private List<NoDisplayInfo> m_NoDisplayList;
        /// <summary>
        /// リネーム指定項目
        /// </summary>
        private string m_RenameName;
        /// <summary>
        ///  A4サイズおよび白画像削除を適用するか
        /// </summary>
        private bool m_IsFormatChange;
        /// <summary>
        /// A4 サイズおよび白画像削除を適用する場合
        /// </summary>
        private int m_Format;
        #endregion

        /// <summary>
        /// The Constructor
        /// </summary>
        public FaxInfo()
        {
            m_FaxCheckFolder = "";
            m_FaxSortFolder = "";
            // FaxSortSetting and Format are plain ints, and 0 is what a new entry gets; neither
            // setter checks the range.
            m_FaxSortSetting = 0;
            m_OCRName = "";
            // Starts empty; the setter below can still replace it with null.
            m_NoDisplayList = new List<NoDisplayInfo>();
            m_RenameName = "";
            // Format changes are switched on by default, so Format applies unless IsFormatChange
            // is cleared.
            m_IsFormatChange = true;
            m_Format = 0;
        }

        #region "properties"
        /// <summary>
        /// FaxCheckFolder property
        /// </summary>
        public string FaxCheckFolder
        {
            get { return m_FaxCheckFolder; }
            set { m_FaxCheckFolder = value; }
        }

        /// <summary>
        /// FaxSortFolder property
        /// </summary>
        public string FaxSortFolder
        {
            get { return m_FaxSortFolder; }
            set { m_FaxSortFolder = value; }
        }

        /// <summary>
        /// FaxSortSetting property
        /// </summary>
        public int FaxSortSetting
        {
            get { return m_FaxSortSetting; }
            set { m_FaxSortSetting = value; }
        }

        /// <summary>
        /// OCRName property
        /// </summary>
        public string OCRName
        {
            get { return m_OCRName; }
            set { m_OCRName = value; }
        }

        /// <summary>
        /// NoDisplayList property
        /// </summary>
        public List<NoDisplayInfo> NoDisplayList
        {
            get { return m_NoDisplayList; }
            // Assigning replaces the list object itself, so changes made through an old reference
            // no longer reach this FaxInfo.
            set { m_NoDisplayList = value; }
        }

        /// <summary>
        /// RenameName property.
        /// </summary>
        public string RenameName
        {
            get { return m_RenameName; }
            set { m_RenameName = value; }
        }

        /// <summary>
        /// IsFormatChange property
        /// </summary>
        public bool IsFormatChange
        {
            get { return m_IsFormatChange; }
            set { m_IsFormatChange = value; }
        }

        /// <summary>
        /// Format property
        /// </summary>
        public int Format
        {
            // Format is stored without a check against IsFormatChange; callers decide whether it
            // applies.
            get { return m_Format; }
            set { m_Format = value; }
        }
        #endregion
    }
}
