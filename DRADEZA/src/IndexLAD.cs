using System.Collections.Generic;
using IndexType = DRADEZA.EnumModel.IndexType;
using KeyWordMode = DRADEZA.EnumModel.KeyWordMode;
using SearchMode = DRADEZA.EnumModel.SearchMode;

namespace DRADEZA
{
    /// <summary>
    /// An index that the LAD search reads from a document's OCR: where to look (a keyword and its
    /// zones, a page, or a zone), the type and options that build its pattern, and the values found.
    /// </summary>
    public class IndexLAD
    {
        public IndexLAD()
        {
            Options = new List<Option>();
            Results = new List<string>();
        }

        public string Name { get; set; }
        public IndexType Type { get; set; }
        public string RegEx { get; set; }
        public List<Option> Options { get; set; }
        public string KeyWord { get; set; }
        public KeyWordMode KeyWordMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public Zone KeyWordZone { get; set; }
        public Zone KeyWordSearchZone { get; set; }
        public Zone SearchZone { get; set; }
        public Zone CalculatedZone { get; set; }
        public string NumSelectedPage { get; set; }
        public string NumResultPage { get; set; }
        public List<string> Results { get; set; }
    }

    /// <summary>
    /// One named option of a LAD index (date format, separators, sizes, DeleteSpace).
    /// </summary>
    public class Option
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// A part of a split document: its pages in the source file.
    /// </summary>
    public class SplittedDoc
    {
        public SplittedDoc()
        {
            ListPages = new List<int>();
        }

        public List<int> ListPages { get; set; }
    }
}
