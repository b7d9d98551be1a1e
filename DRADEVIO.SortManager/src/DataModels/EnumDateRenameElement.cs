namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// 日付部分に使用する文字
    /// </summary>
    public enum EnumDateRenameElement
    {
        /// <summary>
        /// yyyyMMdd
        /// </summary>
        YearMonthDay,

        /// <summary>
        /// yyyyMM
        /// </summary>
        YearMonth,

        /// <summary>
        /// yyyy
        /// </summary>
        Year,

        /// <summary>
        /// yyMMdd
        /// </summary>
        ShortYearMonthDay,

        /// <summary>
        /// yyMM
        /// </summary>
        ShortYearMonth,

        /// <summary>
        /// MMdd
        /// </summary>
        MonthDay,

        /// <summary>
        /// yy
        /// </summary>
        ShortYear,

        /// <summary>
        /// MM
        /// </summary>
        Month,

        /// <summary>
        /// dd
        /// </summary>
        Day,

        /// <summary>
        /// yyyyMMdd_
        /// </summary>
        YearMonthDayLong,

        /// <summary>
        /// yyyyMM_
        /// </summary>
        YearMonthLong,

        /// <summary>
        /// yyyy_
        /// </summary>
        YearLong,

        /// <summary>
        /// yyMMdd_
        /// </summary>
        ShortYearMonthDayLong,

        /// <summary>
        /// yyMM_
        /// </summary>
        ShortYearMonthLong,

        /// <summary>
        /// MMdd_
        /// </summary>
        MonthDayLong,

        /// <summary>
        /// yy_
        /// </summary>
        ShortYearLong,

        /// <summary>
        /// MM_
        /// </summary>
        MonthLong,

        /// <summary>
        /// dd_
        /// </summary>
        DayLong
    }
}
