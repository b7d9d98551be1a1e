namespace DRADEVIO.SortDataModels.Panel
{
  using System;

  /// <summary>
  /// 検索設定クラス
  /// </summary>
  /// <remarks>
  /// SearchSettingクラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class SearchSetting
  {
    /// <summary>
    /// バージョン情報（true:1,false:3）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsVersion1;
    /// <summary>
    /// コミュニティ名
    /// </summary>
    /// <value>
    /// </value>
    private string m_Community;
    /// <summary>
    /// ユーザ名
    /// </summary>
    /// <value>
    /// </value>
    private string m_UserName;
    /// <summary>
    /// コンテキスト名
    /// </summary>
    /// <value>
    /// </value>
    private string m_ContextName;
    /// <summary>
    /// ポート番号
    /// </summary>
    /// <value>
    /// </value>
    private int m_PortNo;
    /// <summary>
    /// IPアドレス
    /// </summary>
    /// <value>
    /// </value>
    private string m_IPAddress;
    /// <summary>
    /// サブネットマスク
    /// </summary>
    /// <value>
    /// </value>
    private string m_SubnetMask;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// SearchSettingの初期化
    /// </remarks>
    public SearchSetting()
    {
      // true selects SNMP version 1 and false selects version 3, per the field comment; only these
      // two versions can be chosen.
      m_IsVersion1 = true;
      // Both the community and the user name default to "public". The community applies to v1 and
      // the user name and context to v3.
      m_Community= "public";
      m_UserName= "public";
      m_ContextName="";
      // 161 is the standard SNMP agent port.
      m_PortNo = 161;
      // The IP address and subnet mask are kept as strings without format checks, so they may be
      // empty or malformed when read.
      m_IPAddress= "";
      m_SubnetMask= "";
    }

    /// <summary>
    /// バージョン情報（true:1,false:3）
    /// </summary>
    /// <value>
    /// </value>
    public bool IsVersion1
    {
      set { m_IsVersion1 = value; }
      get { return m_IsVersion1; }
    }
    /// <summary>
    /// コミュニティ名
    /// </summary>
    /// <value>
    /// </value>
    public string Community
    {
      set { m_Community= value; }
      get { return m_Community;}
    }
    /// <summary>
    /// ユーザ名
    /// </summary>
    /// <value>
    /// </value>
    public string UserName
    {
      set { m_UserName= value; }
      get { return m_UserName;}
    }
    /// <summary>
    /// コンテキスト名
    /// </summary>
    /// <value>
    /// </value>
    public string ContextName
    {
      set { m_ContextName= value; }
      get { return m_ContextName;}
    }
    /// <summary>
    /// ポート番号
    /// </summary>
    /// <value>
    /// </value>
    public int PortNo
    {
      // Any int is accepted, including values outside the 0 to 65535 port range.
      set { m_PortNo= value; }
      get { return m_PortNo;}
    }
    /// <summary>
    /// IPアドレス
    /// </summary>
    /// <value>
    /// </value>
    public string IPAddress
    {
      set { m_IPAddress= value; }
      get { return m_IPAddress;}
    }
    /// <summary>
    /// サブネットマスク
    /// </summary>
    /// <value>
    /// </value>
    public string SubnetMask
    {
      set { m_SubnetMask= value; }
      get { return m_SubnetMask;}
    }
  }
}
