/*
 * Serializable set of authentication values: an int auth type, a user name, a password, an
 * external server and a mid-file ID, all starting empty or at 0.
 */
using System;

namespace DRADEVIO.SortDataModels.Panel
{
    [Serializable()]
    public class UserAuth
    {
        private int m_AuthType;
        private string m_UserName;
        /// <summary>
        /// The password is held as an ordinary string and is included whenever this object is
        /// serialized or copied.
        /// </summary>
        private string m_Password;
        private string m_ExAuthServer;
        private int m_MidAuthFileID;

        public UserAuth()
        {
            this.m_AuthType = 0;
            this.m_UserName = "";
            this.m_Password = "";
            this.m_ExAuthServer = "";
            this.m_MidAuthFileID = 0;
        }

        /// <summary>
        /// AuthType
        /// </summary>
        public int AuthType
        {
            // AuthType is an int code with no validation; 0 is the constructor default.
            set { m_AuthType = value; }
            get { return m_AuthType; }
        }

        /// <summary>
        /// 認証ユーザー名
        /// </summary>
        public string UserName
        {
            set { m_UserName = value; }
            get { return m_UserName; }
        }

        /// <summary>
        /// 認証ユーザーパスワード
        /// </summary>
        public string Password
        {
            set { m_Password = value; }
            get { return m_Password; }
        }

        /// <summary>
        /// 外部認証サーバー
        /// </summary>
        public string ExAuthServer
        {
            set { m_ExAuthServer = value; }
            get { return m_ExAuthServer; }
        }


        /// <summary>
        /// 中間認証ファイルID
        /// </summary>
        public int MidAuthFileID
        {
            // MidAuthFileID likewise defaults to 0 and accepts any int.
            set { m_MidAuthFileID = value; }
            get { return m_MidAuthFileID; }
        }
    }
}
