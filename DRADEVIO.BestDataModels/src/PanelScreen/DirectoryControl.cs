/*
 * Plain holder for a directory entry: an ID, a name, an icon number and the ID of the linked
 * screen, all strings that start null. It does not derive from ControlAbstract, so it has no
 * CreateControl and no control type. The icon number is text here, not an int.
 */
namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class DirectoryControl
    {
        #region メンバ変数
        private string m_ID = null;
        private string m_Name = null;
        private string m_IconNo = null;
        private string m_NextScreenID = null;
        #endregion

        #region プロパティ

        /// <summary>
        /// コントローラID
        /// </summary>
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// コントローラ名
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// コントローラアイコン番号
        /// </summary>
        public string IconNo
        {
            get { return m_IconNo; }
            set { m_IconNo = value; }
        }
        /// <summary>
        /// リンク先画面ID
        /// </summary>
        public string NextScreenID
        {
            get { return m_NextScreenID; }
            set { m_NextScreenID = value; }
        }

        #endregion

    }
}
