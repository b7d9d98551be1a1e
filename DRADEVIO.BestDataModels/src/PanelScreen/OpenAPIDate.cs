/*
 * Holds a date and time as separate year, month, day, hour and minute strings, plus an optional
 * OpenAPITimeZone. Nothing here parses or validates the parts, so any text is accepted.
 * DateAndTimeControl.CreateControl passes the five strings into the SDK value and does not read
 * TimeZone.
 */
using System;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class OpenAPIDate
    {
        #region メンバ変数
        private string m_Year;
        private string m_Month;
        private string m_Day;
        private string m_Hour;
        private string m_Minute;
        /// <summary>
        /// Null until set. The time zone is a separate object holding its own hour and minute
        /// strings.
        /// </summary>
        private OpenAPITimeZone m_tmZone;
        #endregion

        #region コンストラクタ
        public OpenAPIDate()
        {
        }
        #endregion

        #region デストラクタ
        ~OpenAPIDate()
        {
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// Dispose and the finalizer do nothing, and Dispose is virtual.
        /// </summary>
        public virtual void Dispose()
        {
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 年
        /// </summary>
        public string Year
        {
            get { return m_Year; }
            set { m_Year = value; }
        }

        /// <summary>
        /// 月
        /// </summary>
        public string Month
        {
            get { return m_Month; }
            set { m_Month = value; }
        }

        /// <summary>
        /// 日
        /// </summary>
        public string Day
        {
            get { return m_Day; }
            set { m_Day = value; }
        }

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

        /// <summary>
        /// タイムゾーン
        /// </summary>
        public OpenAPITimeZone TimeZone
        {
            get { return m_tmZone; }
            set { m_tmZone = value; }
        }

        #endregion
    }
}
