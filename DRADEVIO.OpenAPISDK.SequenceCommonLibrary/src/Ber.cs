/*
 * Builds and reads the BER-encoded SNMP messages that the device search sends and receives. Tlv
 * wraps contents under a tag and a definite length, and Int, Str, Oid and Pdu build on it up to a
 * whole v1 GetRequest or v3 message with one variable. On the reading side, Children splits one
 * level of TLVs. PduOf, ResponseValue and EngineIdV3 walk fixed child positions down to the PDU,
 * the answered value or the agent's engine ID. ValueText and OidText turn a value back into text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;

[assembly: InternalsVisibleTo("SNMPDll")]
[assembly: InternalsVisibleTo("MfpStub")]

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary
{
    /// <summary>The BER encoding of the SNMP messages (RFC 1157, RFC 3412/3414 for v3).</summary>
    internal static class Ber
    {
        /// <summary>
        /// Universal tags: INTEGER, OCTET STRING, NULL and OBJECT IDENTIFIER, plus SEQUENCE as
        /// 0x30, which is the SEQUENCE tag with the constructed bit set.
        /// </summary>
        public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, ObjectId = 0x06, Sequence = 0x30;
        /// <summary>
        /// Context-specific constructed PDU tags. ResponseValue accepts only GetResponse, so a v3
        /// Report answer gives null there.
        /// </summary>
        public const byte GetRequest = 0xA0, GetResponse = 0xA2, Report = 0xA8;

        /// <summary>
        /// Concatenates the contents into one body and puts the tag and a definite length in front
        /// of it. The length is one byte below 128; above that it is 0x80 plus a count of one to
        /// three length bytes, then those bytes. BitConverter's bytes are read in reverse, which on
        /// a little-endian host puts the most significant byte first. Example: a 300-byte body gets
        /// the length 82 01 2C.
        /// </summary>
        public static byte[] Tlv(byte tag, params byte[][] contents)
        {
            List<byte> body = new List<byte>();
            foreach (byte[] c in contents)
            {
                body.AddRange(c);
            }
            List<byte> result = new List<byte> { tag };
            if (body.Count < 0x80)
            {
                result.Add((byte)body.Count);
            }
            else
            {
                byte[] len = BitConverter.GetBytes(body.Count);
                // Picks the fewest length bytes that hold the count: 256 to 65535 needs two, and
                // more than that needs three.
                int n = body.Count > 0xFFFF ? 3 : body.Count > 0xFF ? 2 : 1;
                result.Add((byte)(0x80 | n));
                for (int i = n - 1; i >= 0; i--)
                {
                    result.Add(len[i]);
                }
            }
            result.AddRange(body);
            return result.ToArray();
        }

        /// <summary>
        /// Emits the minimal two's-complement bytes. It shifts right eight bits at a time until
        /// only sign bits (0 or -1) are left. It then adds one byte when the first byte's top bit
        /// disagrees with the sign. Examples: 128 gives 00 80, -129 gives FF 7F, 0 gives 00, and -1
        /// gives FF.
        /// </summary>
        public static byte[] Int(long value)
        {
            List<byte> bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)(value & 0xFF));
                value >>= 8;
            }
            while (value != 0 && value != -1);
            if ((value == 0 && (bytes[0] & 0x80) != 0) || (value == -1 && (bytes[0] & 0x80) == 0))
            {
                bytes.Insert(0, (byte)(value & 0xFF));
            }
            return Tlv(Integer, bytes.ToArray());
        }

        /// <summary>
        /// Null becomes an empty OCTET STRING, and Encoding.ASCII replaces non-ASCII characters
        /// with '?'.
        /// </summary>
        public static byte[] Str(string value)
        {
            return Tlv(OctetString, Encoding.ASCII.GetBytes(value ?? ""));
        }

        public static byte[] Oid(string oid)
        {
            string[] parts = oid.Trim('.').Split('.');
            List<byte> bytes = new List<byte> { (byte)(int.Parse(parts[0]) * 40 + int.Parse(parts[1])) };
            for (int i = 2; i < parts.Length; i++)
            {
                long v = long.Parse(parts[i]);
                List<byte> sub = new List<byte> { (byte)(v & 0x7F) };
                while ((v >>= 7) > 0)
                {
                    sub.Insert(0, (byte)(0x80 | (v & 0x7F)));
                }
                bytes.AddRange(sub);
            }
            return Tlv(ObjectId, bytes.ToArray());
        }

        /// <summary>
        /// Takes bare content bytes, without tag or length. It splits the first byte by 40, then
        /// gathers 7-bit groups until a byte without the high bit closes an arc. Example: 2B 06 01
        /// gives 1.3.6.1.
        /// </summary>
        public static string OidText(byte[] content)
        {
            StringBuilder sb = new StringBuilder((content[0] / 40) + "." + (content[0] % 40));
            long v = 0;
            for (int i = 1; i < content.Length; i++)
            {
                v = (v << 7) | (uint)(content[i] & 0x7F);
                if ((content[i] & 0x80) == 0)
                {
                    sb.Append('.').Append(v);
                    v = 0;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The PDU holds the request ID, the error status, an error index of 0, and a binding list
        /// with exactly one binding. A null value is sent as NULL, which is what a get request
        /// carries.
        /// </summary>
        public static byte[] Pdu(byte type, int requestId, int errorStatus, string oid, byte[] value)
        {
            return Tlv(type, Int(requestId), Int(errorStatus), Int(0), Tlv(Sequence, Tlv(Sequence, Oid(oid), value ?? Tlv(Null))));
        }

        /// <summary>
        /// Version 0 on the wire means SNMPv1.
        /// </summary>
        public static byte[] GetRequestV1(string community, int requestId, string oid)
        {
            return Tlv(Sequence, Int(0), Str(community), Pdu(GetRequest, requestId, 0, oid, null));
        }

        /// <summary>
        /// An SNMPv3 message with no authentication or privacy. The header holds msgID, a maximum
        /// size of 65507, flags 0x04 (reportable only) and security model 3 (USM). The USM
        /// parameters hold the engine ID, zero boots and time, the user name, and empty
        /// authentication and privacy fields, all wrapped in an OCTET STRING. The scoped PDU that
        /// follows repeats the engine ID as the context engine ID. With an empty engine ID, this is
        /// the discovery request that an agent answers with a Report.
        /// </summary>
        public static byte[] MessageV3(int msgId, byte[] engineId, string userName, string contextName, int requestId, string oid)
        {
            byte[] usm = Tlv(Sequence, Tlv(OctetString, engineId), Int(0), Int(0), Str(userName), Str(""), Str(""));
            return Tlv(Sequence, Int(3), Tlv(Sequence, Int(msgId), Int(65507), Tlv(OctetString, new byte[] { 0x04 }), Int(3)),
                Tlv(OctetString, usm), Tlv(Sequence, Tlv(OctetString, engineId), Str(contextName), Pdu(GetRequest, requestId, 0, oid, null)));
        }

        /// <summary>One element: its tag and its content.</summary>
        public struct Element
        {
            public byte Tag;
            public byte[] Content;
        }

        /// <summary>
        /// Splits data into the TLVs that lie side by side at one level, without descending into
        /// them. A length byte with the high bit set gives the count of big-endian length bytes
        /// that follow. Data shorter than a length claims makes the indexing or Array.Copy throw.
        /// </summary>
        public static List<Element> Children(byte[] data)
        {
            List<Element> list = new List<Element>();
            int pos = 0;
            while (pos < data.Length)
            {
                byte tag = data[pos++];
                int len = data[pos++];
                if ((len & 0x80) != 0)
                {
                    int n = len & 0x7F;
                    len = 0;
                    for (int i = 0; i < n; i++)
                    {
                        len = (len << 8) | data[pos++];
                    }
                }
                byte[] content = new byte[len];
                Array.Copy(data, pos, content, 0, len);
                pos += len;
                list.Add(new Element { Tag = tag, Content = content });
            }
            return list;
        }

        /// <summary>
        /// Sign-extends from the first byte's top bit, then shifts in each byte. Example: FF 7F
        /// gives -129, and empty content gives 0.
        /// </summary>
        public static long IntValue(byte[] content)
        {
            long v = (content.Length > 0 && (content[0] & 0x80) != 0) ? -1 : 0;
            foreach (byte b in content)
            {
                v = (v << 8) | b;
            }
            return v;
        }

        /// <summary>The PDU of a v1 or v3 message.</summary>
        public static Element PduOf(byte[] message)
        {
            // The outer SEQUENCE's children are version, community and PDU in v1. In v3 they are
            // version, header, security parameters and scoped PDU, and the PDU is the third child
            // of the scoped PDU.
            List<Element> parts = Children(Children(message)[0].Content);
            if (IntValue(parts[0].Content) == 3)
            {
                return Children(parts[3].Content)[2];
            }
            return parts[2];
        }

        /// <summary>The value of the first variable of a GetResponse to requestId; null when none or an error.</summary>
        public static Element? ResponseValue(byte[] message, int requestId)
        {
            try
            {
                Element pdu = PduOf(message);
                List<Element> fields = Children(pdu.Content);
                // The fields are request ID, error status, error index and binding list. A reply
                // to another request ID, a non-zero error status or a Report all give null.
                if (pdu.Tag != GetResponse || IntValue(fields[0].Content) != requestId || IntValue(fields[1].Content) != 0)
                {
                    return null;
                }
                // Takes the list's first binding, then that binding's second child, which is the
                // value after the OID.
                Element value = Children(Children(fields[3].Content)[0].Content)[1];
                // noSuchObject, noSuchInstance, endOfMibView
                return value.Tag >= 0x80 && value.Tag <= 0x82 ? (Element?)null : value;
            }
            catch (Exception)
            {
                // A malformed or truncated message thrown out of Children or PduOf ends here as
                // null.
                return null;
            }
        }

        public static byte[] EngineIdV3(byte[] message)
        {
            List<Element> parts = Children(Children(message)[0].Content);
            // The security parameters are the message's third child. Their OCTET STRING content is
            // itself the USM SEQUENCE, whose first child is the authoritative engine ID.
            return Children(Children(parts[2].Content)[0].Content)[0].Content;
        }

        /// <summary>A value as text: numbers in decimal, printable strings as they are, other octets in hex.</summary>
        public static string ValueText(Element? value)
        {
            if (value == null)
            {
                return "";
            }
            Element v = value.Value;
            switch (v.Tag)
            {
                case OctetString:
                    foreach (byte b in v.Content)
                    {
                        // A single byte outside printable ASCII makes the whole value hex, written
                        // as "00 11 AA".
                        if (b < 0x20 || b > 0x7E)
                        {
                            return BitConverter.ToString(v.Content).Replace('-', ' ');
                        }
                    }
                    return Encoding.ASCII.GetString(v.Content);
                case ObjectId:
                    return OidText(v.Content);
                // 0x40 is the SNMP IpAddress application tag, and its content bytes form the
                // address.
                case 0x40:
                    return new IPAddress(v.Content).ToString();
                case Null:
                    return "";
                default:
                    // Counters, gauges, time ticks, INTEGER and any other tag are all read as
                    // signed numbers by IntValue.
                    return IntValue(v.Content).ToString();
            }
        }
    }
}
