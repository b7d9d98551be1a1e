using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.SearchDeviceSettingNS
{
    /// <summary>How SearchDeviceManager looks for devices: Protocol 1 is UPnP (SSDP), 2 is SNMP.</summary>
    public class SearchDeviceSetting : DataModelsBase
    {
        public int Protocol;
        public UpnpSetting UpnpSetting;
        public SnmpSetting SnmpSetting;
    }

    /// <summary>The SSDP search: its target (ST), the wait for answers in seconds, the multicast TTL, IPv6 link- or site-local.</summary>
    public class UpnpSetting
    {
        public bool IsSearchTargetDefault;
        public string SearchTarget;
        public int Timeout;
        public int Ttl;
        public bool IsIPv6;
        public bool IsSiteLocal;
    }

    /// <summary>
    /// The SNMP search: the agents' port (0 is 161), the retries and the wait for one answer in ms; SnmpVerison 1 is
    /// v1 (community), another value v3 (user, context). SearchType 1 asks the broadcast addresses, 2 pings an IPv4
    /// range, 3 one IPv6 address.
    /// </summary>
    public class SnmpSetting
    {
        public ushort Port;
        public int RetryCount;
        public int SessionTime;
        public int SnmpVerison;
        public Verison1Setting Verison1Setting;
        public Verison3Setting Verison3Setting;
        public int SearchType;
        public BroadcastSetting BroadcastSetting;
        public PingSetting PingSetting;
        public PingSettingIPv6 PingSettingIPv6;
    }

    public class Verison1Setting
    {
        public string Community;
    }

    public class Verison3Setting
    {
        public string UserName;
        public string ContextName;
    }

    /// <summary>The addresses a broadcast search asks, and how long (seconds) it waits for answers.</summary>
    public class BroadcastSetting
    {
        public int BroadCastTime;
        public string[] BroadcastList;
    }

    public class PingSetting
    {
        public string StartIPAddress;
        public string EndIPAddress;
    }

    public class PingSettingIPv6
    {
        public string IPAddress;
    }
}
