namespace DRADEVIO.SortDataModels.Professional
{
  using System;

  // MFPRegistSetting.cs
  // MFP機器登録設定を定義する

  /// <summary>
  /// MFP機器登録設定
  /// </summary>
  /// <remarks>
  /// MFPRegistSettingクラスの機能説明
  /// MFP機器登録設定
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class MFPRegistSetting
  {
    /// <summary>
    /// 登録方法
    /// </summary>
    /// <value>
    /// </value>
    private int m_RegistType;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// 初期化
    /// </remarks>
    public MFPRegistSetting()
    {
      // The registration method is an untyped int whose default is 0; no named values are given
      // here.
      m_RegistType = 0;
    }

    /// <summary>
    /// 登録方法
    /// </summary>
    /// <value>
    /// </value>
    public int RegistType
    {
      set { m_RegistType = value; }
      get { return m_RegistType; }
    }
  }
}
