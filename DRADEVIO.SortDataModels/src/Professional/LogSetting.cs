namespace DRADEVIO.SortDataModels.Professional
{
  using System;

  // LogSetting.cs
  // ログ機能の設定を定義する

  using DRADEVIO.BestDataModels;

  /// <summary>
  /// ログ機能の設定
  /// </summary>
  /// <remarks>
  /// LogSettingクラスの機能説明
  /// ログ機能の設定
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class LogSetting
  {
    #region メンバー
    /// <summary>
    /// ログ記録機能を使用するかしないかの設定（TRUE:機能使用する、FALSE:機能使用しない）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsLogFunction;
    /// <summary>
    /// ログ保存期間設定
    /// </summary>
    /// <value>
    /// </value>
    private int m_SaveDays;
    /// <summary>
    /// ファイル取得の再実行回数（3～5）
    /// </summary>
    /// <value>
    /// </value>
    private int m_GetFileRetryCount;
    #endregion

    /// <summary>
    /// LogSetting
    /// </summary>
    /// <remarks>
    /// LogSettingの初期化
    /// </remarks>
    public LogSetting()
    {
      // Logging is on by default, keeping 365 days of logs.
      m_IsLogFunction = true;
      m_SaveDays = 365;
      // The retry count is documented as 3 to 5, and 3 is the default, but the setter does not
      // enforce that range.
      m_GetFileRetryCount = 3;
    }

    /// <summary>
    /// ログ記録機能を使用するかしないかの設定（TRUE:機能使用する、FALSE:機能使用しない）
    /// </summary>
    /// <value>
    /// </value>
    public bool IsLogFunction
    {
      set { m_IsLogFunction = value; }
      get { return m_IsLogFunction; }
    }
    /// <summary>
    /// ログ保存期間設定
    /// </summary>
    /// <value>
    /// </value>
    public int SaveDays
    {
      set { m_SaveDays = value; }
      get { return m_SaveDays; }
    }
    /// <summary>
    /// ファイル取得の再実行回数（3～5）
    /// </summary>
    /// <value>
    /// </value>
    public int GetFileRetryCount
    {
      // A value outside 3 to 5 is stored as given; any clamping is left to the caller.
      set { m_GetFileRetryCount = value; }
      get { return m_GetFileRetryCount; }
    }
  }
}
