using System.Collections.Generic;

namespace DRADEVIO.BestDataModels
{
    /// <summary>
    /// A session's message table, read from the same message XML as SortDataModels.Message.APMessageList.
    /// </summary>
    public class APMessageList
    {
        private List<APMessage> m_APMsgList = new List<APMessage>();

        public List<APMessage> APMsgList
        {
            get { return m_APMsgList; }
            set { m_APMsgList = value; }
        }
    }

    /// <summary>Screen message text keyed by ScreenID, No and Type.</summary>
    public class APMessage
    {
        public string ScreenID = "";
        public int No;
        public string Type = "";
        public string BtnType = "";
        public string Title = "";
        public string Message = "";
    }
}
