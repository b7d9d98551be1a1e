namespace DRADEVIO.SortDataModels.Notice
{
  using System;
  using System.Collections.Generic;

  // NoticeSetting.cs
  // 通知タブの全ての通知設定を定義する

  /// <summary>
  /// 通知設定
  /// </summary>
  /// <remarks>
  /// NoticeSettingクラスの機能説明
  /// 通知設定
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class NoticeSetting
  {
    #region メンバー
    /// <summary>
    /// SMTP情報
    /// </summary>
    /// <value>
    /// </value>
    private SMTPInfo m_SMTPInfo;
    /// <summary>
    /// メール・SNMP通知リスト
    /// </summary>
    /// <value>
    /// </value>
    private List<NoticeFolderSetting> m_NoticeList;
    /// <summary>
    /// 通知先グループリスト
    /// </summary>
    /// <value>
    /// </value>
    private List<NoticeGroupInfo> m_NoticeGroupList;
    #endregion

    /// <summary>
    /// 通知設定
    /// </summary>
    /// <remarks>
    /// すべての通知設定の初期化
    /// </remarks>
    public NoticeSetting()
    {
      // All three members are built here, so the SMTP settings and both lists are never null on a
      // new instance.
      m_SMTPInfo = new SMTPInfo();
      m_NoticeList = new List<NoticeFolderSetting>();
      m_NoticeGroupList = new List<NoticeGroupInfo>();
    }

    /// <summary>
    /// SMTP情報
    /// </summary>
    /// <value>
    /// </value>
    public SMTPInfo SMTPInfo
    {
      set { m_SMTPInfo = value; }
      get { return m_SMTPInfo; }
    }
    /// <summary>
    /// メール・SNMP通知リスト
    /// </summary>
    /// <value>
    /// </value>
    public List<NoticeFolderSetting> NoticeList
    {
      // NoticeList holds both mail and SNMP notices in one list; a notice group is kept separately
      // in NoticeGroupList.
      set { m_NoticeList = value; }
      get { return m_NoticeList; }
    }
    /// <summary>
    /// 通知先グループリスト
    /// </summary>
    /// <value>
    /// </value>
    public List<NoticeGroupInfo> NoticeGroupList
    {
      set { m_NoticeGroupList = value; }
      get { return m_NoticeGroupList; }
    }
  }
}
