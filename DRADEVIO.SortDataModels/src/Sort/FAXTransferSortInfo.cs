namespace DRADEVIO.SortDataModels.Sort
{
  using System;
  using System.Collections.Generic;

  // FAXTransferSortInfo.cs
  // FAX転送分別情報クラスを定義する


  /// <summary>
  /// FAX転送分別情報
  /// </summary>
  /// <remarks>
  /// FAXTransferSortInfoクラスの機能説明
  /// FAX転送分別情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class FAXTransferSortInfo
  {
    //通知設定なし
    public const string NOTICE_ID_NOTHING = "NOTICE_NON";

    /// <summary>
    /// 機器固有ID
    /// </summary>
    /// <value>
    /// </value>
    private string m_DeviceID;
    /// <summary>
    /// FAX送信者ID
    /// </summary>
    /// <value>
    /// </value>
    private string m_FAXSenderID;
    /// <summary>
    /// リネームファイルID
    /// </summary>
    /// <value>
    /// </value>
    private string m_ReNameFileID;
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
    /// FAXTransferSortInfoクラスコンストラクタ
    /// </summary>
    /// <remarks>
    /// FAXTransferSortInfoの新しいインスタンスを初期化
    /// </remarks>
    public FAXTransferSortInfo()
    {
      // Every string starts as empty rather than null, so code that reads a freshly built instance
      // can compare or concatenate without null checks.
      m_DeviceID = "";
      m_FAXSenderID = "";
      m_ReNameFileID = "";
      m_IsReNameFolder = false;
      m_ReNameIDFolder = "";
      // The list is created here so callers can add to it at once; XmlSerializer also fills this
      // existing list when it reads the file.
      m_ReNameIDFolderList = new List<string>();
      m_SortInfoID = "";
      // A new entry starts with NOTICE_ID_NOTHING rather than empty, so "no notification" is an
      // explicit value and not a missing ID.
      m_NoticeInfoID = NOTICE_ID_NOTHING;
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
    /// FAX送信者ID
    /// </summary>
    /// <value>
    /// </value>
    public string FAXSenderID
    {
      set { m_FAXSenderID = value; }
      get { return m_FAXSenderID; }
    }
    /// <summary>
    /// リネームファイルID
    /// </summary>
    /// <value>
    /// </value>
    public string ReNameIDFile
    {
      // The property is named ReNameIDFile while the field is m_ReNameFileID, and FAXTSISortInfo
      // uses ReNameFileID. The property name is what appears in the XML, so renaming it would
      // break saved files.
      set { m_ReNameFileID = value; }
      get { return m_ReNameFileID; }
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
      // The setter replaces the whole list. Setting it to null removes the guarantee the
      // constructor gives.
      set { m_ReNameIDFolderList = value; }
      get { return m_ReNameIDFolderList; }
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
    }
  }
