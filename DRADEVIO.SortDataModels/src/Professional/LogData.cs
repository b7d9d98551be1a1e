namespace DRADEVIO.SortDataModels.Professional
{
  using System;
  using DRADEVIO.BestDataModels;
  using System.Xml.Serialization;

  // LogData.cs
  // ログデータの定義をする

  /// <summary>
  /// ログデータ
  /// </summary>
  /// <remarks>
  /// LogDataクラスの機能説明
  /// ログデータ
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public partial class LogData
  {
    #region メンバー
    /// <summary>
    /// ログ記録日
    /// </summary>
    /// <value>
    /// </value>
    private string m_strLogDateTime;
    /// <summary>
    /// 記録種別
    /// </summary>
    /// <value>
    /// </value>
    private int m_nType;
    /// <summary>
    /// 分別される前のフォルダ名
    /// </summary>
    /// <value>
    /// </value>
    private string m_strCheckFolder;
    /// <summary>
    /// 分別された先のフォルダ名
    /// </summary>
    /// <value>
    /// </value>
    private string m_strSortFolder;
    /// <summary>
    /// 分別前のファイル名
    /// </summary>
    /// <value>
    /// </value>
    private string m_strPreFileName;
    /// <summary>
    /// 分別後のファイル名
    /// </summary>
    /// <value>
    /// </value>
    private string m_strAfterFileName;
    /// <summary>
    /// 通知先名
    /// </summary>
    /// <value>
    /// </value>
    private string m_strNoticeName;
    /// <summary>
    /// 処理の成否
    /// </summary>
    /// <value>
    /// </value>
    private int m_nResult;
    /// <summary>
    /// MFPの名前
    /// </summary>
    /// <value>
    /// </value>
    private string m_MFPName;
    /// <summary>
    /// ログ検索時、締切日に存在した場合のみTrue
    /// </summary>
    /// <value>
    /// </value>
    private bool m_bDelFlag;
    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// LogDataの初期化
    /// </remarks>
    public LogData()
    {
      // The log time is stored as a string, so ordering or filtering by date depends on the format
      // the writer uses.
      m_strLogDateTime = "";
      // Type and Result are untyped ints, and 0 is only their default.
      m_nType = 0;
      m_strCheckFolder = "";
      m_strSortFolder = "";
      m_strPreFileName = "";
      m_strAfterFileName = "";
      m_strNoticeName = "";
      m_nResult = 0;
      // m_MFPName is left out here, so it stays null until set, unlike every other string field.
      m_bDelFlag = false;
    }

    /// <summary>
    /// ログ記録日
    /// </summary>
    /// <value>
    /// </value>
    public string LogDateTime
    {
      set { m_strLogDateTime = value; }
      get { return m_strLogDateTime; }
    }
    /// <summary>
    /// 記録種別
    /// </summary>
    /// <value>
    /// </value>
    public int Type
    {
      set { m_nType = value; }
      get { return m_nType; }
    }
    /// <summary>
    /// 分別される前のフォルダ名
    /// </summary>
    /// <value>
    /// </value>
    public string CheckFolder
    {
      set { m_strCheckFolder = value; }
      get { return m_strCheckFolder; }
    }
    /// <summary>
    /// 分別された先のフォルダ名
    /// </summary>
    /// <value>
    /// </value>
    public string SortFolder
    {
      set { m_strSortFolder = value; }
      get { return m_strSortFolder; }
    }
    /// <summary>
    /// 分別前のファイル名
    /// </summary>
    /// <value>
    /// </value>
    public string PreFileName
    {
      set { m_strPreFileName = value; }
      get { return m_strPreFileName; }
    }
    /// <summary>
    /// 分別後のファイル名
    /// </summary>
    /// <value>
    /// </value>
    public string AfterFileName
    {
      set { m_strAfterFileName = value; }
      get { return m_strAfterFileName; }
    }
    /// <summary>
    /// 通知先名
    /// </summary>
    /// <value>
    /// </value>
    public string NoticeName
    {
      set { m_strNoticeName = value; }
      get { return m_strNoticeName; }
    }
    /// <summary>
    /// 処理の成否
    /// </summary>
    /// <value>
    /// </value>
    public int Result
    {
      // No success or failure values are defined here; 0 is just the default.
      set { m_nResult = value; }
      get { return m_nResult; }
    }

    /// <summary>
    /// MFPの名前
    /// </summary>
    /// <value>
    /// </value>
    public string MFPName
    {
      set { m_MFPName = value; }
      get { return m_MFPName; }
    }
    /// <summary>
    /// ログ検索時、締切日に存在した場合のみTrue
    /// </summary>
    /// <value>
    /// </value>
    public bool DelFlag
    {
      // Per the field comment, this is true only when the entry fell on the cut-off date during a
      // log search. It is not set anywhere in this class.
      set { m_bDelFlag = value; }
      get { return m_bDelFlag; }
    }
  }
}
