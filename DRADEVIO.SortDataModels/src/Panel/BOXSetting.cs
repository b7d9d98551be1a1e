/*
 * Holds the switches of box saving: renaming starts on, while notices start off.
 */
using System;

namespace DRADEVIO.SortDataModels.Panel
{
    /// <summary>ボックス保存の機能設定</summary>
    [Serializable]
    public class BOXSetting
    {
        public bool IsRenameEnable { get; set; } = true;
        public bool IsNoticeEnable { get; set; }
        public bool IsSendErrorNotice { get; set; }
    }
}
