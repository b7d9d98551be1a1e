using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.ReName
{
    /// <summary>
    /// 一つのリネームルール: for a file rule, the checked elements of FileReNameList joined by
    /// FileNameDelimiter; for a folder rule, the layers of FolderLayerList joined by
    /// FolderLayerDelimiter. ReNameType holds an EnumRenameType number, ReNameTarget an
    /// EnumRenameTarget number.
    /// </summary>
    [Serializable]
    public class ReNameList
    {
        /// <summary>DuplicationSetting: what is added to a name that already exists.</summary>
        public enum DuplicationSettingDef
        {
            FILE_DELIMITER_NUM = 0,
            FILE_TIME = 1,
        }

        public string ID { get; set; } = "";
        public string ReName { get; set; } = "";
        public int ReNameType { get; set; }
        public int ReNameTarget { get; set; }
        public List<CombinationElement> FileReNameList { get; set; } = new List<CombinationElement>();
        public int FileNameDelimiter { get; set; }
        public List<int> FolderLayerList { get; set; } = new List<int>();
        public int FolderLayerDelimiter { get; set; }
        public int FolderLayerSortOrder { get; set; }
        public List<string> AnyStringList { get; set; } = new List<string>();
        public int DateFormat { get; set; }
        public int DuplicationSetting { get; set; }
        public int DuplicationDelimiter { get; set; }
        public int DuplicationStartNo { get; set; } = 1;
        public int DuplicationEndNo { get; set; } = 999;
        public bool BoxNoPaddingEnable { get; set; }
        public int BoxNoPaddingLength { get; set; }
    }
}
