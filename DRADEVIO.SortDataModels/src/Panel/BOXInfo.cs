using System;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>
    /// 一つのボックスの設定: its number and use (BOXUsed 0 box, 1 FAX-TSI, 2 FAX transfer), its
    /// login and the FAX sender it is tied to.
    /// </summary>
    [Serializable]
    public class BOXInfo
    {
        public int BOXNo { get; set; }
        public int BOXType { get; set; }
        public int BOXUsed { get; set; }
        public string BOXPassword { get; set; } = "";
        public int BOXFileFormat { get; set; } = -1;
        public bool IsBoxFunction { get; set; }
        public string FAXSenderID { get; set; } = "";
        public string Memo { get; set; } = "";
        public bool IsUserAuth { get; set; }
        public UserAuth UserAuth { get; set; } = new UserAuth();
        public bool IsSectionAuth { get; set; }
        public SectionAuth SectionAuth { get; set; } = new SectionAuth();
    }
}
