/*
 * Carries a target-folder list and an entry index, with -1 meaning the list is empty.
 */
namespace SortManagerSetting.UserControls.Detail
{
    using DRADEVIO.SortDataModels.Sort;
    using System;
    using System.Collections.Generic;

    public class OtherFileListEventArgs : EventArgs
    {
        public List<OtherFileinfo> OtherFileList;
        public int Index;
    }
}
