namespace DRADEVIO.SortDataModels.Sort
{
  using System;
  using System.Collections.Generic;

  // OtherFileinfo.cs
  // その他ファイル分別定義情報クラスを定義する

  /// <summary>
  /// その他ファイル分別定義情報
  /// </summary>
  /// <remarks>
  /// OtherFileinfoクラスの機能説明
  /// その他ファイル分別定義情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class OtherFileinfo
  {
    //通知設定なし
    public const string NOTICE_ID_NOTHING = "NOTICE_NON";

    /// <summary>
    /// チェックフォルダ
    /// </summary>
    /// <value>
    /// </value>
    private string m_CheckFolder;
    /// <summary>
    /// リアルタイムチェック情報（リアルタイムチェックの場合true）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsRealTime;
    /// <summary>
    /// チェック間隔
    /// </summary>
    /// <value>
    /// </value>
    private int m_CheckInterval;
    /// <summary>
    /// 分別情報
    /// </summary>
    /// <value>
    /// </value>
    private string m_SortInfoID;
    /// <summary>
    /// 通知情報
    /// </summary>
    /// <value>
    /// </value>
    private string m_NoticeInfoID;
    /// <summary>
    /// リネームファイル作成（作成する場合True）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsReNameIDFile;
    /// <summary>
    /// リネームファイルID
    /// </summary>
    /// <value>
    /// </value>
    private string m_ReNameIDFile;
    /// <summary>
    /// リネームフォルダ作成（作成する場合True）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsReNameFolder;
    /// <summary>
    /// リネームフォルダID
    /// </summary>
    /// <value>
    /// </value>
    private string m_ReNameIDFolder;
    /// <summary>
    /// リネームフォルダIDリスト
    /// </summary>
    /// <value>
    /// </value>
    private List<string> m_ReNameIDFolderList;
    /// <summary>
    /// SMBサーバだった時のサーバ情報
    /// </summary>
    /// <value>
    /// </value>
    private SMBInfo m_SMBInfo;
      /// <summary>
      /// OtherFileinfo
      /// </summary>
      public OtherFileinfo()
      {
          // The check folder starts empty; the defaults below turn on real-time checking and both
          // kinds of rename, unlike the FAX sort classes, where folder renaming defaults to false.
          m_CheckFolder = "";
          m_IsRealTime = true;
          // The interval starts at 1, with no unit given here; it matters only when IsRealTime is
          // false.
          m_CheckInterval = 1;
          m_SortInfoID = "";
          // The notification ID starts as the NOTICE_ID_NOTHING marker, so an entry with no notice
          // target is still distinct from an unset one.
          m_NoticeInfoID = NOTICE_ID_NOTHING;
          // Both rename flags default to true, but the rename IDs start empty, so any code that
          // renames must deal with an enabled flag that has no ID.
          m_IsReNameIDFile = true;
          m_ReNameIDFile = "";
          m_IsReNameFolder = true;
          m_ReNameIDFolder = "";
          m_ReNameIDFolderList = new List<string>();
          // An SMBInfo is always present so the server details can be filled in when the sort
          // target is SMB.
          m_SMBInfo = new SMBInfo();
    }

      /// <summary>
      /// チェックフォルダ
      /// </summary>
      /// <value>
      /// </value>
      public string CheckFolder
      {
        set { m_CheckFolder = value; }
        get { return m_CheckFolder; }
      }
      /// <summary>
      /// リアルタイムチェック情報（リアルタイムチェックの場合true）
      /// </summary>
      /// <value>
      /// </value>
      public bool IsRealTime
      {
        set { m_IsRealTime = value; }
        get { return m_IsRealTime; }
      }
      /// <summary>
      /// チェック間隔
      /// </summary>
      /// <value>
      /// </value>
      public int CheckInterval
      {
        // The setter accepts zero or negative values without a check.
        set { m_CheckInterval = value; }
        get { return m_CheckInterval; }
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
      /// 通知情報
      /// </summary>
      /// <value>
      /// </value>
      public string NoticeInfoID
      {
        set { m_NoticeInfoID = value; }
        get { return m_NoticeInfoID; }
      }
      /// <summary>
      /// リネームファイル作成（作成する場合True）
      /// </summary>
      /// <value>
      /// </value>
      public bool IsReNameIDFile
      {
        set { m_IsReNameIDFile = value; }
        get { return m_IsReNameIDFile; }
      }
      /// <summary>
      /// リネームファイルID
      /// </summary>
      /// <value>
      /// </value>
      public string ReNameIDFile
      {
        set { m_ReNameIDFile = value; }
        get { return m_ReNameIDFile; }
      }
      /// <summary>
      /// リネームフォルダ作成（作成する場合True）
      /// </summary>
      /// <value>
      /// </value>
      public bool IsReNameFolder
      {
        set { m_IsReNameFolder = value; }
        get { return m_IsReNameFolder; }
      }
      /// <summary>
      /// リネームフォルダID
      /// </summary>
      /// <value>
      /// </value>
      public string ReNameIDFolder
      {
        set { m_ReNameIDFolder = value; }
        get { return m_ReNameIDFolder; }
      }
      /// <summary>
      /// リネームフォルダIDリスト
      /// </summary>
      /// <value>
      /// </value>
      public List<string> ReNameIDFolderList
      {
        // The setter replaces the list instance; a null assigned here stays null.
        set { m_ReNameIDFolderList = value; }
        get { return m_ReNameIDFolderList; }
      }
      /// <summary>
      /// SMBサーバだった時のサーバ情報
      /// </summary>
      /// <value>
      /// </value>
      public SMBInfo SMBInfo
      {
        set { m_SMBInfo = value; }
        get { return m_SMBInfo; }
      }
    }
}
