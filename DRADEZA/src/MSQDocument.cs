using System.Collections.Generic;

namespace DRADEZA
{
    /// <summary>
    /// A document that an output plugin could not deliver, as it waits in the message queue for
    /// another try.
    /// </summary>
    public class MSQDocument
    {
        public string ID { get; set; }
        public string File { get; set; }
        public string WorkflowName { get; set; }
        public string SourceOwner { get; set; }
        public string FirstSendDate { get; set; }
        public string LastSendDate { get; set; }
        public string ErrorMsg { get; set; }
        public int TryTimes { get; set; }
        public bool IsIgnored { get; set; }
        public List<Index> Indexes { get; set; }

        public MSQDocument()
        {
            Indexes = new List<Index>();
        }
    }
}
