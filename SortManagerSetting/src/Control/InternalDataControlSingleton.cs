/*
 * Keeps a single InternalDataControl, created with the class's static data, and GetInstance
 * returns that same object to every caller.
 */
namespace SortManagerSetting.Control
{
    public class InternalDataControlSingleton
    {
        #region Define singleton.

        /// <summary>
        /// Private, so no instances of this wrapper can be made.
        /// </summary>
        private InternalDataControlSingleton()
        {
        }

        public static InternalDataControl GetInstance()
        {
            return m_InternalDataControl;
        }

        #endregion

        #region Private member.

        private static InternalDataControl m_InternalDataControl = new InternalDataControl();

        #endregion
    }
}
