/*
 * Plain holder for one print object. It holds a control ID, name and icon number, the stored
 * file's type and path, and a link button's ID, name and target screen. It also holds a
 * check-column value, a print limit and a priority. Every field is a string that starts null,
 * including the numeric-looking ones, so no parsing or range check happens here. The class does
 * not derive from ControlAbstract, so it has no CreateControl or control type of its own.
 */
namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class PrintObjectControl
    {
        #region メンバ変数
        private string m_ID = null;
        private string m_Name = null;
        private string m_IconNo = null;
        private string m_FileType = null;
        /// <summary>
        /// The path is stored as given, and nothing here checks that it exists.
        /// </summary>
        private string m_FilePath = null;
        /// <summary>
        /// These three fields describe a link button in flat form; nothing in this class builds a
        /// LinkButton from them.
        /// </summary>
        private string m_LinkButtonID = null;
        private string m_LinkButtonName = null;
        private string m_LinkScreenID = null;
        private string m_CheckValue = null;
        /// <summary>
        /// Kept as text, so a caller that needs a count must parse it and handle null or
        /// non-numeric input.
        /// </summary>
        private string m_PrintLimit = null;
        private string m_Priority = null;
        #endregion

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
        /// 格納プリントファイル形式
        /// </summary>
        public string FileType
        {
            get { return m_FileType; }
            set { m_FileType = value; }
        }
        /// <summary>
        /// プリントファイルが格納されているパス
        /// </summary>
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
        /// <summary>
        /// リンクボタンID
        /// </summary>
        public string LinkButtonID
        {
            get { return m_LinkButtonID; }
            set { m_LinkButtonID = value; }
        }
        /// <summary>
        /// リンクボタン表示名
        /// </summary>
        public string LinkButtonName
        {
            get { return m_LinkButtonName; }
            set { m_LinkButtonName = value; }
        }
        /// <summary>
        /// リンク先画面ID
        /// </summary>
        public string LinkScreenID
        {
            get { return m_LinkScreenID; }
            set { m_LinkScreenID = value; }
        }
        /// <summary>
        /// チェック欄有無情報
        /// </summary>
        public string CheckValue
        {
             get { return m_CheckValue; }
             set { m_CheckValue = value; }
        }
        /// <summary>
        /// プリント上限部数
        /// </summary>
        public string PrintLimit
        {
            get { return m_PrintLimit; }
            set { m_PrintLimit = value; }
        }
        /// <summary>
        /// プリント優先度情報
        /// </summary>
        public string Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }

    }
}
