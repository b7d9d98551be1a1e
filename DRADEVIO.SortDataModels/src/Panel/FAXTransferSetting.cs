using System;
using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>
    /// FAX転送設定: the folder the transferred FAX files are watched in (local or SMB) and how
    /// often.
    /// </summary>
    [Serializable]
    public class FAXTransferSetting
    {
        public int FAXTransferType { get; set; }
        public int ProtocolType { get; set; }
        public string CheckFolder { get; set; } = "";
        public SMBInfo SMBInfo { get; set; } = new SMBInfo();
        public bool IsRealTime { get; set; }
        public int CheckInterval { get; set; }
        public bool IsRenameEnable { get; set; } = true;
        public bool IsNoticeEnable { get; set; }
        public bool IsSendErrorNotice { get; set; }
    }
}
