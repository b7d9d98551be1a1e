/*
 * XML root object that maps each plugin name to a dictionary of its attribute names and values.
 * The constructor creates the map empty, so a new instance has no null map.
 */
using System.Xml.Serialization;
using OPI;

namespace DRADEZA
{
    [XmlRoot("PluginAttributes", Namespace = "DRADEZA", IsNullable = false)]
    public class PluginAttributes
    {
        public XmlSerializableDictionary<string, XmlSerializableDictionary<string, string>> PluginsWithAttributes;
        public PluginAttributes()
        {
            PluginsWithAttributes = new XmlSerializableDictionary<string, XmlSerializableDictionary<string, string>>();
        }
    }
}
