using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.MFPSpec
{
    /// <summary>MFP機種仕様一覧 (MFPSpec.xml); MFPInfo.MFPSpecKey points at an entry's Key.</summary>
    [Serializable]
    public class MFPSpec
    {
        public List<MFPSpecInfo> MFPSpecList { get; set; } = new List<MFPSpecInfo>();
    }
}
