using System;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>FAX受信者情報: who a FAX line of the MFP belongs to.</summary>
    [Serializable]
    public class FAXReceiverInfo
    {
        public string FAXID { get; set; } = "";
        public string EmployeeName { get; set; } = "";
        public string SectionName { get; set; } = "";
        public string Note { get; set; } = "";
    }
}
