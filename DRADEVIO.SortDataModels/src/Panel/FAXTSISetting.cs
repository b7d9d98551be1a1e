namespace DRADEVIO.SortDataModels.Panel
{
  using System;

  /// <summary>
  /// FAXTSI設定クラス
  /// </summary>
  /// <remarks>
  /// FAXTSI設定クラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class FAXTSISetting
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
    /// エラー時のみ通知する場合のフラグ
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsSendErrorNotice;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// FAXTSISettingの初期化
    /// </remarks>
    public FAXTSISetting()
    {
      // Renaming is on and notification is off by default.
      m_IsRenameEnable = true;
      m_IsNoticeEnable = false;
      // This flag restricts notices to errors only; it is separate from IsNoticeEnable, so both
      // are stored independently.
      m_IsSendErrorNotice = false;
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
      // No rule ties IsSendErrorNotice to this value in this class.
      set { m_IsNoticeEnable = value; }
      get { return m_IsNoticeEnable; }
    }
    /// <summary>
    /// エラー時のみ通知する場合のフラグ
    /// </summary>
    /// <value>
    /// </value>
    public bool IsSendErrorNotice
    {
      set { m_IsSendErrorNotice = value; }
      get { return m_IsSendErrorNotice; }
    }
  }
}
