/*
 * Holds one user's ID, name, password, server name and an External value, all strings that start
 * null. The setters store the given text without checks or conversion. Dispose and the finalizer
 * do nothing, so nothing in this class clears the values.
 */
namespace DRADEVIO.BestDataModels
{
    public class UserInfo
    {
        #region メンバ変数
        private string m_UserID = null;
        private string m_UserName = null;
        /// <summary>
        /// Held as ordinary string text like the other fields; no encoding or masking happens in
        /// this class.
        /// </summary>
        private string m_UserPassword = null;
        private string m_ServerName = null;
        /// <summary>
        /// Stored and returned under this name only; this class gives it no further meaning.
        /// </summary>
        private string m_External = null; 
        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        /// <summary>
        /// ユーザパスワード
        /// </summary>
        public string UserPassword
        {
            get { return m_UserPassword; }
            set { m_UserPassword = value; }
        }
        /// <summary>
        /// サーバ名
        /// </summary>
        public string ServerName
        {
            get { return m_ServerName; }
            set { m_ServerName = value; }
        }
        /// <summary>
        /// External
        /// </summary>
        public string External
        {
            get { return m_External; }
            set { m_External = value; }
        } 
        #endregion

        #region コンストラクタ
        public UserInfo()
        {

        }
        #endregion

        #region デストラクタ

        ~UserInfo()
        {
        }

        public virtual void Dispose()
        {
        }

        #endregion
    }
}
