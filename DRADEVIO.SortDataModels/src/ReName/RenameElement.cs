/*
 * Serializable record of a numbered name with two flags that mark it enabled for files, for
 * folders, or both. A new element has No 0, an empty name and both flags false.
 */
using System;

namespace DRADEVIO.SortDataModels.ReName
{
    [Serializable()]
    public class RenameElement
    {
        private int m_No;
        private string m_Name;
        private bool m_IsFileEnable;
        private bool m_IsFolderEnable;

        public RenameElement()
        {
            this.m_No = 0;
            this.m_Name = "";
            this.m_IsFileEnable = false;
            this.m_IsFolderEnable = false;
        }

        public int No
        {
            set { m_No = value; }
            get { return m_No; }
        }

        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }

        /// <summary>
        /// The two flags are independent: both true, both false, or either alone are all accepted.
        /// </summary>
        public bool IsFileEnable
        {
            set { m_IsFileEnable = value; }
            get { return m_IsFileEnable; }
        }

        public bool IsFolderEnable
        {
            set { m_IsFolderEnable = value; }
            get { return m_IsFolderEnable; }
        }

    }
}
