using System;

namespace DRADEVIO.Convert
{
    /// <summary>
    /// 変換失敗の例外
    /// </summary>
    public class ConvertFaildException : ApplicationException
    {
        /// <summary>
        /// ConvertFaildExceptionを初期化する
        /// </summary>
        /// <param name="e">例外</param>
        public ConvertFaildException(Exception e) : base(e.ToString(), e)
        {
        }
    }
}
