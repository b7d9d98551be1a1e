using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization
{
    /// <summary>The XML of a message, its root named after its type.</summary>
    public static class MessageSerializer
    {
        public static string Serialize(object message)
        {
            return XmlMessage.Serialize(message, message.GetType().Name);
        }
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization
{
    /// <summary>A message read back from its XML.</summary>
    public static class MessageDeserializer
    {
        public static T Deserialize<T>(string xml)
        {
            return XmlMessage.Deserialize<T>(xml, typeof(T).Name);
        }
    }
}
