/*
 * Holds one InternalDataControl, created when this class is first initialized, and hands the same
 * object to every caller. The configuration manager uses it for settings, logging and error
 * messages, so all of them share one state.
 */
namespace DRADEVIO.ScanMfpPanelManager.Control
{
    /// <summary>
    /// アプリケーション内データのControllerクラスSingleton定義クラス
    /// </summary>
    public class InternalDataControlSingleton
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private InternalDataControlSingleton()
        {
        }
        #endregion

        /// <summary>
        /// クラスの唯一のインスタンス
        /// </summary>
        private static InternalDataControl m_InternalDataControl = new InternalDataControl();
        /// <summary>
        /// クラスのインスタンス取得
        /// </summary>
        /// <returns></returns>
        public static InternalDataControl GetInstance()
        {
            // Returns the static field directly. The private constructor means no instance of this
            // holder class is ever made.
            return m_InternalDataControl;
        }

    }
}
