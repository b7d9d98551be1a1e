using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace OPI
{
    public static class Utils
    {
        /// <summary>
        /// The install root stored under HKLM\SOFTWARE\{key}, value InstallDir; empty when not
        /// registered.
        /// </summary>
        public static string GetRootFolderFromRegKey(string key)
        {
            using (var regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + key))
            {
                var value = regKey == null ? null : regKey.GetValue("InstallDir") as string;
                return value == null ? string.Empty : value.TrimEnd('\\', '/');
            }
        }

        /// <summary>
        /// The names of the machine's network cards.
        /// </summary>
        public static List<string> GetInterfacesReseaux()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Select(card => card.Name).ToList();
        }

        /// <summary>
        /// True when the named network card is up.
        /// </summary>
        public static bool TestCardConnection(string cardName)
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(card => card.Name == cardName && card.OperationalStatus == OperationalStatus.Up);
        }

        /// <summary>
        /// Keeps letters, digits, spaces, '-' and '_'.
        /// </summary>
        public static string DeleteSpecialCaracters(string text)
        {
            return Regex.Replace(text ?? string.Empty, @"[^\w\s\-]", string.Empty);
        }
    }
}
