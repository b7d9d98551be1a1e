using System.IO;
using System.Xml.Linq;

namespace OPI
{
    /// <summary>
    /// The workspace preferences: one XML file whose root element carries each preference as an
    /// attribute.
    /// </summary>
    public static class PreferencesManager
    {
        private static string _file;
        private static XDocument _document = new XDocument(new XElement("Preferences"));

        public static void init(string file)
        {
            _file = file;
            _document = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("Preferences"));
        }

        /// <summary>
        /// Returns null when the preference is not set.
        /// </summary>
        public static string GetValueOfAttribute(string name)
        {
            var attribute = _document.Root.Attribute(name);
            return attribute == null ? null : attribute.Value;
        }

        public static void SetAttributeValue(string name, string value, bool save = true)
        {
            _document.Root.SetAttributeValue(name, value);
            if (save && _file != null)
            {
                var folder = Path.GetDirectoryName(_file);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                _document.Save(_file);
            }
        }
    }
}
