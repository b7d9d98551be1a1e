using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DRADEZA
{
    public static partial class Utility
    {
        /// <summary>
        /// The address of this PC that the printers call back: the IPv4 address of the network card chosen
        /// in the preferences (NAMECARTE_IP); empty when that card is not on this machine.
        /// </summary>
        public static string IpAddress
        {
            get
            {
                string card = OPI.PreferencesManager.GetValueOfAttribute(OBSConst.PREF_NAMECARTE_IP);
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.Name != card)
                    {
                        continue;
                    }
                    foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return address.Address.ToString();
                        }
                    }
                }
                return string.Empty;
            }
        }

        public static IPHostEntry DnsResolveName(string hostName)
        {
            return Dns.GetHostEntry(hostName);
        }
    }
}
