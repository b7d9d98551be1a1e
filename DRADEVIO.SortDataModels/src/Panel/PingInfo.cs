namespace DRADEVIO.SortDataModels.Panel
{
  using System;

  /// <summary>
  /// PING情報クラス
  /// </summary>
  /// <remarks>
  /// PingInfoクラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class PingInfo
  {
    /// <summary>
    /// PINGの開始IPアドレス
    /// </summary>
    /// <value>
    /// </value>
    private string m_StartIP;
    /// <summary>
    /// PINGの終了IPアドレス
    /// </summary>
    /// <value>
    /// 
    /// </value>
    private string m_EndIP;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// 初期化
    /// </remarks>
    public PingInfo()
    {
      // Both ends of the ping range start empty and are plain strings, so this class does not
      // check their order or format.
      m_StartIP = "";
      m_EndIP= "";
    }

    /// <summary>
    /// PINGの開始IPアドレス
    /// </summary>
    /// <value>
    /// </value>
    public string StartIP
    {
      set { m_StartIP = value; }
      get { return m_StartIP; }
    }
    /// <summary>
    /// PINGの終了IPアドレス
    /// </summary>
    /// <value>
    /// </value>
    public string EndIP
    {
      // This class does not check that EndIP is at or after StartIP.
      set { m_EndIP= value; }
      get { return m_EndIP;}
    }
  }
}
