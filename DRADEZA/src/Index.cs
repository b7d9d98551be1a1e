using System;
using System.Collections.Generic;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// A named value attached to a document. Type is the index type's name (see
    /// EnumModel.IndexType); PluginProducer is the friendly name of the plugin that fills it.
    /// </summary>
    [Serializable]
    public class Index
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
        public bool IsMandatory { get; set; }
        public string PluginProducer { get; set; }
        public string Format { get; set; }
        public XmlSerializableDictionary<string, string> Properties { get; set; }

        public Index()
        {
            Properties = new XmlSerializableDictionary<string, string>();
        }

        public Index(Index index)
            : this()
        {
            Name = index.Name;
            Value = index.Value;
            Type = index.Type;
            IsMandatory = index.IsMandatory;
            PluginProducer = index.PluginProducer;
            Format = index.Format;
            foreach (var property in index.Properties)
            {
                Properties.Add(property.Key, property.Value);
            }
        }
    }
}

namespace DRADEZA
{
    /// <summary>
    /// Names shared by the plugins that make and read indexes: the type of a barcode index, the
    /// producer name of the LAD plugin, and the keys of the LAD index properties and options.
    /// </summary>
    public static class IndexAPI
    {
        public const string LAD_INDEX_BARCODE_TYPE = "barcode";
        public const string LAD_INDEX_MAX_SIZE = "LAD_INDEX_MAX_SIZE";
        public const string PluginProducerLadManager = "LAD Manager";
        public const string LadIndexDateformat = "DateFormat";
        public const string LadIndexDecimalSeparator = "DecimalSeparator";
        public const string LadIndexDecimalThousandsSeparator = "ThousandsSeparator";
        public const string LadIndexDecimalNoSeparator = "NoSeparator";
        public const string LadIndexDeleteSpace = "DeleteSpace";
        public const string LadIndexMaxsize = "MaxSize";
        public const string LadIndexminsize = "MinSize";
    }
}
