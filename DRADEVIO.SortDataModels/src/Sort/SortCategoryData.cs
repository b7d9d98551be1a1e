namespace DRADEVIO.SortDataModels.Sort
{
    using System.IO;
    using DRADEVIO.BestDataModels;

    /// <summary>
    /// カテゴリ情報
    /// </summary>
    /// <remarks>
    /// SortCategoryDataクラスの機能説明
    /// カテゴリ情報
    /// 
    /// </remarks>
    public class SortCategoryData : CategoryData
    {

      #region メンバー
      /// <summary>
      /// レコードのパス
      /// </summary>
      /// <value>
      /// </value>
      private string m_Path;
      #endregion

      /// <summary>
      /// デフォルトコンストラクタ
      /// </summary>
      public SortCategoryData()
        : base()
      {
      }

      /// <summary>
      /// デストラクタ
      /// </summary>
      ~SortCategoryData()
      {
          // The finalizer calls Dispose, so cleanup in CategoryData runs even if no caller
          // disposes the object. Dispose does not suppress finalization, so it can run twice.
          this.Dispose();
      }

      /// <summary>
      /// リソースを解放します
      /// </summary>
      public override void Dispose()
      {
          // No extra resources are held here; disposal is passed to CategoryData.
          base.Dispose();
      }

      /// <summary>
      /// パス
      /// </summary>
      /// <value>
      /// </value>
      public string Path
      {
        // m_Path is not set in the constructor, so it stays null until assigned.
        set { m_Path = value; }
        get { return m_Path; }
      }
    }
}
