using System;
using DRADEVIO.BestDataModels;

namespace DRADEVIO.SortDataModels.AP
{
  /// <summary>
  /// AP情報
  /// </summary>
  /// <remarks>
  /// APInfoクラスの機能説明
  /// AP情報
  /// 
  /// </remarks>
  [System.SerializableAttribute()]
  public class APInfo : ICloneable
  {
    #region メンバー
    /// <summary>
    /// 便利一発名
    /// </summary>
    /// <value>
    /// </value>
    private string m_APName;
    /// <summary>
    /// 便利一発番号
    /// </summary>
    /// <value>
    /// </value>
    private string m_APID;
    /// <summary>
    /// バージョン情報
    /// </summary>
    /// <value>
    /// </value>
    private int m_FunctionVer_Major;
    /// <summary>
    /// バージョン情報
    /// </summary>
    /// <value>
    /// </value>
    private int m_FunctionVer_Minor;
    /// <summary>
    /// バージョン情報
    /// </summary>
    /// <value>
    /// </value>
    private string m_FunctionVer_Special;
    /// <summary>
    /// アプリ種類別ステートワード
    /// </summary>
    /// <value>
    /// </value>
    private int m_APType;
    /// <summary>
    /// 認証種別
    /// </summary>
    /// <value>
    /// </value>
    private int m_Authentication;
    /// <summary>
    /// SETUPファイルバージョン（Major）
    /// </summary>
    /// <value>
    /// </value>
    private int m_SETUP_FunctionVer_Major;
    /// <summary>
    /// SETUPファイルバージョン（Minor）
    /// </summary>
    /// <value>
    /// </value>
    private int m_SETUP_FunctionVer_Minor;
    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <remarks>
    /// APInfoの初期化
    /// </remarks>
    public APInfo()
    {
      // Strings start empty and numbers start at zero, so an unread APInfo reports version 0.0
      // with no name or ID.
      m_APName = "";
      m_APID = "";
      // The function version is held as separate major and minor ints plus a free-text special
      // part, so comparing two versions needs both numbers, for example 2.10 against 2.9 compares
      // 10 with 9 as integers, not as text.
      m_FunctionVer_Major = 0;
      m_FunctionVer_Minor = 0;
      m_FunctionVer_Special = "";
      // APType and Authentication are plain ints with no named values here, so 0 is only the
      // constructor default and not a proven meaning.
      m_APType = 0;
      m_Authentication = 0;
      // The SETUP file version is kept apart from the function version, so the two can differ.
      m_SETUP_FunctionVer_Major = 0;
      m_SETUP_FunctionVer_Minor = 0;
    }

    /// <summary>
    /// クローンを作成する
    /// </summary>
    /// <returns>クローン</returns>
    public object Clone()
    {
      // MemberwiseClone makes a shallow copy, which is enough here because every field is an int
      // or an immutable string, so the clone shares no mutable state with the original.
      return MemberwiseClone();
    }

    /// <summary>
    /// 便利一発名
    /// </summary>
    /// <value>
    /// </value>
    public string APName
    {
      set { m_APName = value; }
      get { return m_APName; }
    }
    /// <summary>
    /// 便利一発番号
    /// </summary>
    /// <value>
    /// </value>
    public string APID
    {
      set { m_APID = value; }
      get { return m_APID; }
    }
    /// <summary>
    /// バージョン情報
    /// </summary>
    /// <value>
    /// </value>
    public int FunctionVer_Major
    {
      set { m_FunctionVer_Major = value; }
      get { return m_FunctionVer_Major; }
    }
    /// <summary>
    /// バージョン情報
    /// </summary>
    /// <value>
    /// </value>
    public int FunctionVer_Minor
    {
      set { m_FunctionVer_Minor = value; }
      get { return m_FunctionVer_Minor; }
    }
    /// <summary>
    /// バージョン情報
    /// </summary>
    /// <value>
    /// </value>
    public string FunctionVer_Special
    {
      set { m_FunctionVer_Special = value; }
      get { return m_FunctionVer_Special; }
    }
    /// <summary>
    /// アプリ種類別ステートワード
    /// </summary>
    /// <value>
    /// </value>
    public int APType
    {
      set { m_APType = value; }
      get { return m_APType; }
    }
    /// <summary>
    /// 認証種別
    /// </summary>
    /// <value>
    /// </value>
    public int Authentication
    {
      set { m_Authentication = value; }
      get { return m_Authentication; }
    }
    /// <summary>
    /// SETUPファイルバージョン（Major）
    /// </summary>
    /// <value>
    /// </value>
    public int SETUP_FunctionVer_Major
    {
      set { m_SETUP_FunctionVer_Major = value; }
      get { return m_SETUP_FunctionVer_Major; }
    }
    /// <summary>
    /// SETUPファイルバージョン（Minor）
    /// </summary>
    /// <value>
    /// </value>
    public int SETUP_FunctionVer_Minor
    {
      set { m_SETUP_FunctionVer_Minor = value; }
      get { return m_SETUP_FunctionVer_Minor; }
    }
  }
}
