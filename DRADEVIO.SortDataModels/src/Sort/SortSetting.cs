/*
 * Serializable wrapper around a list of SortInfo entries, which starts empty and can be replaced
 * wholesale through the setter.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Sort
{
    [Serializable()]
    public class SortSetting
    {
        private List<SortInfo> m_SortList;


        public SortSetting()
        {
            this.m_SortList = new List<SortInfo>();
        }

        public List<SortInfo> SortList
        {
            set { m_SortList = value; }
            get { return m_SortList; }
        }
    }
}
