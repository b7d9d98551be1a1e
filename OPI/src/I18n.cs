using System.Collections.Generic;
using System.Xml.Linq;

namespace OPI
{
    /// <summary>
    /// Translated texts. An I18n file holds &lt;text key="..." lang="EN-GB"&gt;value&lt;/text&gt;
    /// elements; a key without a text in the current or the default culture reads as itself.
    /// </summary>
    public static class I18n
    {
        private static string _culture = "EN-GB";
        private static string _defaultCulture = "EN-GB";
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        public static void init(string culture, string defaultCulture, string file)
        {
            _culture = string.IsNullOrEmpty(culture) ? defaultCulture : culture;
            _defaultCulture = defaultCulture;
            Texts.Clear();
            add(file);
        }

        /// <summary>
        /// Adds the texts of another file to the loaded ones.
        /// </summary>
        public static void add(string file)
        {
            foreach (var text in XDocument.Load(file).Root.Elements("text"))
            {
                Texts[(string)text.Attribute("lang") + "|" + (string)text.Attribute("key")] = text.Value;
            }
        }

        public static string _(string key)
        {
            string value;
            if (Texts.TryGetValue(_culture + "|" + key, out value) || Texts.TryGetValue(_defaultCulture + "|" + key, out value))
            {
                return value;
            }
            return key;
        }
    }
}
