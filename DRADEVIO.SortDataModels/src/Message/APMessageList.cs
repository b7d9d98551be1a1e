/*
 * Wraps a list of APMessage entries, created empty so APMsgList is non-null until a caller assigns
 * null.
 */
namespace DRADEVIO.SortDataModels.Message
{
  using System.Collections.Generic;

  public class APMessageList
  {
    public APMessageList()
    {
       m_APMsgList = new List<APMessage>();
    }

    private List<APMessage> m_APMsgList;

    public List<APMessage> APMsgList
    {
      get { return m_APMsgList; }
      set { m_APMsgList = value; }
    }
  }
}
