namespace DRADEVIO.SortDataModels.Study
{
  using System.Collections;
  using System.Xml.Serialization;


  /// <summary>
  /// カテゴリ別学習情報
  /// </summary>
  /// <remarks>
  /// CategoryStudyListクラスの機能説明
  /// カテゴリ別学習情報
  /// 
  /// </remarks>
  [XmlInclude(typeof(CategoryStudy))]
  public class CategoryStudyList
  {
    /// <summary>
    /// 分別フォルダパス
    /// </summary>
    /// <value>
    /// </value>
    private string m_ScanSortFolder;
    /// <summary>
    /// カテゴリ別学習情報
    /// </summary>
    /// <value>
    /// </value>
    private ArrayList m_CategoryStudyList;

    /// <summary>
    /// CategoryStudyListコンストラクタ
    /// </summary>
    /// <remarks>
    /// CategoryStudyListの新しいインスタンスを初期化
    /// </remarks>
    public CategoryStudyList()
    {
      // The folder path starts empty and the list is an untyped ArrayList.
      m_ScanSortFolder = "";
      // XmlInclude(typeof(CategoryStudy)) lets XmlSerializer write and read CategoryStudy items in
      // this untyped list; items of any other type would fail to serialize.
      m_CategoryStudyList = new ArrayList();
    }

    /// <summary>
    /// 分別フォルダパス
    /// </summary>
    /// <value>
    /// </value>
    public string ScanSortFolder
    {
      set { m_ScanSortFolder = value; }
      get { return m_ScanSortFolder; }
    }
    /// <summary>
    /// カテゴリ別学習情報
    /// </summary>
    /// <value>
    /// </value>
    public ArrayList StudyList
    {
      // Items added through this property are not type-checked, so the serializer alone enforces
      // the CategoryStudy rule.
      set { m_CategoryStudyList = value; }
      get { return m_CategoryStudyList; }
    }

  }
}
