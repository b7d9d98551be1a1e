namespace DRADEVIO.SortDataModels.Panel
{
  using System;

  /// <summary>
  /// 機能使用認証クラス
  /// </summary>
  /// <remarks>
  /// SectionAuthクラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class SectionAuth
  {
    /// <summary>
    /// セクション名
    /// </summary>
    /// <value>
    /// </value>
    private string m_SectionName;
    /// <summary>
    /// パスワード
    /// </summary>
    /// <value>
    /// </value>
    private string m_Password;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// SectionAuthの初期化
    /// </remarks>
    public SectionAuth()
    {
      // Both start empty. An empty password is a stored value, so checks against it are the
      // caller's job.
      m_SectionName = "";
      m_Password = "";
    }

    /// <summary>
    /// セクション名
    /// </summary>
    /// <value>
    /// </value>
    public string SectionName
    {
      set { m_SectionName = value; }
      get { return m_SectionName; }
    }
    /// <summary>
    /// パスワード
    /// </summary>
    /// <value>
    /// </value>
    public string Password
    {
      // The password is kept and serialized as given.
      set { m_Password = value; }
      get { return m_Password; }
    }
  }
}
