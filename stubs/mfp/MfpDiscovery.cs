// Part of the MFP stand-in (see MfpDevice): what makes the device findable. Its SNMP agent answers get
// requests (v1 with the community, v3 without authentication for the configured user) for sysName and the
// MAC address (ifPhysAddress.1); its SSDP responder answers UPnP M-SEARCH with the description's location.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;

namespace MfpStub
{
    public class MfpDiscovery : IDisposable
    {
        private const string SysName = "1.3.6.1.2.1.1.5.0";
        private const string IfPhysAddress = "1.3.6.1.2.1.2.2.1.6.1";
        private const string UnknownEngineIDs = "1.3.6.1.6.3.15.1.1.4.0";
        private const string UnknownUserNames = "1.3.6.1.6.3.15.1.1.3.0";
        private readonly byte[] m_EngineId = Encoding.ASCII.GetBytes("MFPSTUB-ENGINE");
        private readonly List<UdpClient> m_Sockets = new List<UdpClient>();
        private readonly string m_Address;
        private readonly string m_Community;
        private readonly string m_V3User;
        private readonly string m_DeviceID;
        private readonly byte[] m_Mac;
        private readonly string m_Location;
        private readonly string m_Uuid;

        /// <param name="address">the device's own address (127.0.0.1): answers leave from it and the location names it</param>
        public MfpDiscovery(string address, int devicePort, string community, string v3User, string deviceId, string macAddress)
        {
            m_Address = address;
            m_Community = community;
            m_V3User = v3User;
            m_DeviceID = deviceId;
            m_Mac = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                m_Mac[i] = Convert.ToByte(macAddress.Substring(i * 2, 2), 16);
            }
            m_Location = "http://" + address + ":" + devicePort + "/DeviceDescription";
            m_Uuid = "uuid:00000000-0000-0000-0000-" + macAddress;
        }

        /// <summary>Starts the SNMP agent on snmpPort (any address, so broadcasts reach it too).</summary>
        public void StartSnmp(int snmpPort)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, snmpPort));
            Loop(udp, (data, from) =>
            {
                byte[] reply = AnswerSnmp(data);
                if (reply != null)
                {
                    udp.Send(reply, reply.Length, from);
                }
            });
        }

        /// <summary>Starts the SSDP responder on the UPnP multicast group (port 1900).</summary>
        public void StartSsdp()
        {
            UdpClient udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 1900));
            udp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"));
            Loop(udp, (data, from) =>
            {
                string request = Encoding.ASCII.GetString(data);
                string st = Header(request, "ST");
                if (!request.StartsWith("M-SEARCH") || (st != "ssdp:all" && st != "upnp:rootdevice" && st != m_Uuid))
                {
                    return;
                }
                // An ssdp:all search gets one answer whose ST and USN repeat ssdp:all, and a UUID
                // search gets a USN of the UUID followed by "::" and the UUID again. A UPnP device
                // instead answers ssdp:all once for each of its device and service types, with
                // that type as ST, and uses the bare UUID as USN for a UUID search. It also waits
                // a random delay of up to the MX seconds; here the answer leaves at once.
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\nLOCATION: " + m_Location
                    + "\r\nSERVER: MfpStub UPnP/1.0\r\nST: " + st + "\r\nUSN: " + m_Uuid + "::" + st + "\r\n\r\n");
                using (UdpClient reply = new UdpClient(new IPEndPoint(IPAddress.Parse(m_Address), 0)))
                {
                    reply.Send(answer, answer.Length, from);
                }
            });
        }

        private static string Header(string message, string name)
        {
            foreach (string line in message.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(name.Length + 1).Trim();
                }
            }
            return null;
        }

        private void Loop(UdpClient udp, Action<byte[], IPEndPoint> answer)
        {
            lock (m_Sockets)
            {
                m_Sockets.Add(udp);
            }
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        IPEndPoint from = null;
                        byte[] data = udp.Receive(ref from);
                        answer(data, from);
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (SocketException)
                    {
                        if (udp.Client == null)
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // A message the agent cannot read gets no answer.
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private byte[] Value(string oid)
        {
            return oid == SysName ? Ber.Str(m_DeviceID) : oid == IfPhysAddress ? Ber.Tlv(Ber.OctetString, m_Mac) : null;
        }

        /// <summary>The answer to one SNMP message, or null when the community or message is not accepted.</summary>
        private byte[] AnswerSnmp(byte[] data)
        {
            List<Ber.Element> parts = Ber.Children(Ber.Children(data)[0].Content);
            long version = Ber.IntValue(parts[0].Content);
            Ber.Element pdu = Ber.PduOf(data);
            List<Ber.Element> fields = Ber.Children(pdu.Content);
            int requestId = (int)Ber.IntValue(fields[0].Content);
            // Only the first variable binding is read and answered, whereas an SNMP agent answers
            // every binding of a get request.
            string oid = Ber.OidText(Ber.Children(Ber.Children(fields[3].Content)[0].Content)[0].Content);
            byte[] value = Value(oid);
            if (pdu.Tag != Ber.GetRequest)
            {
                return null;
            }
            if (version == 0)
            {
                if (Encoding.ASCII.GetString(parts[1].Content) != m_Community)
                {
                    return null;
                }
                // v1 answers an unknown object with noSuchName (2).
                return Ber.Tlv(Ber.Sequence, Ber.Int(0), Ber.Str(m_Community), Ber.Pdu(Ber.GetResponse, requestId, value == null ? 2 : 0, oid, value));
            }
            long msgId = Ber.IntValue(Ber.Children(parts[1].Content)[0].Content);
            List<Ber.Element> usm = Ber.Children(Ber.Children(parts[2].Content)[0].Content);
            string user = Encoding.ASCII.GetString(usm[3].Content);
            string context = Encoding.ASCII.GetString(Ber.Children(parts[3].Content)[1].Content);
            byte[] answer;
            if (usm[0].Content.Length == 0)
            {
                answer = Ber.Pdu(Ber.Report, requestId, 0, UnknownEngineIDs, Ber.Tlv(0x41, new byte[] { 1 }));
            }
            else if (user != m_V3User)
            {
                answer = Ber.Pdu(Ber.Report, requestId, 0, UnknownUserNames, Ber.Tlv(0x41, new byte[] { 1 }));
            }
            else
            {
                answer = Ber.Pdu(Ber.GetResponse, requestId, 0, oid, value ?? Ber.Tlv(0x80));
            }
            byte[] security = Ber.Tlv(Ber.Sequence, Ber.Tlv(Ber.OctetString, m_EngineId), Ber.Int(1), Ber.Int(Environment.TickCount / 1000 & 0x7FFFFFFF),
                Ber.Str(user), Ber.Str(""), Ber.Str(""));
            // The reply always carries message flags 0 (no authentication, no privacy), and the
            // request's flags and authentication parameters go unchecked. An SNMPv3 agent verifies
            // a request's authentication and answers at the same security level.
            return Ber.Tlv(Ber.Sequence, Ber.Int(3), Ber.Tlv(Ber.Sequence, Ber.Int(msgId), Ber.Int(65507), Ber.Tlv(Ber.OctetString, new byte[] { 0 }), Ber.Int(3)),
                Ber.Tlv(Ber.OctetString, security), Ber.Tlv(Ber.Sequence, Ber.Tlv(Ber.OctetString, m_EngineId), Ber.Str(context), answer));
        }

        public void Dispose()
        {
            lock (m_Sockets)
            {
                foreach (UdpClient udp in m_Sockets)
                {
                    udp.Close();
                }
                m_Sockets.Clear();
            }
        }
    }
}
