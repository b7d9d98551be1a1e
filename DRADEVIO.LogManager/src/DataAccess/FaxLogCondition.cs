/*
 * Holds the FAX log filters and paging that FaxLogTableAdapter.FindByCondition turns into SQL;
 * being serializable lets it cross a remote call.
 */
using System;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// FAXログの検索条件(null の項目は条件にしない)
    /// </summary>
    [Serializable]
    public class FaxLogCondition
    {
        public int CountParPage { get; set; }
        public int Page { get; set; }
        public DateTime? ReceivedDataFrom { get; set; }
        public DateTime? ReceivedDateTo { get; set; }
        public byte? Status { get; set; }
        public string ReceiverFaxId { get; set; }
        public string SenderFaxId { get; set; }
        public string ReceiverMfpIP { get; set; }
        public string NoticeGroup { get; set; }
    }
}
