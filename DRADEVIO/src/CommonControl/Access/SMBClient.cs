/*
 * Connects to and disconnects from Windows network disk shares through the Win32 mpr.dll
 * functions, using the NETRESOURCE layout and resource flag enums declared here. ConnectDisk
 * normalises the share name, calls the one-argument DisConnectDisk (which runs NET USE * /delete
 * /y) and then adds the connection with WNetAddConnection2A, returning its code. The two-argument
 * DisConnectDisk applies the same normalisation and cancels a single named connection, throwing
 * SMBClientException for any code other than 0 or ERROR_NOT_CONNECTED.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Principal;
namespace DRADEVIO.CommonControl.Access
{
    public class SMBClient
    {
        #region fields and constructors

        /// <summary>
        /// Sequential layout keeps the fields in the order of the native NETRESOURCE, which matters
        /// because the struct is passed by reference to mpr.dll.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NETRESOURCE
        {
            public uint dwScope;
            public uint dwType;
            public uint dwDisplayType;
            public uint dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }
        #region Resource flags
        /// <summary>
        /// Only the first member has an explicit value, so the others take 2 and 3.
        /// </summary>
        [FlagsAttribute]
        public enum ResourceScope : uint
        {
            RESOURCE_CONNECTED = 1,
            RESOURCE_GLOBALNET,
            RESOURCE_REMEMBERED
        }
        [FlagsAttribute]
        public enum ResourceType : uint
        {
            RESOURCETYPE_ANY = 0,
            RESOURCETYPE_DISK = 1,
            RESOURCETYPE_PRINT = 2,
            RESOURCETYPE_UNKNOWN = 0xFFFFFFFF
        }
        [FlagsAttribute]
        public enum ResourceUsage : uint
        {
            RESOURCEUSAGE_CONNECTABLE = 0x00000001,
            RESOURCEUSAGE_CONTAINER = 0x00000002
        }
        /// <summary>
        /// No values are given, so the members are 0 to 3 in order.
        /// </summary>
        [FlagsAttribute]
        public enum ResourceDisplayType : uint
        {
            RESOURCEDISPLAYTYPE_GENERIC,
            RESOURCEDISPLAYTYPE_DOMAIN,
            RESOURCEDISPLAYTYPE_SERVER,
            RESOURCEDISPLAYTYPE_SHARE
        }
        /// <summary>
        /// Returns the Win32 result code directly, with 0 meaning success. SetLastError is false,
        /// so the return value is the only place the error code is reported.
        /// </summary>
        [DllImport("mpr.dll", SetLastError = false)]
        public static extern uint WNetAddConnection2A([In] ref NETRESOURCE lpNetResource,
             [In] string lpPassword,
             [In] string lpUsername,
             [In] int dwFlags);
        #endregion
        #endregion

        //Connect With Disk
        /// <summary>
        /// Connect With Disk
        /// </summary>
        /// <param name="remoteName">string type variable representing the directory path,For example \\10.0.0.1\d</param>
        /// <param name="user">string type variable representing the username</param>
        /// <param name="pass">string type variable representing the password</param>
        /// <returns>Connect result:0 successful;-1 fails;non-zero mean fails,see the system error code for details</returns>
        public int ConnectDisk(string remoteName, string user, string pass)
        {
            // Any exception, including a null remoteName or one shorter than two characters (where
            // Substring throws), is turned into -1 below.
            int result;
            try
            {
                if (remoteName.Substring(0, 2) != @"\\")
                {
                    remoteName = @"\\" + remoteName;
                }
                if (remoteName.Substring(remoteName.Length - 1) == @"\")
                {
                    remoteName = remoteName.Remove(remoteName.Length - 1);

                }

                remoteName = remoteName.Replace('/', '\\');

                // Runs the one-argument overload first, which deletes the existing network
                // connections before the new one is added.
                DisConnectDisk(remoteName);

                NETRESOURCE netRes = new NETRESOURCE();
                netRes.dwType = (uint)ResourceType.RESOURCETYPE_DISK;
                netRes.lpRemoteName = remoteName;
                // An empty local name makes a connection without mapping a drive letter.
                netRes.lpLocalName = "";
                netRes.lpProvider = null;
                // The native signature takes the password before the user name. Flags 0 requests
                // no extra connection options.
                result = (int)WNetAddConnection2A(ref netRes, pass, user, 0);
            }
            catch
            {
                result =-1;
            }
            return result;

        }

        //Disconnect With Disk
        /// <summary>
        /// Disconnect With Disk
        /// </summary>
        /// <param name="remoteName">string type variable representing the directory path,For example \\10.0.0.1\d</param>
        /// <returns>Bool type value indicating success or failure</returns>
        public bool DisConnectDisk(string remoteName)
        {

            bool result = false;
            try
            {
                if (remoteName.Substring(0, 2) != @"\\")
                {
                    remoteName = @"\\" + remoteName;
                }
                if (remoteName.Substring(remoteName.Length - 1) == @"\")
                {
                    remoteName = remoteName.Remove(remoteName.Length - 1);

                }

                remoteName = remoteName.Replace('/', '\\');

                // Runs NET USE * /delete /y through the command interpreter named by ComSpec. The
                // command names no share, so every network connection is removed without
                // prompting.
                ProcessStartInfo processInfo = new ProcessStartInfo();
                processInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                processInfo.RedirectStandardInput = false;
                processInfo.RedirectStandardOutput = true;
                processInfo.UseShellExecute = false;
                processInfo.CreateNoWindow = true;
                string delCommand = "/C NET USE * /delete /y";
                processInfo.Arguments = delCommand;
                Process proc = System.Diagnostics.Process.Start(processInfo);
                // Waiting here makes sure the deletion has finished before ConnectDisk adds its
                // connection.
                proc.WaitForExit();

                result = true;
            }
            catch (Exception exceptionDescription)
            {
                result = false;
                // Rethrowing means the method either returns true or throws.
                throw exceptionDescription;
            }

            return result;
        }

        /// <summary>
        /// Code of WNetCancelConnection2A when nothing is connected under the name.
        /// </summary>
        public const int ERROR_NOT_CONNECTED = 2250;

        [DllImport("mpr.dll", SetLastError = false)]
        public static extern int WNetCancelConnection2A(string lpName, int dwFlags, bool fForce);

        /// <summary>
        /// Drops the connection to this share only, normalised as ConnectDisk does.
        /// </summary>
        /// <param name="force">true drops it even while files are open on it</param>
        /// <returns>0, or ERROR_NOT_CONNECTED; any other code throws SMBClientException</returns>
        public int DisConnectDisk(string remoteName, bool force)
        {
            // Unlike ConnectDisk, a null name or one shorter than two characters throws out to the
            // caller.
            if (remoteName.Substring(0, 2) != @"\\")
            {
                remoteName = @"\\" + remoteName;
            }
            if (remoteName.EndsWith(@"\"))
            {
                remoteName = remoteName.Remove(remoteName.Length - 1);
            }
            // force is passed as fForce. Slashes are converted to backslashes in the name that is
            // sent.
            int result = WNetCancelConnection2A(remoteName.Replace('/', '\\'), 0, force);
            // ERROR_NOT_CONNECTED is accepted, so disconnecting a share that is not connected
            // still returns normally.
            if (result != 0 && result != ERROR_NOT_CONNECTED)
            {
                throw new SMBClientException(result);
            }
            return result;
        }
    }
}
