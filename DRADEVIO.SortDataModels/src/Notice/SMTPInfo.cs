using System;

namespace DRADEVIO.SortDataModels.Notice
{
    /// <summary>
    /// SMTP情報: the mail server the notices are sent through. The password is kept plain in
    /// memory; NoticeDataAccess encrypts it in the file.
    /// </summary>
    [Serializable]
    public class SMTPInfo
    {
        public bool IsSMTPEnable { get; set; }
        public string SMTPAddress { get; set; } = "";
        public int SMTPPort { get; set; } = 25;
        public string SMTPFrom { get; set; } = "";
        public bool IsSMTPAuthEnable { get; set; }
        public string SMTPAccount { get; set; } = "";
        public string SMTPPassword { get; set; } = "";
        public int SMTPTimeout { get; set; }
        public int SMTPLimitMailSize { get; set; }
    }
}
