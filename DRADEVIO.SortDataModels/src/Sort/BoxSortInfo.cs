using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Sort
{
    /// <summary>
    /// 一つのボックスの分別設定: which sort destination, notice and rename rules the files of
    /// box BoxNo on device DeviceID get. ReNameIDFolder is the older single form of
    /// ReNameIDFolderList.
    /// </summary>
    [Serializable]
    public class BoxSortInfo
    {
        public string DeviceID { get; set; } = "";
        public int BoxNo { get; set; }
        public string SortInfoID { get; set; } = "";
        public string NoticeInfoID { get; set; } = "";
        public string ReNameIDFile { get; set; } = "";
        public bool IsReNameFolder { get; set; }
        public string ReNameIDFolder { get; set; } = "";
        public List<string> ReNameIDFolderList { get; set; } = new List<string>();
    }
}
