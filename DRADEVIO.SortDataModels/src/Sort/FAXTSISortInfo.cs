namespace DRADEVIO.SortDataModels.Sort
{
  using System;
  using System.Collections.Generic;

  // FAXTSISortInfo.cs
  // FAXTSI分別情報クラスを定義する

  /// <summary>
  /// FAXTSI分別情報
  /// </summary>
  /// <remarks>
  /// FAXTSISortInfoクラスの機能説明
  /// FAXTSI分別情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class FAXTSISortInfo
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
    /// FAXTSISortInfoクラスコンストラクタ
    /// </summary>
    /// <remarks>
    /// FAXTSISortInfoの新しいインスタンスを初期化
    /// </remarks>
    public FAXTSISortInfo()
    {
      // The layout matches FAXTransferSortInfo, but the property here is named ReNameFileID, not
      // ReNameIDFile, so the XML element names differ between the two classes.
      m_DeviceID = "";
      m_FAXSenderID = "";
      m_ReNameFileID = "";
      // Folder renaming defaults to false and the folder ID list starts empty.
      m_IsReNameFolder = false;
      m_ReNameIDFolder = "";
      m_ReNameIDFolderList = new List<string>();
      m_SortInfoID = "";
      // The notice ID defaults to the NOTICE_ID_NOTHING marker, meaning no notification.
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
    public string ReNameFileID
    {
      // This property name becomes the XML element name, so renaming it would break existing
      // settings files.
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
      // Assigning null replaces the list that the constructor guarantees.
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
