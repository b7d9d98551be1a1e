namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// フォルダ作成の条件
    /// </summary>
    public enum EnumFolderCreateLayer
    {
        /// <summary>
        /// 上限はありません
        /// </summary>
        Layer1 = 0,

        /// <summary>
        /// 階層は2階層まで
        /// </summary>
        Layer2 = 1,

        /// <summary>
        /// 階層は3階層まで
        /// </summary>
        Layer3 = 2,

        /// <summary>
        /// 階層は4階層まで
        /// </summary>
        Layer4 = 3,

        /// <summary>
        /// 階層は5階層まで
        /// </summary>
        Layer5 = 4
    }
}
