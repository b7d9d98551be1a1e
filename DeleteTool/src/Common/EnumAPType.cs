namespace DeleteTool.Common
{
    /// <summary>
    /// AP種別列挙
    /// </summary>
    public enum EnumAPType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefine,
        /// <summary>
        /// 原稿読取 タイプD
        /// </summary>
        Scan_Type_D,
        /// <summary>
        /// 原稿読取 タイプS
        /// </summary>
        Scan_Type_S,
        /// <summary>
        /// プルプリント
        /// </summary>
        PullPrint,
        /// <summary>
        /// ジョブ実行管理
        /// </summary>
        JobManegement,
        /// <summary>
        /// 認証
        /// </summary>
        Authentication,
        /// <summary>
        /// セットアップアプリケーション
        /// </summary>
        Setup
    }
}
