/*
 * Wraps the list of FAXSenderInfo entries as one serializable object; the list starts empty and
 * can be replaced wholesale through the setter.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.FaxSender
{
    /// <summary>
    /// FaxSenderInfo情報
    /// </summary>
    [Serializable()]
    public class FAXSenderSetting
    {
        private List<FAXSenderInfo> m_FAXSenderList;
        

        public FAXSenderSetting()
        {
            this.m_FAXSenderList = new List<FAXSenderInfo>();
        }

        public List<FAXSenderInfo> FAXSenderList
        {
            set { m_FAXSenderList = value; }
            get { return m_FAXSenderList; }
        }

    }
}
