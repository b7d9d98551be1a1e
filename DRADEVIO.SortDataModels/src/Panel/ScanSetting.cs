namespace DRADEVIO.SortDataModels.Panel
{
  using System;

  /// <summary>
  /// スキャン設定クラス
  /// </summary>
  /// <remarks>
  /// ScanSettingクラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class ScanSetting
  {
    /// <summary>
    /// リネーム設定（リネームを行う場合true）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsRenameEnable;
    /// <summary>
    /// 通知設定（通知を行う場合true）
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsNoticeEnable;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// ScanSettingの初期化
    /// </remarks>
    public ScanSetting()
    {
      // Renaming is on and notification is off by default, the same as FAXTSISetting without its
      // error-only flag.
      m_IsRenameEnable = true;
      m_IsNoticeEnable = false;
    }

    /// <summary>
    /// リネーム設定（リネームを行う場合true）
    /// </summary>
    /// <value>
    /// </value>
    public bool IsRenameEnable
    {
      set { m_IsRenameEnable = value; }
      get { return m_IsRenameEnable; }
    }
    /// <summary>
    /// 通知設定（通知を行う場合true）
    /// </summary>
    /// <value>
    /// </value>
    public bool IsNoticeEnable
    {
      set { m_IsNoticeEnable = value; }
      get { return m_IsNoticeEnable; }
    }
  }
}
