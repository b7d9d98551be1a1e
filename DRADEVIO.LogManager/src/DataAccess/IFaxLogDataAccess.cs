using System.Collections.Generic;


namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// FAXログデータアクセスのインタフェース
    /// </summary>
    public interface IFaxLogDataAccess
    {
        /// <summary>
        /// FAXログを検索する
        /// </summary>
        /// <param name="host">接続元のホスト名（IPアドレス)</param>
        /// <param name="condition">検索条件</param>
        /// <returns>検索結果</returns>
        PageResult Find(string host, FaxLogCondition condition);

        /// <summary>
        /// グループのリストを取得する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="user">ログインユーザー</param>
        List<string> FindNoticeGroup(string host, string user);

        /// <summary>
        /// FAXログを確認状態に変更する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="user">動作ユーザー名</param>
        /// <param name="logNo">ログ番号</param>
        /// <param name="status">ステータス</param>
        ConfirmResult Confirm(string host, string user, int logNo, int status);

        /// <summary>
        /// FAXログを削除する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="days">保存日数</param>
        void Delete(string host, int days);

        /// <summary>
        /// FAXログを削除する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="logNo">ログ番号</param>
        void Delete(string host, List<int> logNos);

        /// <summary>
        /// FAXログを登録する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="log">FAXログデータセット</param>
        void Insert(string host, FaxLogDataSet log);
    }
}
