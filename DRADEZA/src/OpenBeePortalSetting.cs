/*
 * Holds the portal connection settings, with defaults for a new one: empty address, user and
 * password, the default HTTP port and the rest portal type, with IsHttps left false.
 */
namespace DRADEZA
{
    /// <summary>
    /// The portal connection saved in DMSV4\DMSV4.setting; DbPwd is stored encrypted.
    /// </summary>
    public class OpenBeePortalSetting
    {
        public string DbAdress { get; set; }
        public string DbUser { get; set; }
        public string DbPwd { get; set; }
        public int Port { get; set; }
        public bool IsHttps { get; set; }
        public string PortalType { get; set; }

        public OpenBeePortalSetting()
        {
            DbAdress = string.Empty;
            DbUser = string.Empty;
            DbPwd = string.Empty;
            Port = int.Parse(OBSConst.HttpDefaultPort);
            PortalType = "rest";
        }
    }
}
