using System;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>利用学習データ: how often a use button (DataID = job ticket name) was chosen.</summary>
    [Serializable]
    public class StudyData
    {
        public string DataID { get; set; } = "";
        public int Count { get; set; }
    }
}
