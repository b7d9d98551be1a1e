namespace DRADEVIO.SortDataModels.Sort
{
  using System;

  // SortInfo.cs
  // 分別情報クラスを定義する

  /// <summary>
  /// 分別情報
  /// </summary>
  /// <remarks>
  /// SortInfoクラスの機能説明
  /// 分別情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public partial class SortInfo
  {
    // 分別する場所のプロトコル指定
    // 0:ローカル
    // 1:FTPサーバー
    // 2:SMBサーバー

    /// <summary>
    /// 分別情報ID
    /// </summary>
    /// <value>
    /// </value>
    private string m_ID;
    /// <summary>
    /// 分別情報名
    /// </summary>
    /// <value>
    /// </value>
    private string m_SortName;
    /// <summary>
    /// プロトコル種別
    /// </summary>
    /// <value>
    /// </value>
    private int m_ProtocolType;
    /// <summary>
    /// 分別するディレクトリを指定.(必ず途中までのパスがあること)
    /// </summary>
    /// <value>
    /// </value>
    private string m_LocalPath;
    /// <summary>
    /// FTP情報
    /// </summary>
    /// <value>
    /// </value>
    private FTPInfo m_FTPInfo;
    /// <summary>
    /// SMB情報
    /// </summary>
    /// <value>
    /// </value>
    private SMBInfo m_SMBInfo;

    /// <summary>
    /// SortInfo
    /// </summary>
    /// <remarks>
    /// SortInfoの新しいインスタンスを初期化
    /// </remarks>
    public SortInfo()
    {
      // ProtocolType 0 means local, per the class comment, so a new SortInfo targets LocalPath.
      m_ID = "";
      m_SortName = "";
      m_ProtocolType = 0;
      // The field comment requires the parent part of the path to exist already; this class does
      // not check it.
      m_LocalPath = "";
      // The FTP and SMB objects are always created, even though only the one matching ProtocolType
      // is used, so both always serialize and neither is null.
      m_FTPInfo = new FTPInfo();
      m_SMBInfo = new SMBInfo();
    }

    /// <summary>
    /// 分別情報ID
    /// </summary>
    /// <value>
    /// </value>
    public string ID
    {
      set { m_ID = value; }
      get { return m_ID; }
    }
    /// <summary>
    /// 分別情報名
    /// </summary>
    /// <value>
    /// </value>
    public string SortName
    {
      set { m_SortName = value; }
      get { return m_SortName; }
    }
    /// <summary>
    /// プロトコル種別
    /// </summary>
    /// <value>
    /// </value>
    public int ProtocolType
    {
      // The accepted values are 0 for local, 1 for FTP and 2 for SMB; the setter stores any int
      // without a range check.
      set { m_ProtocolType = value; }
      get { return m_ProtocolType; }
    }
    /// <summary>
    /// 分別するディレクトリを指定.(必ず途中までのパスがあること)
    /// </summary>
    /// <value>
    /// </value>
    public string LocalPath
    {
      set { m_LocalPath = value; }
      get { return m_LocalPath; }
    }
    /// <summary>
    /// FTP情報
    /// </summary>
    /// <value>
    /// </value>
    public FTPInfo FTPInfo
    {
      set { m_FTPInfo = value; }
      get { return m_FTPInfo; }
    }
    /// <summary>
    /// SMB情報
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
