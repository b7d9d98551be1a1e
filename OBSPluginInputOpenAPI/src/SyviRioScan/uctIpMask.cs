namespace SyviRioScan.Controles
{
    /// <summary>
    /// The IP address box of the MFP settings: the four-part address entry of IpTextBoxControler
    /// (same members: IPAddress, byteIP, stringIP) under the name the settings screen uses.
    /// </summary>
    public class uctIpMask : IpTextBoxUserControl.IpTextBoxControler
    {
    }
}
