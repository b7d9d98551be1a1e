namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// BOXログの結果(Result列の値。取得し直す分は "Retry(n)")
    /// </summary>
    public enum EnumResult
    {
        /// <summary>
        /// 取得し直し
        /// </summary>
        Retry
    }
}
