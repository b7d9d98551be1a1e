using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Notice
{
    /// <summary>
    /// 通知先グループ: the mail addresses and the popup hosts (all on one port) a notice goes to.
    /// MailList is the older form of NoticeMailList, kept so old files still load.
    /// </summary>
    [Serializable]
    public class NoticeGroupInfo
    {
        public string GroupID { get; set; } = "";
        public string GroupName { get; set; } = "";
        public List<string> MailList { get; set; } = new List<string>();
        public List<NoticeMailInfo> NoticeMailList { get; set; } = new List<NoticeMailInfo>();
        public List<string> PopupList { get; set; } = new List<string>();
        public int Port { get; set; }

        /// <summary>The mail addresses joined by ",".</summary>
        public string GetNoticeMailAddressStrings()
        {
            List<string> addresses = new List<string>();
            foreach (NoticeMailInfo mail in NoticeMailList)
            {
                addresses.Add(mail.MailAddress);
            }
            return string.Join(",", addresses.ToArray());
        }

        /// <summary>The popup hosts joined by ",".</summary>
        public string GetPopupNameStrings()
        {
            return string.Join(",", PopupList.ToArray());
        }
    }
}
