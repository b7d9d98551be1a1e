namespace DRADEVIO.SortDataModels.Professional
{
  using System;

  // SSLInfo.cs
  // SSLを使用に関する情報を定義する

  /// <summary>
  /// SSL情報
  /// </summary>
  /// <remarks>
  /// SSLInfoクラスの機能説明
  /// SSL情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class SSLInfo
  {
    #region メンバー
    /// <summary>
    /// SSLの機能を使用するかどうかを指定(True:使用する、False:使用しない)。
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsSSLFunction;
    /// <summary>
    /// 証明書のフルパスを指定。
    /// </summary>
    /// <value>
    /// </value>
    private string m_CertificatePath;
    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// SSLInfoの初期化
    /// </remarks>
    public SSLInfo()
    {
      // SSL is off by default and the certificate path is empty; the path matters only when
      // IsSSLFunction is true.
      m_IsSSLFunction = false;
      m_CertificatePath = "";
    }

    /// <summary>
    /// SSLの機能を使用するかどうかを指定(True:使用する、False:使用しない)。
    /// </summary>
    /// <value>
    /// </value>
    public bool IsSSLFunction
    {
      set { m_IsSSLFunction = value; }
      get { return m_IsSSLFunction; }
    }
    /// <summary>
    /// 証明書のフルパスを指定。
    /// </summary>
    /// <value>
    /// </value>
    public string CertificatePath
    {
      // The path should be a full path, per the field comment; this setter does not check it.
      set { m_CertificatePath = value; }
      get { return m_CertificatePath; }
    }
  }
}
