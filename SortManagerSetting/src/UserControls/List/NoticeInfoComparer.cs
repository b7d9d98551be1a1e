/*
 * Orders NoticeInfo items by FolderPath through string.CompareTo, a culture-sensitive comparison,
 * so notice lists can be sorted by folder.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.SortDataModels.Sort;

namespace SortManagerSetting.UserControls.List
{
    public class NoticeInfoComparer : IComparer<NoticeInfo>
    {
        public int Compare(NoticeInfo x, NoticeInfo y)
        {
            return x.FolderPath.CompareTo(y.FolderPath);
        }
    }
}
