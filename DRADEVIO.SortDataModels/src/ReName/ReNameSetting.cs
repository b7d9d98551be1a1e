using System;
using System.Collections.Generic;

namespace DRADEVIO.SortDataModels.ReName
{
    /// <summary>
    /// リネーム設定: the rename rules, the rename elements each sort kind offers and which
    /// folder rules go with which file rule.
    /// </summary>
    [Serializable]
    public class ReNameSetting
    {
        public List<ReNameList> ReNameSettingList { get; set; } = new List<ReNameList>();
        public List<RenameElement> ScanRenameElementList { get; set; } = new List<RenameElement>();
        public List<RenameElement> OtherRenameElementList { get; set; } = new List<RenameElement>();
        public List<RenameElement> BoxRenameEelementList { get; set; } = new List<RenameElement>();
        public List<RenameElement> FAXTSIRenameEelementList { get; set; } = new List<RenameElement>();
        public List<RenameElement> FAXTransferRenameEelementList { get; set; } = new List<RenameElement>();
        public List<RenameRelation> RenameRelationList { get; set; } = new List<RenameRelation>();
    }
}
