using System;

namespace DRADEVIO.Convert
{
    /// <summary>
    /// バックアップ失敗の例外
    /// </summary>
    public class BackupFaildException : ApplicationException
    {
        /// <summary>
        /// BackupFaildExceptionを初期化する
        /// </summary>
        /// <param name="e">例外</param>
        public BackupFaildException(Exception e) : base(e.ToString(), e)
        {
        }
    }
}
