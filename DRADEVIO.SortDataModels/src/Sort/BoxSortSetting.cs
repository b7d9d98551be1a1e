namespace DRADEVIO.SortDataModels.Sort
{
    using System;
    using System.Collections.Generic;
    using DRADEVIO.BestDataModels;

    // BoxSortSetting.cs
    // Scan2BoxSortの設定ファイル内容を定義する

    /// <summary>
    /// Scan2BoxSortの設定情報
    /// </summary>
    /// <remarks>
    /// BoxSortSettingクラスの機能説明
    /// Scan2BoxSortの設定情報
    /// 
    /// </remarks>
    [System.SerializableAttribute()]
    public class BoxSortSetting
    {
      /// <summary>
      /// BOXID分別設定リスト
      /// </summary>
      /// <value>
      /// </value>
      private List<BoxSortInfo> m_BoxSortList;

      /// <summary>
      /// BoxSortSetting
      /// </summary>
      public BoxSortSetting()
      {
        // The list is created at construction so that an empty setting still holds a usable, empty
        // list.
        m_BoxSortList = new List<BoxSortInfo>();
      }

      /// <summary>
      /// BOXID分別設定リスト
      /// </summary>
      /// <value>
      /// </value>
      public List<BoxSortInfo> BoxSortList
      {
        // The setter swaps the list itself; a null assigned here is kept as null.
        set { m_BoxSortList = value; }
        get { return m_BoxSortList; }
      }
    }
}
