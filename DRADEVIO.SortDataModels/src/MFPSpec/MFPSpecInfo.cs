using System;

namespace DRADEVIO.SortDataModels.MFPSpec
{
    /// <summary>
    /// 一機種の仕様: its box number range and login options, and the codes the box protocols
    /// send (DetailCode names an EnumMFPDetailCode member).
    /// </summary>
    [Serializable]
    public class MFPSpecInfo
    {
        public int Key { get; set; }
        public string SelectName { get; set; } = "";
        public string MachineType { get; set; } = "";
        public string Code { get; set; } = "";
        public string DetailCode { get; set; } = "";
        public int BOXNoMin { get; set; }
        public int BOXNoMax { get; set; }
        public bool CanUserAuth { get; set; }
        public bool CanSectionAuth { get; set; }
        public bool CanForignServer { get; set; }
        public bool CanMiddleServer { get; set; }
    }
}
