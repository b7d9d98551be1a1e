using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using System;
using System.Reflection;
using System.Xml;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Convert
{
    /// <summary>Copies members between a device message and an SDK type by a table of paths.</summary>
    public interface Setable
    {
        void CopyTo(bool toMessage, string[,] table, object input, object output);
    }
}

namespace DRADEVIO.OpenAPISDK.CommonLibrary
{
    /// <summary>
    /// Copies the members a table names. Each row holds the device-message path (column 0) and the SDK path
    /// (column 1), each "Type.Member[.Member...]" (the first name only labels the side); toMessage true
    /// copies column 1 of input into column 0
    /// of output, false the other way. The two sides may be different types of the same shape: a value
    /// crosses by its XML form, so members of the same name are carried and the others keep their defaults.
    /// </summary>
    public class CopyValue : Convert.Setable
    {
        public void CopyTo(bool toMessage, string[,] table, object input, object output)
        {
            int from = toMessage ? 1 : 0;
            int to = toMessage ? 0 : 1;
            for (int i = 0; i < table.GetLength(0); i++)
            {
                object value = GetPath(input, table[i, from]);
                if (value != null)
                {
                    SetPath(output, table[i, to], value);
                }
            }
        }

        private static object GetPath(object obj, string path)
        {
            string[] names = path.Split('.');
            for (int i = 1; i < names.Length && obj != null; i++)
            {
                MemberInfo m = Member(obj.GetType(), names[i]);
                obj = m is FieldInfo ? ((FieldInfo)m).GetValue(obj) : ((PropertyInfo)m).GetValue(obj, null);
            }
            return obj;
        }

        private static void SetPath(object obj, string path, object value)
        {
            string[] names = path.Split('.');
            for (int i = 1; i < names.Length; i++)
            {
                MemberInfo m = Member(obj.GetType(), names[i]);
                Type type = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
                object current = m is FieldInfo ? ((FieldInfo)m).GetValue(obj) : ((PropertyInfo)m).GetValue(obj, null);
                object next;
                if (i < names.Length - 1)
                {
                    next = current ?? Activator.CreateInstance(type);
                }
                else
                {
                    next = Convert(value, type, names[i]);
                }
                if (m is FieldInfo)
                {
                    ((FieldInfo)m).SetValue(obj, next);
                }
                else
                {
                    ((PropertyInfo)m).SetValue(obj, next, null);
                }
                obj = next;
            }
        }

        private static MemberInfo Member(Type type, string name)
        {
            MemberInfo[] found = type.GetMember(name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance);
            if (found.Length == 0)
            {
                throw new SDKLibraryException("No member " + name + " in " + type.FullName);
            }
            return found[0];
        }

        private static object Convert(object value, Type type, string name)
        {
            if (type.IsInstanceOfType(value) && !(value is XmlElement))
            {
                return value;
            }
            XmlElement element = value as XmlElement;
            string xml = element != null ? element.OuterXml : XmlMessage.Serialize(value, name);
            string root = element != null ? element.LocalName : name;
            if (type == typeof(XmlElement))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                return doc.DocumentElement;
            }
            if (type == typeof(string) || type.IsPrimitive)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                return System.Convert.ChangeType(doc.DocumentElement.InnerText, type);
            }
            return XmlMessage.Deserialize(type, xml, root);
        }
    }
}

namespace DRADEVIO.OpenAPISDK.Util
{
    /// <summary>The member copy under the name the message converters use.</summary>
    public class CopyValue : DRADEVIO.OpenAPISDK.CommonLibrary.CopyValue
    {
    }
}
