/*
 * Serializable pair of start and end IP address strings for one ping range, both empty until set,
 * with no check that they parse or are in order.
 */
using System;

namespace DRADEVIO.ApSetup.DataModels
{
    /// <summary>
    /// PingInfo
    /// </summary>
    [Serializable]
    public class PingInfo
    {
        private String m_StartIP;
        private String m_EndIP;

        /// <summary>
        /// PingInfo
        /// </summary>
        public PingInfo()
        {
            // Starting empty rather than null lets callers use both strings without null checks
            // until a null is assigned.
            m_StartIP = "";
            m_EndIP = "";
        }

        /// <summary>
        /// StartIP
        /// </summary>
        public String StartIP
        {
            get
            {
                return m_StartIP;
            }
            set
            {
                m_StartIP = value;
            }
        }

        /// <summary>
        /// EndIP
        /// </summary>
        public String EndIP
        {
            get
            {
                return m_EndIP;
            }
            set
            {
                m_EndIP = value;
            }
        }
    }
}
