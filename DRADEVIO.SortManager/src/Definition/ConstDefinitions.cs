namespace DRADEVIO.SortManager.Definition
{
    /// <summary>
    /// 定数定義クラス。定数はここに作るようにする。
    /// </summary>
    public class ConstDefinitions
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConstDefinitions()
        {
        }

        /// <summary>
        /// 書き出し先フォルダがエラーフォルダにまわった
        /// 場合に表示する文字列
        /// </summary>
        public static readonly string SAVE_ERRORFOLDER_MESSAGE = "【エラーフォルダに保存されました】";
    }
}
