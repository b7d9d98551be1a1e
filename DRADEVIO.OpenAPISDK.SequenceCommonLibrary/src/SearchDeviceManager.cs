/*
 * Runs one device search on a background thread and reports each result through EventSearchDevice,
 * raised on that thread. Run picks UPnP or one of three SNMP ways from the setting. Every way
 * passes each address and the MAC found for it to Found, which drops answers without a MAC and
 * addresses already reported. After the way returns, throws or sees m_Cancel, Run raises the
 * EndFlg event. m_Cancel is only checked between steps, so a cancel takes effect at the next check
 * rather than in the middle of a blocking call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary
{
    public delegate void SearchDeviceEventHandler(object sender, SearchDeviceEventArgs e);

    /// <summary>A device found: its address and its MAC address (twelve hex digits).</summary>
    public class SearchDeviceInfo
    {
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>One device found, or (EndFlg true) the end of the search.</summary>
    public class SearchDeviceEventArgs : EventArgs
    {
        public bool EndFlg;
        public SearchDeviceInfo SearchDeviceInfo;
    }

    /// <summary>
    /// Looks for devices in the background, by UPnP (SSDP M-SEARCH, then the device description's UDN gives the
    /// MAC address) or by SNMP (the agent's ifPhysAddress.1), and raises EventSearchDevice for each device found,
    /// once per address, and once with EndFlg when the search ends or is cancelled.
    /// </summary>
    public class SearchDeviceManager
    {
        /// <summary>
        /// ifPhysAddress of interface index 1 in the MIB-II interface table. Mac accepts it only as
        /// a six-byte OCTET STRING.
        /// </summary>
        private const string IfPhysAddress = "1.3.6.1.2.1.2.2.1.6.1";
        /// <summary>
        /// Volatile, so the search thread sees a cancel that another thread sets.
        /// </summary>
        private volatile bool m_Cancel;
        /// <summary>
        /// Addresses already reported in the current search. Access is under a lock because every
        /// search thread that this instance starts uses the same list.
        /// </summary>
        private readonly List<string> m_Found = new List<string>();
        /// <summary>
        /// Seeded from the low 16 bits of the tick count and incremented atomically for each
        /// request. A reply carrying an older ID then fails the check in ResponseValue.
        /// </summary>
        private int m_RequestId = Environment.TickCount & 0xFFFF;

        public event SearchDeviceEventHandler EventSearchDevice;

        /// <summary>
        /// Returns at once. The flag and the list are reset here, so they are shared with any
        /// earlier search that is still running.
        /// </summary>
        public void SearchDevice(SearchDeviceSetting setting)
        {
            m_Cancel = false;
            m_Found.Clear();
            new Thread(() => Run(setting)) { IsBackground = true, Name = "SearchDevice" }.Start();
        }

        public void SearchCancel()
        {
            // Only sets the flag; the EndFlg event still comes from the search thread once it
            // notices.
            m_Cancel = true;
        }

        private void Run(SearchDeviceSetting setting)
        {
            try
            {
                // Protocol 1 means UPnP, and every other value means SNMP. For SNMP, SearchType 1
                // asks the broadcast addresses, 3 asks one IPv6 address, and any other value scans
                // an IPv4 range.
                if (setting.Protocol == 1)
                {
                    SearchUpnp(setting.UpnpSetting);
                }
                else if (setting.SnmpSetting.SearchType == 1)
                {
                    SearchBroadcast(setting.SnmpSetting);
                }
                else if (setting.SnmpSetting.SearchType == 3)
                {
                    SearchAddress(setting.SnmpSetting, IPAddress.Parse(setting.SnmpSetting.PingSettingIPv6.IPAddress));
                }
                else
                {
                    uint start = ToUInt(IPAddress.Parse(setting.SnmpSetting.PingSetting.StartIPAddress));
                    uint end = ToUInt(IPAddress.Parse(setting.SnmpSetting.PingSetting.EndIPAddress));
                    for (long a = start; a <= end && !m_Cancel; a++)
                    {
                        SearchAddress(setting.SnmpSetting, new IPAddress(new[] { (byte)(a >> 24), (byte)(a >> 16), (byte)(a >> 8), (byte)a }));
                    }
                }
            }
            catch (Exception)
            {
                // A search that cannot go on ends like a finished one.
            }
            // Reached after every way and after any exception, so each Run raises exactly one end
            // event.
            Raise(new SearchDeviceEventArgs { EndFlg = true });
        }

        private void Found(IPAddress address, string mac)
        {
            lock (m_Found)
            {
                // An answer without a MAC is not recorded, so the same address can still be
                // reported by a later answer.
                if (mac == null || m_Found.Contains(address.ToString()))
                {
                    return;
                }
                m_Found.Add(address.ToString());
            }
            Raise(new SearchDeviceEventArgs { SearchDeviceInfo = new SearchDeviceInfo { IPAddress = address.ToString(), MacAddress = mac } });
        }

        private void Raise(SearchDeviceEventArgs e)
        {
            // Copied to a local variable so an unsubscribe between the check and the call cannot
            // make it null.
            SearchDeviceEventHandler handler = EventSearchDevice;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private static uint ToUInt(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        // ---- UPnP ----

        private void SearchUpnp(UpnpSetting setting)
        {
            IPAddress group = !setting.IsIPv6 ? IPAddress.Parse("239.255.255.250") : IPAddress.Parse(setting.IsSiteLocal ? "FF05::C" : "FF02::C");
            // The listening time in seconds, 3 by default. The MX header, the longest delay a
            // device may add before answering, is capped at 5. Example: a Timeout of 10 listens
            // for 10 s and sends MX 5.
            int wait = setting.Timeout > 0 ? setting.Timeout : 3;
            string target = setting.IsSearchTargetDefault || string.IsNullOrEmpty(setting.SearchTarget) ? "upnp:rootdevice" : setting.SearchTarget;
            // The HOST header needs an IPv6 literal in brackets.
            string host = setting.IsIPv6 ? "[" + group + "]:1900" : group + ":1900";
            byte[] request = Encoding.ASCII.GetBytes("M-SEARCH * HTTP/1.1\r\nHOST: " + host + "\r\nMAN: \"ssdp:discover\"\r\nMX: "
                + Math.Min(wait, 5) + "\r\nST: " + target + "\r\n\r\n");
            using (UdpClient udp = new UdpClient(group.AddressFamily))
            {
                // A TTL of zero or less leaves the socket's default multicast TTL.
                if (setting.Ttl > 0)
                {
                    udp.Client.SetSocketOption(setting.IsIPv6 ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, setting.Ttl);
                }
                udp.Send(request, request.Length, new IPEndPoint(group, 1900));
                DateTime deadline = DateTime.Now.AddSeconds(wait);
                while (!m_Cancel && DateTime.Now < deadline)
                {
                    // Polls for 0.2 s at a time, so cancel and the deadline are checked at least
                    // that often while no answer arrives.
                    if (!udp.Client.Poll(200000, SelectMode.SelectRead))
                    {
                        continue;
                    }
                    IPEndPoint from = null;
                    // Each datagram is one SSDP answer whose header lines are scanned for
                    // LOCATION. The address that gets reported is the sender's, not the host in
                    // the URL.
                    string answer = Encoding.ASCII.GetString(udp.Receive(ref from));
                    foreach (string line in answer.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (line.StartsWith("LOCATION:", StringComparison.OrdinalIgnoreCase))
                        {
                            // DescriptionMac makes a blocking HTTP call for each LOCATION,
                            // including repeated answers, before the next datagram is read.
                            Found(from.Address, DescriptionMac(new Uri(line.Substring(9).Trim())));
                        }
                    }
                }
            }
        }

        /// <summary>The MAC address in the UDN of the description at location; null when there is none.</summary>
        private static string DescriptionMac(Uri location)
        {
            DeviceDescriptionManager manager = new DeviceDescriptionManager();
            DeviceDescription description = new DeviceDescription();
            // Only the host and port of the LOCATION URL are used; GetDeviceDescription always
            // asks for /DeviceDescription with its 5000 ms default timeout.
            DeviceDescriptionSetting setting = new DeviceDescriptionSetting { IPAddress = location.Host, Port = location.Port };
            if (manager.GetDeviceDescription(setting, ref description).ResultStatusInfo != "1" || description.device == null)
            {
                return null;
            }
            return manager.UdnToMacAddress(description.device.UDN);
        }

        // ---- SNMP ----

        private int Timeout(SnmpSetting setting)
        {
            // In milliseconds, 1000 by default. It limits both the ping and each wait for an SNMP
            // reply.
            return setting.SessionTime > 0 ? setting.SessionTime : 1000;
        }

        private byte[] Request(SnmpSetting setting, int id, byte[] engineId)
        {
            if (setting.SnmpVerison == 1)
            {
                return Ber.GetRequestV1(setting.Verison1Setting.Community, id, IfPhysAddress);
            }
            // Without an engine ID, v3 sends the discovery message with an empty engine ID, user
            // and context. Once the ID is known, it sends the configured user and context. The
            // message ID and the request ID are the same number.
            return engineId == null
                ? Ber.MessageV3(id, new byte[0], "", "", id, IfPhysAddress)
                : Ber.MessageV3(id, engineId, setting.Verison3Setting.UserName, setting.Verison3Setting.ContextName, id, IfPhysAddress);
        }

        /// <summary>Pings one address; when it answers, asks its SNMP agent for the MAC address.</summary>
        private void SearchAddress(SnmpSetting setting, IPAddress address)
        {
            using (Ping ping = new Ping())
            {
                // An address that does not answer the ping is skipped without any SNMP request.
                if (ping.Send(address, Timeout(setting)).Status != IPStatus.Success)
                {
                    return;
                }
            }
            Found(address, Query(setting, address));
        }

        /// <summary>A get of ifPhysAddress.1 from one agent (v3: after discovering its engine ID), with retries.</summary>
        private string Query(SnmpSetting setting, IPAddress address)
        {
            IPEndPoint agent = new IPEndPoint(address, setting.Port > 0 ? setting.Port : 161);
            using (UdpClient udp = new UdpClient(address.AddressFamily))
            {
                // Makes Receive throw a SocketException after the timeout; the catch below then
                // moves on to the next attempt.
                udp.Client.ReceiveTimeout = Timeout(setting);
                byte[] engineId = null;
                // Makes RetryCount + 1 attempts, or one attempt when the count is negative.
                for (int attempt = 0; attempt <= Math.Max(setting.RetryCount, 0) && !m_Cancel; attempt++)
                {
                    int id = Interlocked.Increment(ref m_RequestId);
                    byte[] request = Request(setting, id, engineId);
                    udp.Send(request, request.Length, agent);
                    byte[] reply;
                    try
                    {
                        IPEndPoint from = null;
                        reply = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    if (setting.SnmpVerison != 1 && engineId == null)
                    {
                        engineId = Ber.EngineIdV3(reply);
                        // The first v3 reply is the Report carrying the engine ID, and the
                        // decrement keeps that discovery from using up an attempt. Example: with
                        // RetryCount 0, attempt 0 gets the engine ID, drops to -1, and the loop
                        // runs attempt 0 again as the real get.
                        attempt--;
                        continue;
                    }
                    // The first reply that is read settles the result; a wrong ID, an error status
                    // or a non-MAC value gives null without another attempt.
                    return Mac(Ber.ResponseValue(reply, id));
                }
            }
            return null;
        }

        /// <summary>Asks every broadcast address and takes each agent that answers within BroadCastTime seconds.</summary>
        private void SearchBroadcast(SnmpSetting setting)
        {
            int port = setting.Port > 0 ? setting.Port : 161;
            // The broadcast search uses IPv4 only.
            using (UdpClient udp = new UdpClient(AddressFamily.InterNetwork))
            {
                udp.EnableBroadcast = true;
                // Each attempt listens for BroadCastTime seconds, 3 by default.
                int wait = setting.BroadcastSetting.BroadCastTime > 0 ? setting.BroadcastSetting.BroadCastTime : 3;
                for (int attempt = 0; attempt <= Math.Max(setting.RetryCount, 0) && !m_Cancel; attempt++)
                {
                    int id = Interlocked.Increment(ref m_RequestId);
                    // Every broadcast address in one round gets the same request and ID. For v3
                    // this is the discovery message.
                    byte[] request = Request(setting, id, null);
                    foreach (string address in setting.BroadcastSetting.BroadcastList)
                    {
                        udp.Send(request, request.Length, new IPEndPoint(IPAddress.Parse(address), port));
                    }
                    DateTime deadline = DateTime.Now.AddSeconds(wait);
                    while (!m_Cancel && DateTime.Now < deadline)
                    {
                        if (!udp.Client.Poll(200000, SelectMode.SelectRead))
                        {
                            continue;
                        }
                        IPEndPoint from = null;
                        byte[] reply = udp.Receive(ref from);
                        // A v3 agent answers the discovery with a report; its MAC address is asked for directly.
                        Found(from.Address, setting.SnmpVerison == 1 ? Mac(Ber.ResponseValue(reply, id)) : Query(setting, from.Address));
                    }
                }
            }
        }

        private static string Mac(Ber.Element? value)
        {
            // Null, another tag, or a length other than six gives no MAC.
            if (value == null || value.Value.Tag != Ber.OctetString || value.Value.Content.Length != 6)
            {
                return null;
            }
            // Uppercase hex with no separators; example: bytes 00 11 22 AA BB CC give
            // "001122AABBCC".
            return BitConverter.ToString(value.Value.Content).Replace("-", "");
        }
    }
}
