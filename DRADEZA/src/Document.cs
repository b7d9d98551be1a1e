using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DRADEZA
{
    /// <summary>
    /// A document on its way through a workflow: its file, the workflow it belongs to and the
    /// indexes the plugins fill.
    /// </summary>
    public class Document
    {
        public FileInfo File { get; set; }
        public string WorkflowName { get; set; }
        public List<Index> Indexes { get; set; }
        public List<string> RelatedFiles { get; set; }
        public List<int> ListPages { get; set; }
        public string IdLadModel { get; set; }
        public bool IsIgnored { get; set; }
        public string SourceOwner { get; set; }
        public string MSQErrorMsg { get; set; }
        /// <summary>
        /// The tries of a document sent back from the message queue, kept for its next resend.
        /// </summary>
        public int TryTimes { get; set; }
        public string FirstSendDate { get; set; }

        public Document()
        {
            Indexes = new List<Index>();
            RelatedFiles = new List<string>();
            ListPages = new List<int>();
        }

        public Document(string file)
            : this()
        {
            File = new FileInfo(file);
        }

        public Document(Document document)
            : this()
        {
            File = document.File;
            WorkflowName = document.WorkflowName;
            IdLadModel = document.IdLadModel;
            IsIgnored = document.IsIgnored;
            SourceOwner = document.SourceOwner;
            TryTimes = document.TryTimes;
            FirstSendDate = document.FirstSendDate;
            RelatedFiles.AddRange(document.RelatedFiles);
            ListPages.AddRange(document.ListPages);
            foreach (var index in document.Indexes)
            {
                Indexes.Add(new Index(index));
            }
        }

        public Document(SerializableDocument document)
            : this()
        {
            File = new FileInfo(document.File);
            WorkflowName = document.WorkflowName;
            IdLadModel = document.IdLadModel;
            IsIgnored = document.IsIgnored;
            SourceOwner = document.SourceOwner;
            ListPages.AddRange(document.ListPages);
            Indexes.AddRange(document.Indexes);
        }

        /// <summary>
        /// A document sent back from the message queue for another try.
        /// </summary>
        public Document(MSQDocument document)
            : this()
        {
            File = new FileInfo(document.File);
            WorkflowName = document.WorkflowName;
            IsIgnored = document.IsIgnored;
            SourceOwner = document.SourceOwner;
            TryTimes = document.TryTimes;
            FirstSendDate = document.FirstSendDate;
            Indexes.AddRange(document.Indexes);
        }
    }

    /// <summary>
    /// The form of a document that is written to XML, to hand it to another program.
    /// </summary>
    [Serializable]
    public class SerializableDocument
    {
        public string File { get; set; }
        public string WorkflowName { get; set; }
        public List<Index> Indexes { get; set; }
        public List<string> RelatedFiles { get; set; }
        public List<int> ListPages { get; set; }
        public string IdLadModel { get; set; }
        public bool IsIgnored { get; set; }
        public string SourceOwner { get; set; }

        public SerializableDocument()
        {
            Indexes = new List<Index>();
            RelatedFiles = new List<string>();
            ListPages = new List<int>();
        }

        public SerializableDocument(Document document)
            : this()
        {
            File = document.File.FullName;
            WorkflowName = document.WorkflowName;
            IdLadModel = document.IdLadModel;
            IsIgnored = document.IsIgnored;
            SourceOwner = document.SourceOwner;
            Indexes.AddRange(document.Indexes);
            RelatedFiles.AddRange(document.RelatedFiles);
            ListPages.AddRange(document.ListPages);
        }
    }

    /// <summary>
    /// The documents a plugin works on; start(ref queue) hands it on to the next plugin.
    /// </summary>
    public class DocumentQueue
    {
        public Queue<Document> Queue { get; set; }

        public DocumentQueue()
        {
            Queue = new Queue<Document>();
        }
    }
}
