namespace DRADEVIO.SortDataModels.Professional
{
    public partial class LogData
    {
        /// <summary>Values of Result (the same numbers as EnumLogSortingResult).</summary>
        public enum SortResult
        {
            FAILED = EnumLogSortingResult.Failure,
        }
    }
}
