namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// データアクセスファクトリーのインタフェース
    /// </summary>
    public interface IDataAccessFactory
    {
        /// <summary>
        /// BOXログデータアクセスを生成する
        /// </summary>
        /// <returns>BOXログデータアクセス</returns>
        IBoxLogDataAccess CreateBoxLogDataAccess();

        /// <summary>
        /// FAXログデータアクセスを生成する
        /// </summary>
        /// <returns>FAXログデータアクセス</returns>
        IFaxLogDataAccess CreateFaxLogDataAccess();
    }
}
