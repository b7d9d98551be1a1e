namespace DRADEVIO.SortDataModels.Panel
{
  using System;

  /// <summary>
  /// アイコン情報クラス
  /// </summary>
  /// <remarks>
  /// IconInfoクラスの機能説明
  /// </remarks>
  [System.SerializableAttribute()]
  public class IconInfo
  {
    /// <summary>
    /// アイコンの選択番号
    /// </summary>
    /// <value>
    /// </value>
    private int m_IconID;
    /// <summary>
    /// アイコンの番号
    /// </summary>
    /// <value>
    /// </value>
    private string m_IconNo;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// IconInfoの初期化
    /// </remarks>
    public IconInfo()
    {
      // IconID is the selected index as an int, while IconNo is the icon number as a string; the
      // two are stored separately and not kept in step here.
      m_IconID = 0;
      m_IconNo= "";
    }

    /// <summary>
    /// アイコンの選択番号
    /// </summary>
    /// <value>
    /// </value>
    public int  IconID
    {
      // No range check; 0 is only the default.
      set { m_IconID = value; }
      get { return m_IconID; }
    }
    /// <summary>
    /// アイコンの番号
    /// </summary>
    /// <value>
    /// </value>
    public string IconNo
    {
      set { m_IconNo= value; }
      get { return m_IconNo; }
    }
  }
}
