using System.Collections.Generic;

namespace OpenBeeApi.Common.Serialisation
{
    /// <summary>
    /// A document to file on the portal: its file, folder, type and metadata values.
    /// </summary>
    public class Document2
    {
        public string idParentFolder;
        public string name;
        public string description;
        public string type;
        public string file;
        public Dictionary<string, string> metadatas = new Dictionary<string, string>();
        public string signature;
        public string todolist;
    }

    /// <summary>
    /// A value of a portal list.
    /// </summary>
    public class ListValue
    {
        public string name;
    }

    public class ListObject
    {
        public string id;
        public string name;
    }

    public class DocumentTypeObject
    {
        public string id;
        public string name;
    }
}

namespace OpenBeeApi.Common.Utility
{
    public enum ObChecksumAlgo
    {
        SHA256
    }
}
