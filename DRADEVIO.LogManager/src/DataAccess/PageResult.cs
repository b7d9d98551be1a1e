using System;
using System.Data;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// ページ単位の検索結果
    /// </summary>
    [Serializable]
    public class PageResult
    {
        /// <summary>1ページの件数</summary>
        public int CountParPage { get; set; }

        /// <summary>ページ番号(1から)</summary>
        public int Page { get; set; }

        /// <summary>条件に合う全件数</summary>
        public int Total { get; set; }

        /// <summary>このページの行</summary>
        public DataSet DataSet { get; set; }
    }
}
