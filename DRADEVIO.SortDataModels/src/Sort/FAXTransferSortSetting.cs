namespace DRADEVIO.SortDataModels.Sort
{
  using System;
  using System.Collections.Generic;
  using DRADEVIO.BestDataModels;

  // FAXTransferSortSetting.cs
  // FAX転送の設定ファイル内容を定義する

  /// <summary>
  /// FAX転送の設定情報
  /// </summary>
  /// <remarks>
  /// FAXTransferSortSettingクラスの機能説明
  /// FAX転送の設定情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class FAXTransferSortSetting
  {
    /// <summary>
    /// FAX転送分別設定リスト
    /// </summary>
    /// <value>
    /// </value>
    private List<FAXTransferSortInfo> m_FAXTransferSortList;

    /// <summary>
    /// FAXTransferSortSetting
    /// </summary>
    public FAXTransferSortSetting()
    {
      // The list is created up front so that an empty setting serializes as an empty list and
      // callers can add entries at once.
      m_FAXTransferSortList = new List<FAXTransferSortInfo>();
    }

    /// <summary>
    /// FAX転送分別設定リスト
    /// </summary>
    /// <value>
    /// </value>
    public List<FAXTransferSortInfo> FAXTransferSortList
    {
      // Assigning null here would leave callers that iterate the list without a check open to a
      // NullReferenceException.
      set { m_FAXTransferSortList = value; }
      get { return m_FAXTransferSortList; }
    }
  }
}
