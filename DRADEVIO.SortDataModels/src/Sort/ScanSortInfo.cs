namespace DRADEVIO.SortDataModels.Sort
{
  using System;
  using System.Collections.Generic;

  // ScanSortInfo.cs
  // スキャン分別情報クラスを定義する

  /// <summary>
  /// スキャン分別情報
  /// </summary>
  /// <remarks>
  /// ScanSortInfoクラスの機能説明
  /// スキャン分別情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class ScanSortInfo
  {

    /// <summary>
    /// 機器固有ID
    /// </summary>
    /// <value>
    /// </value>
    private string m_DeviceID;
    /// <summary>
    /// 分別情報
    /// </summary>
    /// <value>
    /// </value>
    private string m_SortInfoID;
    /// <summary>
    /// 通知情報リスト（個別通知の際に使用）
    /// </summary>
    /// <value>
    /// </value>
    private List<NoticeInfo> m_NoticeList;

    /// <summary>
    /// ScanSortInfo
    /// </summary>
    public ScanSortInfo()
    {
      // The device and sort IDs start empty.
      m_DeviceID = "";
      m_SortInfoID = "";
      // The notice list is used for per-folder notices. Each NoticeInfo ties a folder path to a
      // notice ID, and an empty list means none.
      m_NoticeList = new List<NoticeInfo>();
    }

    /// <summary>
    /// 機器固有ID
    /// </summary>
    /// <value>
    /// </value>
    public string DeviceID
    {
      set { m_DeviceID = value; }
      get { return m_DeviceID; }
    }
    /// <summary>
    /// 分別情報
    /// </summary>
    /// <value>
    /// </value>
    public string SortInfoID
    {
      set { m_SortInfoID = value; }
      get { return m_SortInfoID; }
    }
    /// <summary>
    /// 通知情報リスト（個別通知の際に使用）
    /// </summary>
    /// <value>
    /// </value>
    public List<NoticeInfo> NoticeList
    {
      // Assigning null here replaces the list the constructor creates.
      set { m_NoticeList = value; }
      get { return m_NoticeList; }
    }

  }
}
