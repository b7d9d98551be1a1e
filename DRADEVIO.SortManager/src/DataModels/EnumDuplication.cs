namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// 重複回避方法
    /// </summary>
    public enum EnumDuplication
    {
        /// <summary>
        /// (1)、(2)等を連番を付与する
        /// </summary>
        SequenceNum,

        /// <summary>
        /// 時分秒、ミリ秒を付与する
        /// </summary>
        Time,
    }
}
