using System.Collections.Generic;
using DRADEZA;

namespace OBSPluginOutputOBPortal
{
    /// <summary>
    /// Where the documents of a model go on the portal: the document type, the folder, and the
    /// workflow indexes mapped to the type's metadata (an index's IdMetadata property names its
    /// metadata; without it the index's name does).
    /// </summary>
    public class PortalOutput : Output
    {
        public string IdDocumentType { get; set; }
        public string IdFolder { get; set; }
        public List<Index> Indexes { get; set; }

        public PortalOutput()
        {
            Indexes = new List<Index>();
        }
    }

    /// <summary>
    /// An index as it becomes a metadata of a portal document type.
    /// </summary>
    public class OBSIndexModel
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public bool IsMandatory { get; set; }
    }

    public enum VersionComparator
    {
        Inferieur,
        Egal,
        Superieur
    }
}
