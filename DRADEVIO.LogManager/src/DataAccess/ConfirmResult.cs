/*
 * Carries the outcome of a FAX log status update across a remote call: Result holds an
 * EnumConfirmResult code as int, alongside the FaxLogDataSet that goes with it.
 */
using System;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// FAXログ状態更新の結果(Result は EnumConfirmResult の値)
    /// </summary>
    [Serializable]
    public class ConfirmResult
    {
        public int Result { get; set; }
        public FaxLogDataSet FaxLogDataSet { get; set; }
    }

    /// <summary>
    /// FAXログ状態更新の結果コード
    /// </summary>
    public enum EnumConfirmResult
    {
        Success = 0,
        DataNone = 1,
        NG_SelfConfirm = 2,
        NG_OtherConfirmA = 3,
        NG_NotTakenOver = 4,
        NG_HandlingUndergoing = 5,
        NG_AlreadyProcessedSelf = 6,
        NG_AlreadyProcessedOther = 7,
    }
}
