namespace DRADEVIO.SortDataModels.Professional
{
  using System;
  using System.Collections.Generic;

  // MFPIconSetting.cs
  // MFPIcon設定を定義する

  /// <summary>
  /// MFPIconの設定情報
  /// </summary>
  /// <remarks>
  /// MFPIconSettingクラスの機能説明
  /// MFPIconSetting設定情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class MFPIconSetting
  {
    /// <summary>
    /// MFPアイコン情報リスト
    /// </summary>
    /// <value>
    /// </value>
    private List<MFPIconInfo> m_MFPIconList;
    /// <summary>
    /// MFPIconSettingコンストラクタ
    /// </summary>
    /// <remarks>
    /// MFPIconSettingの新しいインスタンスを初期化
    /// </remarks>
    public MFPIconSetting()
    {
      // The list is created up front so that an empty setting still holds a usable list.
      m_MFPIconList = new List<MFPIconInfo>();
    }

    /// <summary>
    /// MFPアイコン情報リスト
    /// </summary>
    /// <value>
    /// </value>
    public List<MFPIconInfo> MFPIconList
    {
      // The setter keeps whatever instance it is given, including null.
      set { m_MFPIconList = value; }
      get { return m_MFPIconList; }
    }
  }
}
