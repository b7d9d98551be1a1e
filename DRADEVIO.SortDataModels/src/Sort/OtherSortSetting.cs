/*
 * Holds the other-folder sort switch, its rename and notice switches and the watched folders.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.Sort
{
    /// <summary>その他フォルダ分別設定: the watched folders and their switches.</summary>
    [Serializable]
    public class OtherSortSetting
    {
        public bool IsOtherSortFunction { get; set; }
        /// <summary>
        /// Renaming starts on, while sorting and notices start off.
        /// </summary>
        public bool IsRenameEnable { get; set; } = true;
        public bool IsNoticeEnable { get; set; }
        public List<OtherFileinfo> OtherFileList { get; set; } = new List<OtherFileinfo>();
    }
}
