// InternalDataControlSingleton
namespace DRADEVIO.SortManager.Controls
{

    /// <summary>
    /// 内部データコントロールのシングルトンクラス
    /// </summary> 
    public class InternalDataControlSingleton
    {
        /// <summary>
        /// Keeps one InternalDataControl, created when the class is initialized, and GetInstance
        /// returns that same object to every caller.
        /// </summary>
        private static InternalDataControl m_InternalDataControl = new InternalDataControl();

        /// <summary>
        /// Being private, this constructor stops code outside the class from creating instances.
        /// </summary>
        private InternalDataControlSingleton()
        {

        }

        public static InternalDataControl GetInstance()
        {
            return m_InternalDataControl;
        }
    }
}
