/*
 * Gives the SDK's data types an XML form, and builds copying and comparison on that form.
 * XmlMessage keeps one XmlSerializer for each type and root name in a shared dictionary that is
 * read and filled under a lock. DataModelsBase uses the runtime type's name as the root element.
 * DataModelsBase<T> makes Clone a round trip through XML and makes Equals a comparison of the two
 * XML strings. Before writing, Serialize rebuilds the value with DeclaredCopy so that each member
 * has its declared type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.IF
{
    /// <summary>Base of the SDK's data types: their XML form, used for the trace and for copies.</summary>
    public abstract class DataModelsBase
    {
        /// <summary>
        /// The root element is named after the runtime type, so a subclass's XML starts with the
        /// subclass's own name.
        /// </summary>
        public string XmlSerialize()
        {
            return XmlMessage.Serialize(this, GetType().Name);
        }

        /// <summary>
        /// Reads XML whose root has this object's type name and returns a new object; this instance
        /// is left unchanged, and the caller casts the result.
        /// </summary>
        public object XmlDeserialize(string s)
        {
            return XmlMessage.Deserialize(GetType(), s, GetType().Name);
        }
    }

    /// <summary>A data type whose Clone and Equals go by its XML form.</summary>
    public abstract class DataModelsBase<T> : DataModelsBase where T : DataModelsBase<T>
    {
        /// <summary>
        /// A deep copy made by round trip: members the serializer skips, such as XmlIgnore or
        /// readonly ones, come back with their defaults.
        /// </summary>
        public T Clone()
        {
            return (T)XmlDeserialize(XmlSerialize());
        }

        /// <summary>
        /// Equal means the XML strings match character for character; a null argument is never
        /// equal.
        /// </summary>
        public bool Equals(T obj)
        {
            return obj != null && obj.XmlSerialize() == XmlSerialize();
        }
    }
}

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Serialization
{
    /// <summary>XmlSerializer forms of the messages, one serializer per type and root name.</summary>
    public static class XmlMessage
    {
        /// <summary>
        /// The key is the assembly-qualified type name plus the root, so one type under two roots
        /// gets two serializers. Entries are only ever added.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> s_Serializers = new Dictionary<string, XmlSerializer>();

        private static XmlSerializer Get(Type type, string root)
        {
            string key = type.AssemblyQualifiedName + "|" + root;
            // The lookup and the add share one lock, so two threads cannot both add a serializer
            // for one key, where the second Add would throw.
            lock (s_Serializers)
            {
                XmlSerializer xs;
                if (!s_Serializers.TryGetValue(key, out xs))
                {
                    // Building an XmlSerializer is costly, so each one is kept and reused.
                    xs = new XmlSerializer(type, new XmlRootAttribute(root));
                    s_Serializers.Add(key, xs);
                }
                return xs;
            }
        }

        public static string Serialize(object value, string root)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from writing
            // its default xsi and xsd declarations on the root.
            ns.Add("", "");
            using (StringWriter sw = new StringWriter())
            {
                // With the declaration left out, the string is just the root element and its
                // content.
                using (XmlWriter xw = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 }))
                {
                    // The serializer is chosen by the runtime type but is given a copy whose
                    // members have their declared types.
                    Get(value.GetType(), root).Serialize(xw, DeclaredCopy(value, value.GetType()), ns);
                }
                // Read only after the XmlWriter is disposed, which flushes its last output into
                // the StringWriter.
                return sw.ToString();
            }
        }

        /// <summary>
        /// A copy in which every member value has its member's declared type, so that a value of a type a
        /// caller derived from an SDK type is written as the SDK type (XmlSerializer only knows the latter).
        /// </summary>
        private static object DeclaredCopy(object value, Type declared)
        {
            // These are written unchanged. Value types and strings have no subtype, XmlNode
            // members carry raw XML, and an object, interface or abstract declaration names no
            // single type to rebuild as.
            if (value == null || declared.IsValueType || declared == typeof(string) || typeof(XmlNode).IsAssignableFrom(declared)
                || declared == typeof(object) || declared.IsInterface || declared.IsAbstract)
            {
                return value;
            }
            if (declared.IsArray)
            {
                Array source = (Array)value;
                // The element type comes from the declaration and not from the source array, so a
                // Derived[] held in a Base[] member comes back as a Base[] of copies.
                Array copy = Array.CreateInstance(declared.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(DeclaredCopy(source.GetValue(i), declared.GetElementType()), i);
                }
                return copy;
            }
            // A generic list such as List<Item> is rebuilt as the declared list type, with each
            // item copied as the first type argument.
            if (declared.IsGenericType && typeof(System.Collections.IList).IsAssignableFrom(declared))
            {
                System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(declared);
                foreach (object item in (System.Collections.IList)value)
                {
                    list.Add(DeclaredCopy(item, declared.GetGenericArguments()[0]));
                }
                return list;
            }
            // A type without a public parameterless constructor cannot be created here and is
            // written as it is.
            if (declared.GetConstructor(Type.EmptyTypes) == null)
            {
                return value;
            }
            // The copy is created as the declared type, so any members a derived type adds are
            // dropped from the output.
            object result = Activator.CreateInstance(declared);
            foreach (System.Reflection.FieldInfo f in declared.GetFields())
            {
                // Readonly fields, constants and XmlIgnore fields are skipped, as the serializer
                // skips them too.
                if (!f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(XmlIgnoreAttribute), true))
                {
                    f.SetValue(result, DeclaredCopy(f.GetValue(value), f.FieldType));
                }
            }
            foreach (System.Reflection.PropertyInfo p in declared.GetProperties())
            {
                // Only public, non-indexed properties with both a getter and a public setter are
                // copied.
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetSetMethod() != null
                    && !p.IsDefined(typeof(XmlIgnoreAttribute), true))
                {
                    p.SetValue(result, DeclaredCopy(p.GetValue(value, null), p.PropertyType), null);
                }
            }
            return result;
        }

        /// <summary>
        /// XmlSerializer throws InvalidOperationException when the XML is malformed or its root
        /// element is not named root.
        /// </summary>
        public static object Deserialize(Type type, string xml, string root)
        {
            using (StringReader sr = new StringReader(xml))
            {
                return Get(type, root).Deserialize(sr);
            }
        }

        public static T Deserialize<T>(string xml, string root)
        {
            return (T)Deserialize(typeof(T), xml, root);
        }

        /// <summary>Name of the root element of a message.</summary>
        public static string RootName(string xml)
        {
            using (XmlReader xr = XmlReader.Create(new StringReader(xml)))
            {
                // MoveToContent skips the declaration, comments and whitespace, so the name
                // returned is that of the first element, without its prefix.
                xr.MoveToContent();
                return xr.LocalName;
            }
        }
    }
}
