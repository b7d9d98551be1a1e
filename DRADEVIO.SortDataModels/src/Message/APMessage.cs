/*
 * Holds one message record keyed by a screen ID and a number, with type, button type, title and
 * message text as strings. Unlike most models here, it carries no Serializable attribute.
 */
using System;

namespace DRADEVIO.SortDataModels.Message
{
    public class APMessage
    {
        private string m_ScreenID;
        private int m_No;
        private string m_Type;
        private string m_BtnType;
        private string m_Title;
        private string m_Message;

        /// <summary>
        /// All strings start empty and No starts at 0, so an unfilled record has no null members.
        /// </summary>
        public APMessage()
        {
            this.m_ScreenID = "";
            this.m_No = 0;
            this.m_Type = "";
            this.m_BtnType = "";
            this.m_Title = "";
            this.m_Message = "";
        }

        public string ScreenID
        {
            set { m_ScreenID = value; }
            get { return m_ScreenID; }
        }

        /// <summary>
        /// No is a plain int with no range check; 0 is both the default and a value a caller may
        /// set.
        /// </summary>
        public int No
        {
            set { m_No = value; }
            get { return m_No; }
        }

        public string Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        public string BtnType
        {
            set { m_BtnType = value; }
            get { return m_BtnType; }
        }

        public string Title
        {
            set { m_Title = value; }
            get { return m_Title; }
        }

        public string Message
        {
            set { m_Message = value; }
            get { return m_Message; }
        }
    }
}
