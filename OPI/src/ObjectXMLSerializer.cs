/*
 * Converts objects of type T to and from XML, using a fresh XmlSerializer for each call. Load and
 * Save work on files, and XmlToObject and ObjectToXml work on strings.
 */
using System.IO;
using System.Xml.Serialization;

namespace OPI
{
    /// <summary>
    /// Saves and loads objects as XML files with the XmlSerializer.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static T Load(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save(T serializableObject, string path)
        {
            var folder = Path.GetDirectoryName(path);
            // A bare file name has no folder part, so no folder is created. Otherwise any missing
            // folders are made first so the StreamWriter can open the path.
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // append is false, so an existing file is overwritten rather than extended.
            using (var writer = new StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, serializableObject);
            }
        }

        public static T XmlToObject(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        public static string ObjectToXml(T serializableObject)
        {
            using (var writer = new StringWriter())
            {
                // A StringWriter reports UTF-16, so the declaration in the returned XML names
                // utf-16.
                new XmlSerializer(typeof(T)).Serialize(writer, serializableObject);
                return writer.ToString();
            }
        }
    }
}
