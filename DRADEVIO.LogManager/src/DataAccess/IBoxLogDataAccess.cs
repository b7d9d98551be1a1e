using System.Collections.Generic;


namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// BOXログデータアクセスのインタフェース
    /// </summary>
    public interface IBoxLogDataAccess
    {
        /// <summary>
        /// BOXログを検索する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="condition">検索条件</param>
        /// <returns>検索結果</returns>
        /// <exception cref="DRADEVIO.LogManager.DatabaseWaitTimeoutException">
        /// データベース操作がタイムアウトした場合
        /// </exception>
        /// <exception cref="DRADEVIO.LogManager.DatabaseConnectionException">
        /// データベースに接続できなかった場合
        /// </exception>
        PageResult Find(string host, BoxLogCondition condition);

        /// <summary>
        /// BOXログを削除する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="days">保存日数</param>
        /// <exception cref="DRADEVIO.LogManager.DatabaseWaitTimeoutException">
        /// データベース操作がタイムアウトした場合
        /// </exception>
        /// <exception cref="DRADEVIO.LogManager.DatabaseConnectionException">
        /// データベースに接続できなかった場合
        /// </exception>
        void Delete(string host, int days);

        /// <summary>
        /// BOXログを削除する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="logNo">ログ番号</param>
        /// <exception cref="DRADEVIO.LogManager.DatabaseWaitTimeoutException">
        /// データベース操作がタイムアウトした場合
        /// </exception>
        /// <exception cref="DRADEVIO.LogManager.DatabaseConnectionException">
        /// データベースに接続できなかった場合
        /// </exception>
        void Delete(string host, List<int> logNos);

        /// <summary>
        /// BOXログを登録する
        /// </summary>
        /// <param name="host">接続元のホスト名またはIPアドレス</param>
        /// <param name="log">BOXログデータセット</param>
        /// <exception cref="DRADEVIO.LogManager.DatabaseWaitTimeoutException">
        /// データベース操作がタイムアウトした場合
        /// </exception>
        /// <exception cref="DRADEVIO.LogManager.DatabaseConnectionException">
        /// データベースに接続できなかった場合
        /// </exception>
        void Insert(string host, BoxLogDataSet log);
    }
}
