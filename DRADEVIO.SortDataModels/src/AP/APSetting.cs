/*
 * Wraps a list of APInfo entries in one serializable object; the constructor starts it empty, so
 * the list is non-null until a caller assigns null.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.AP
{
    /// <summary>
    /// AP情報
    /// </summary>
    [Serializable()]
    public class APSetting
    {
        private List<APInfo> m_APList;
        

        public APSetting()
        {
            this.m_APList = new List<APInfo>();
        }

        public List<APInfo> APList
        {
            set { m_APList = value; }
            get { return m_APList; }
        }

    }
}
