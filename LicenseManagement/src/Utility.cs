/*
 * Derives a machine-bound install ID through WMI from the first CPU's processor ID, the first
 * baseboard's product and the MAC of the first IP-enabled adapter. Their concatenation is hashed
 * with SHA-1 into 40 uppercase hex characters.
 */
using System.Text;
using System.Security.Cryptography;
using System.Management;

namespace LicenseManagement
{
    public class Utility
    {
        /// <summary>
        /// インストールIDを生成するメソッド
        /// </summary>
        /// <returns>生成結果インストールID</returns>
        public static string GenerateInstallID()
        {
            string cpu = string.Empty;
            string board = string.Empty;
            string mac = string.Empty;

            StringBuilder tmpInstallID = new StringBuilder();
            try
            {
                //CPUシェル番号
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Only the instance whose DeviceID is CPU0 is used; if there is none, cpu
                    // stays empty.
                    if ((string)mo["DeviceID"] == "CPU0")
                    {
                        cpu = (string)mo["ProcessorId"];
                        break;
                    }
                }
                //マザーボード型号
                ManagementClass mcb = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection mocb = mcb.GetInstances();
                foreach (ManagementObject mb in mocb)
                {
                    board = (string)mb["Product"];
                    break;
                }
                //MACアドレス
                ManagementClass mcm = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moci = mcm.GetInstances();
                foreach (ManagementObject mm in moci)
                {
                    // Adapters without an IP address list are skipped.
                    if ((string[])mm["IPAddress"] != null)
                    {
                        mac = (string)mm["MACAddress"];
                        break;
                    }
                }

                //InstallIDの生成
                byte[] speedByte = Encoding.UTF8.GetBytes(cpu + board + mac);
                // A null piece concatenates as empty text, so missing hardware values still yield
                // a hash of the rest.
                SHA1 sha1 = new SHA1CryptoServiceProvider();
                byte[] speedHash = sha1.ComputeHash(speedByte);
                foreach (byte t in speedHash)
                {
                    // X2 keeps two digits per byte, so 0x0A becomes 0A and the 20 hash bytes give
                    // 40 characters.
                    tmpInstallID.Append(t.ToString("X2"));
                }
            }
            catch { }
            // Any exception is swallowed. Since hex is appended last, callers then get an empty
            // string.
            return tmpInstallID.ToString();
        }
    }
}
