namespace DRADEVIO.SortDataModels.Notice
{
  using System;

  // NoticeMailInfo.cs
  // 通知先に通知するメール通知情報を定義する

  /// <summary>
  /// 通知先に通知するメール通知情報
  /// </summary>
  /// <remarks>
  /// NoticeMailInfoクラスの機能説明
  /// 通知先に通知するメール通知情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class NoticeMailInfo
  {
    #region メンバー
    /// <summary>
    /// メールアドレス
    /// </summary>
    /// <value>
    /// </value>
    private string m_MailAddress;
    /// <summary>
    /// 添付ファイル情報(添付する場合添付ファイル情報を作成する場合True)
    /// </summary>
    /// <value>
    /// </value>
    private bool m_IsAttachment;
    #endregion

    /// <summary>
    /// 通知先に通知するメール通知情報
    /// </summary>
    /// <remarks>
    /// プロパティを使用せず、初期値を設定
    /// </remarks>
    public NoticeMailInfo()
    {
      // The parameterless constructor is needed by XmlSerializer; the other constructor sets only
      // the address.
      m_MailAddress = "";
      m_IsAttachment = false;
    }

    /// <summary>
    /// 通知先に通知するメール通知情報
    /// </summary>
    /// <remarks>
    /// 初期値を設定
    /// </remarks>
    public NoticeMailInfo(string mailAddress)
    {
      // The address is stored as passed, null included, without any format check.
      m_MailAddress = mailAddress;
      // Attachments are off by default in both constructors.
      m_IsAttachment = false;
    }

    /// <summary>
    /// メールアドレス
    /// </summary>
    /// <value>
    /// </value>
    public string MailAddress
    {
      set { m_MailAddress = value; }
      get { return m_MailAddress; }
    }
    /// <summary>
    /// 添付ファイル情報
    /// </summary>
    /// <value>
    /// </value>
    public bool IsAttachment
    {
      set { m_IsAttachment = value; }
      get { return m_IsAttachment; }
    }
  }
}
