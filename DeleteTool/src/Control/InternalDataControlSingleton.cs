namespace DeleteTool.Control
{
    /// <summary>
    /// 内部データ(InternalDataControl)シングルトン
    /// </summary>
    public class InternalDataControlSingleton
    {
        // 内部データ(InternalDataControl)
        private static InternalDataControl m_InternalDataControl = new InternalDataControl();

        // コンストラクタ  
        private InternalDataControlSingleton()
        {
        }

        /// <summary>
        /// 内部データ(InternalDataControl)取得
        /// </summary>
        /// <returns>内部データ(InternalDataControl)</returns>
        public static InternalDataControl GetInstance()
        {
            // A static initializer creates the single instance, so every caller shares the same
            // settings, which persist between calls.
            return m_InternalDataControl;
        }
    }
}
