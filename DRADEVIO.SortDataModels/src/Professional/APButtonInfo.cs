/*
 * Holds the panel application button's name and whether it was changed.
 */
using System;

namespace DRADEVIO.SortDataModels.Professional
{
    /// <summary>パネルのアプリボタン名</summary>
    [Serializable]
    public class APButtonInfo
    {
        public string APButtonName { get; set; } = "";
        public bool IsAPButtonChange { get; set; }
    }
}
