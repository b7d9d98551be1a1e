// Stand-in for SNMPDll, the SNMP client library the setting program (030) reads device names with: it
// sends real SNMP get requests over UDP (v1 with a community; v3 without authentication, after the
// engine discovery that v3 requires) and returns the value as text. The messages are encoded by the
// SDK's own SNMP code (SequenceCommonLibrary's Ber, which the device search uses). Only called members.
using System;
using System.Net;
using System.Net.Sockets;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary;

namespace SNMPDll
{
    /// <summary>One object identifier to read, e.g. "1.3.6.1.2.1.1.5.0" (sysName).</summary>
    public class SNMPObject
    {
        public SNMPObject(string oid)
        {
            Oid = oid;
        }

        public string Oid { get; private set; }
    }

    /// <summary>The agent (device) at one address, read with the given community.</summary>
    public class SNMPAgent
    {
        private readonly string m_Address;
        private readonly string m_ReadCommunity;
        private static int s_RequestId = Environment.TickCount & 0xFFFF;

        public SNMPAgent(string address, string readCommunity, string writeCommunity)
        {
            m_Address = address;
            m_ReadCommunity = readCommunity;
        }

        /// <summary>SNMP v1 get; "" when the agent does not answer or has no such object.</summary>
        public string getValueV1(SNMPObject obj, int port)
        {
            int id = ++s_RequestId;
            byte[] reply = Exchange(Ber.GetRequestV1(m_ReadCommunity, id, obj.Oid), port);
            return reply == null ? "" : Ber.ValueText(Ber.ResponseValue(reply, id));
        }

        /// <summary>SNMP v3 get as userName without authentication or privacy, in the given context.</summary>
        public string getValueV3(SNMPObject obj, int port, string userName, string contextName)
        {
            int id = ++s_RequestId;
            // Discovery: an empty engine ID makes the agent report its own one.
            byte[] report = Exchange(Ber.MessageV3(id, new byte[0], "", "", id, obj.Oid), port);
            if (report == null)
            {
                return "";
            }
            byte[] engineId = Ber.EngineIdV3(report);
            id = ++s_RequestId;
            byte[] reply = Exchange(Ber.MessageV3(id, engineId, userName, contextName ?? "", id, obj.Oid), port);
            return reply == null ? "" : Ber.ValueText(Ber.ResponseValue(reply, id));
        }

        private byte[] Exchange(byte[] request, int port)
        {
            using (UdpClient udp = new UdpClient(AddressFamily(m_Address)))
            {
                udp.Client.ReceiveTimeout = 2000;
                udp.Send(request, request.Length, m_Address, port > 0 ? port : 161);
                try
                {
                    IPEndPoint from = null;
                    return udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    return null;
                }
            }
        }

        private static AddressFamily AddressFamily(string address)
        {
            IPAddress ip;
            return IPAddress.TryParse(address, out ip) ? ip.AddressFamily : System.Net.Sockets.AddressFamily.InterNetwork;
        }
    }
}
