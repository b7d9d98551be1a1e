/*
 * Serializable record of a number, a sort number and a checked flag, all starting at 0 or false.
 */
using System;

namespace DRADEVIO.SortDataModels.ReName
{
    [Serializable()]
    public class CombinationElement
    {
        private int m_No;
        private int m_SortNo;
        private bool m_IsChecked;

        public CombinationElement()
        {
            this.m_No = 0;
            this.m_SortNo = 0;
            this.m_IsChecked = false;
        }

        public int No
        {
            set { m_No = value; }
            get { return m_No; }
        }

        /// <summary>
        /// SortNo is stored independently of No; nothing here keeps the two in sync or unique.
        /// </summary>
        public int SortNo
        {
            set { m_SortNo = value; }
            get { return m_SortNo; }
        }

        public bool IsChecked
        {
            set { m_IsChecked = value; }
            get { return m_IsChecked; }
        }

    }
}
