// Stand-in for System.Messaging (MSMQ), which does not run here: Mono's provider needs a RabbitMQ
// broker and has no GetAllMessages. Only the members the project calls. A queue is a folder, one
// file per message, kept on disk until it is received; the folders are under MSMQ_STORE (else the
// temp folder), one per queue path.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace System.Messaging
{
    public class MessageQueue : IDisposable
    {
        private static long _sequence;
        private readonly string _folder;

        public MessageQueue(string path)
        {
            var store = Environment.GetEnvironmentVariable("MSMQ_STORE");
            if (string.IsNullOrEmpty(store))
            {
                store = Path.Combine(Path.GetTempPath(), "msmq");
            }
            var name = string.Concat(path.Select(c => char.IsLetterOrDigit(c) ? c : '_'));
            _folder = Path.Combine(store, name);
            Directory.CreateDirectory(_folder);
            Formatter = new XmlMessageFormatter(new[] { typeof(string) });
        }

        public XmlMessageFormatter Formatter { get; set; }

        public void Send(object obj, string label)
        {
            var id = DateTime.UtcNow.Ticks.ToString("D19") + "-" + System.Threading.Interlocked.Increment(ref _sequence).ToString("D6") + "-" + Guid.NewGuid().ToString("N");
            var record = new StoredMessage { Label = label, Body = Formatter.Write(obj) };
            var temp = Path.Combine(_folder, id + ".tmp");
            using (var stream = File.Create(temp))
            {
                new XmlSerializer(typeof(StoredMessage)).Serialize(stream, record);
            }
            File.Move(temp, Path.Combine(_folder, id + ".msg"));
        }

        /// <summary>
        /// The messages in the order they were sent; the queue keeps them.
        /// </summary>
        public Message[] GetAllMessages()
        {
            var messages = new List<Message>();
            foreach (var file in Directory.GetFiles(_folder, "*.msg").OrderBy(f => f, StringComparer.Ordinal))
            {
                try
                {
                    messages.Add(Read(file));
                }
                catch (IOException)
                {
                    // received meanwhile
                }
            }
            return messages.ToArray();
        }

        /// <summary>
        /// Takes the message out of the queue.
        /// </summary>
        public Message ReceiveById(string id)
        {
            var file = Path.Combine(_folder, id + ".msg");
            if (!File.Exists(file))
            {
                throw new InvalidOperationException("Message " + id + " is not in the queue");
            }
            var message = Read(file);
            File.Delete(file);
            return message;
        }

        private Message Read(string file)
        {
            StoredMessage record;
            using (var stream = File.OpenRead(file))
            {
                record = (StoredMessage)new XmlSerializer(typeof(StoredMessage)).Deserialize(stream);
            }
            return new Message { Id = Path.GetFileNameWithoutExtension(file), Label = record.Label, Body = Formatter.Read(record.Body) };
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class StoredMessage
    {
        public string Label { get; set; }
        public string Body { get; set; }
    }

    public class Message : IDisposable
    {
        public string Id { get; internal set; }
        public string Label { get; set; }
        public object Body { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Writes a body as XML and reads it back as the first target type that fits.
    /// </summary>
    public class XmlMessageFormatter
    {
        private readonly Type[] _targetTypes;

        public XmlMessageFormatter(Type[] targetTypes)
        {
            _targetTypes = targetTypes;
        }

        internal string Write(object obj)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        internal object Read(string xml)
        {
            foreach (var type in _targetTypes)
            {
                var serializer = new XmlSerializer(type);
                using (var reader = new StringReader(xml))
                using (var xmlReader = System.Xml.XmlReader.Create(reader))
                {
                    if (serializer.CanDeserialize(xmlReader))
                    {
                        return serializer.Deserialize(xmlReader);
                    }
                }
            }
            throw new InvalidOperationException("The body is none of the formatter's types");
        }
    }
}
