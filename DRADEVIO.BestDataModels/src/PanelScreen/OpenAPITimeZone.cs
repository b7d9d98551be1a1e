/*
 * Holds a time zone as two strings, hour and minute, that start null and are stored without
 * parsing or range checks. It is reached through OpenAPIDate.TimeZone, and Dispose and the
 * finalizer do nothing.
 */
namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class OpenAPITimeZone
    {
        #region メンバ変数
        private string m_Hour;
        private string m_Minute;
        #endregion

        #region コンストラクタ
        public OpenAPITimeZone()
        {
        }
        #endregion

        #region デストラクタ
        ~OpenAPITimeZone()
        {
        }
        #endregion

        #region 公開メソッド
        public virtual void Dispose()
        {
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 時
        /// </summary>
        public string Hour
        {
            get { return m_Hour; }
            set { m_Hour = value; }
        }

        /// <summary>
        /// 分
        /// </summary>
        public string Minute
        {
            get { return m_Minute; }
            set { m_Minute = value; }
        }

        #endregion
    }
}
