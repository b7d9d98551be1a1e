namespace DRADEVIO.SortDataModels.Panel
{
  using System;
  using System.Xml.Serialization;
  using DRADEVIO.SortDataModels
;
  /// <summary>
  /// 登録情報
  /// </summary>
  /// <remarks>
  /// RegistrationInfoクラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class RegistrationInfo
  {
    /// <summary>
    /// MACアドレス
    /// </summary>
    /// <value>
    /// プロパティ
    /// </value>
    private string m_MACAddress;
    /// <summary>
    /// 便利一発番号
    /// </summary>
    /// <value>
    /// プロパティ
    /// </value>
    private string m_APID;
    /// <summary>
    /// 便利一発の通し番号
    /// </summary>
    /// <value>
    /// プロパティ
    /// </value>
    private int m_APNo;
    /// <summary>
    /// ボタン管理
    /// </summary>
    /// <value>
    /// プロパティ
    /// </value>
    private System.Collections.Generic.List<string> m_UseButtonList;
    /// <summary>
    /// コントロール登録の学習情報リスト
    /// </summary>
    /// <value>
    /// プロパティ
    /// </value>
    private System.Collections.Generic.List<StudyData> m_UseButtonStudyDataList;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// RegistrationInfoの初期化
    /// </remarks>
    public RegistrationInfo()
    {
      // The MAC address and AP ID start empty, and the serial number starts at 0.
      m_MACAddress= "";
      m_APID= "";
      // APNo is the serial number of the AP, kept as an int beside the string APID.
      m_APNo = 0;
      // UseButtonList holds button entries as strings, and UseButtonStudyDataList holds the study
      // data for them. Both start empty, but no rule here keeps them the same length or order.
      m_UseButtonList = new System.Collections.Generic.List<string>();
      m_UseButtonStudyDataList = new System.Collections.Generic.List<StudyData>();
    }

    /// <summary>
    /// MACアドレス
    /// </summary>
    /// <value>
    /// </value>
    public string MACAddress
    {
      set { m_MACAddress= value; }
      get { return m_MACAddress;}
    }
    /// <summary>
    /// 便利一発番号
    /// </summary>
    /// <value>
    /// </value>
    public string APID
    {
      set { m_APID= value; }
      get { return m_APID;}
    }
    /// <summary>
    /// 便利一発の通し番号
    /// </summary>
    /// <value>
    /// </value>
    public int APNo
    {
      set { m_APNo = value; }
      get { return m_APNo; }
    }
    /// <summary>
    /// ボタン管理
    /// </summary>
    /// <value>
    /// </value>
    public System.Collections.Generic.List<string> UseButtonList
    {
      // Replacing this list does not touch UseButtonStudyDataList, so the caller must keep the two
      // lists in step.
      set { m_UseButtonList = value; }
      get { return m_UseButtonList; }
    }
    /// <summary>
    /// コントロール登録の学習情報リスト
    /// </summary>
    /// <value>
    /// プロパティ
    /// </value>
    public System.Collections.Generic.List<StudyData> UseButtonStudyDataList
    {
      // The setter accepts null, which drops the empty-list default.
      set { m_UseButtonStudyDataList = value; }
      get { return m_UseButtonStudyDataList; }
    }
  }
}
