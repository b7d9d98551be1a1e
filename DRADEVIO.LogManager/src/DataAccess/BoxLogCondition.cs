/*
 * Search criteria for BOX logs. It is Serializable so it can be passed by value across remoting.
 * Find hands it unchanged to the table adapter's FindByCondition.
 */
using System;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// BOXログの検索条件(null の項目は条件にしない)
    /// </summary>
    [Serializable]
    public class BoxLogCondition
    {
        /// <summary>
        /// Rows per page and the page number, which Find copies into the PageResult.
        /// </summary>
        public int CountParPage { get; set; }
        public int Page { get; set; }
        public DateTime? FileDateFrom { get; set; }
        public DateTime? FileDateTo { get; set; }
        public int? BoxNoFrom { get; set; }
        public int? BoxNoTo { get; set; }
        public string MfpIPAddress { get; set; }
        public string FileName { get; set; }
        public string SaveFileName { get; set; }
        public string Result { get; set; }
        public string NotResult { get; set; }
    }
}
