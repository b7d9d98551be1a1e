/*
 * Holds the FAX TSI sort entries; a new setting starts with an empty list, not null.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Sort
{
    /// <summary>FAX受信(TSI)分別設定</summary>
    [Serializable]
    public class FAXTSISortSetting
    {
        public List<FAXTSISortInfo> FAXTSISortList { get; set; } = new List<FAXTSISortInfo>();
    }
}
