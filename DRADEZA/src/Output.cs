/*
 * Describes an output: model id, document format, type, quality, the selected indexes and whether
 * indexes go into keywords. IsValide is kept only in memory.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using OPI;

namespace DRADEZA
{
    public class Output
    {
        private bool _isValide = true;
        public string IdModel { get; set; }
        public string DocFormat { get; set; }
        public string DocType { get; set; }
        public string DocQuality { get; set; }
        [XmlIgnore]
        private string _addIndexesToKeywords;
        /// <summary>
        /// Returns the text "false" when the value was never set or set to an empty string, so
        /// readers always get a value.
        /// </summary>
        public string AddIndexesToKeywords {
            get
            {
                if (string.IsNullOrEmpty(_addIndexesToKeywords))
                {
                    return "false";
                }
                return _addIndexesToKeywords;
            }
            set
            {
                _addIndexesToKeywords = value;
            }
        }
        public List<string> SelectedIndexes { get; set; }
        /// <summary>
        /// Not written to XML, so after loading it starts true again.
        /// </summary>
        [XmlIgnore]
        public bool IsValide
        {
            get { return _isValide; }
            set { _isValide = value; }
        }        
    }
}
