using System.Xml.Serialization;

namespace DRADEZA
{
    /// <summary>
    /// An output written to a folder tree: the root folder and the naming rules of the folders and
    /// documents under it.
    /// </summary>
    public class WindowsOutput : Output
    {
        public string RootFolder { get; set; }
        public Naming FolderNaming { get; set; }
        public Naming DocumentNaming { get; set; }
        public string XMLFileIndex { get; set; }

        /// <summary>
        /// A model is configured once an output format has been chosen for it.
        /// </summary>
        [XmlIgnore]
        public bool IsConfiguredModel
        {
            get { return !string.IsNullOrEmpty(DocFormat); }
        }
    }

    /// <summary>
    /// A naming rule: its text, the separator between its parts and the indexes it joins.
    /// </summary>
    public class Naming
    {
        public string Value { get; set; }
        public string Separator { get; set; }
        public string ConcatenatedIndex { get; set; }

        public Naming()
            : this(string.Empty, string.Empty, string.Empty)
        {
        }

        public Naming(string value, string separator, string concatenatedIndex)
        {
            Value = value;
            Separator = separator;
            ConcatenatedIndex = concatenatedIndex;
        }

        public Naming(Naming naming)
            : this(naming.Value, naming.Separator, naming.ConcatenatedIndex)
        {
        }
    }
}
