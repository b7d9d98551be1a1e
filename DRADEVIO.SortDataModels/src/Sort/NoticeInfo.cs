namespace DRADEVIO.SortDataModels.Sort
{
  using System;

  // NoticeInfo.cs
  // 通知情報クラスを定義する

  /// <summary>
  /// 通知情報
  /// </summary>
  /// <remarks>
  /// NoticeInfoクラスの機能説明
  /// 通知情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class NoticeInfo
  {
    //通知設定なし
    public const string NOTICE_ID_NOTHING = "NOTICE_NON";


    /// <summary>
    /// 通知単位フォルダパス
    /// </summary>
    /// <value>
    /// </value>
    private string m_FolderPath;

    /// <summary>
    /// 通知情報
    /// </summary>
    /// <value>
    /// </value>
    private string m_NoticeInfoID;
      /// <summary>
      /// This constructor has no XML comment, unlike the rest of the file.
      /// </summary>
      public NoticeInfo()
      {
          // An empty folder path is the default; the notice ID starts as the NOTICE_ID_NOTHING
          // marker.
          m_FolderPath = "";
          m_NoticeInfoID = NOTICE_ID_NOTHING;
      }

      /// <summary>
      /// 通知単位フォルダパス
      /// </summary>
      /// <value>
      /// </value>
      public string FolderPath
      {
          set { m_FolderPath = value; }
          get { return m_FolderPath; }
      }
      /// <summary>
      /// 通知情報
      /// </summary>
      /// <value>
      /// </value>
      public string NoticeInfoID
      {
          // The marker value here must match NOTICE_ID_NOTHING in the other classes, which is
          // "NOTICE_NON" in each of them.
          set { m_NoticeInfoID = value; }
          get { return m_NoticeInfoID; }
      }
  }
}
