/*
 * Reads the local machine's IPv4 address and subnet mask through WMI, derives the network,
 * broadcast and first and last host addresses from byte arrays of an IPv4 address and mask, and
 * asks an MFP device for its device ID. The address helpers expect four-byte arrays and build each
 * result as a dotted string that is parsed back into an IPAddress. The start and end helpers are
 * built on the network and broadcast helpers and share a private byte-to-int conversion.
 * GetMfpMacAddress fills in the MFPInfo it is given and returns that same object. Along the way it
 * writes port, SSL and password settings into the shared InternalDataControlSingleton instance.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace SortManagerSetting.Utility
{
    class IPAddressUtils
    {
        /// <summary>
        /// 動作PCのIPアドレスを取得する
        /// </summary>
        /// <returns>動作PCのIPアドレス</returns>
        public static string GetMyMachineIPAddress()
        {
            string ipAddress = "";
            // Only adapters with IP enabled are listed. The loop takes the first adapter whose
            // first IPAddress entry contains no ':', so an adapter whose first entry is IPv6 is
            // skipped. The empty string comes back when no adapter qualifies.
            System.Management.ManagementObjectSearcher searcher
                = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled=TRUE");

            foreach (System.Management.ManagementObject _o in searcher.Get())
            {
                if (!((string[])_o.Properties["IPAddress"].Value)[0].Contains(":"))
                {
                    ipAddress = ((string[])_o.Properties["IPAddress"].Value)[0];
                    break;
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// 動作PCのサブネットマスクアドレスを取得する
        /// </summary>
        /// <returns>動作PCのサブネットマスクアドレス</returns>
        public static string GetMyMachineSubnetMask()
        {
            string subnetMask = "";
            System.Management.ManagementObjectSearcher searcher
                = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled=TRUE");

            foreach (System.Management.ManagementObject _o in searcher.Get())
            {
                if (!((string[])_o.Properties["IPAddress"].Value)[0].Contains(":"))
                {
                    // Adapters are chosen by the same rule as in GetMyMachineIPAddress, and this
                    // returns that adapter's first IPSubnet entry, so the two results pair up as
                    // long as the adapters are listed in the same order.
                    subnetMask = ((string[])_o.Properties["IPSubnet"].Value)[0];
                    break;
                }
            }
            return subnetMask;
        }

        /// <summary>
        /// ネットワークアドレスを取得
        /// </summary>
        /// <param name="byteIPAddress">IPアドレス</param>
        /// <param name="byteNetMask">ネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        public static IPAddress MakeNetworkAddress(byte[] byteIPAddress, byte[] byteNetMask)
        {
            List<int> list = new List<int>();

            int index = 0;
            foreach (byte ipAddr in byteIPAddress)
            {
                list.Add((int)ipAddr & byteNetMask[index]);
                index++;
            }

            int[] intIPAddress = list.ToArray();
            // Only indices 0 to 3 are read, so a four-byte IPv4 address is expected.
            string stAddress = intIPAddress[0].ToString() + "." + intIPAddress[1].ToString() + "." + intIPAddress[2].ToString() + "." + intIPAddress[3].ToString();
            return IPAddress.Parse(stAddress);
        }

        /// <summary>
        /// ローカルブロードキャストアドレスを取得
        /// （ネットワーク終値アドレス + 1）を意味する
        /// </summary>
        /// <param name="byteIPAddress">IPアドレス</param>
        /// <param name="byteNetMask">ネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        public static IPAddress MakeLocalBroadCastAddress(byte[] byteIPAddress, byte[] byteNetMask)
        {
            string stBroadCastAddress = "";

            for (int i = 0; i < byteIPAddress.Length; i++)
            {
                stBroadCastAddress += "." + ((byte)((byteIPAddress[i] & byteNetMask[i]) | (byte)(~byteNetMask[i]))).ToString();
            }

            // Drops the leading '.' that the loop writes before the first octet.
            stBroadCastAddress = stBroadCastAddress.Substring(1);

            return IPAddress.Parse(stBroadCastAddress);
        }

        /// <summary>
        /// ネットワーク終値アドレスを取得
        /// </summary>
        /// <param name="byteIPAddress">IPアドレス</param>
        /// <param name="byteNetMask">ネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        public static IPAddress MakeNetworkEndAddress(byte[] byteIPAddress, byte[] byteNetMask)
        {
            // ブロードキャストアドレスを取得
            IPAddress broadCastIP = MakeLocalBroadCastAddress(byteIPAddress, byteNetMask);

            // サブネットマスクが255の場合はブロードキャストアドレスを返却
            if (byteNetMask[3] == 255)
            {
                // A last mask byte of 255 leaves no host bits in the last octet, so the broadcast
                // result is returned without the decrement below.
                return broadCastIP;
            }

            // IPアドレスを変換する
            int[] intIPAddress = ipAddressToIntArray(broadCastIP);

            string stAddress = intIPAddress[0].ToString() + "."
                             + intIPAddress[1].ToString() + "."
                             + intIPAddress[2].ToString() + "."
                             + (intIPAddress[3] - 1).ToString();

            return IPAddress.Parse(stAddress);
        }

        /// <summary>
        /// ネットワークスタートアドレスを取得
        /// </summary>
        /// <param name="byteIPAddress">IPアドレス</param>
        /// <param name="byteNetMask">ネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        public static IPAddress MakeNetworkStartAddress(byte[] byteIPAddress, byte[] byteNetMask)
        {
            // ネットワークアドレスを取得
            IPAddress networkAddress = MakeNetworkAddress(byteIPAddress, byteNetMask);

            // サブネットマスクが255の場合はネットワークアドレスを返却
            if (byteNetMask[3] == 255)
            {
                // A last mask byte of 255 leaves no host bits in the last octet, so the network
                // address is returned without the increment below.
                return networkAddress;
            }

            // IPアドレスを変換する
            int[] intIPAddress = ipAddressToIntArray(networkAddress);

            string stAddress = intIPAddress[0].ToString() + "."
                             + intIPAddress[1].ToString() + "."
                             + intIPAddress[2].ToString() + "."
                             + (intIPAddress[3] + 1).ToString();

            return IPAddress.Parse(stAddress);
        }

        /// <summary>
        /// プライベートメソッド
        /// IPAddressクラスの各バイトをint配列に変換する
        /// </summary>
        /// <param name="ipObj">IPAddress</param>
        /// <returns>int配列</returns>
        private static int[] ipAddressToIntArray(IPAddress ipObj)
        {
            // IPAddressからbyte配列
            byte[] byteListIP = ipObj.GetAddressBytes();

            // byteからintへの変換
            List<int> chkList = new List<int>();
            // For IPv4, GetAddressBytes gives four bytes in network order, so index 3 is the last
            // octet that the start and end helpers adjust.
            foreach (byte chkByte in byteListIP)
            {
                chkList.Add((int)chkByte);
            }

            return chkList.ToArray();
        }

        /// <summary>
        /// MFPからMacアドレスを取得
        /// </summary>
        /// <param name="mpfInfo">MFPデータ</param>
        /// <param name="objAPInfo">APデータ</param>
        /// <param name="IsGetMfpData">MFPデータを取得したかどうか</param>
        /// <returns>mpfInfo</returns>
        public static DRADEVIO.SortDataModels.Panel.MFPInfo GetMfpMacAddress(DRADEVIO.SortDataModels.Panel.MFPInfo mpfInfo, DRADEVIO.SortDataModels.AP.APInfo objAPInfo, ref bool IsGetMfpData)
        {
            // The flag is cleared first so that every early return reports that no device data was
            // obtained.
            IsGetMfpData = false;
            var setupMFPInfo = new DRADEVIO.SortManagerApSetup.Control.SetupMFPInfo(
                                  mpfInfo.IPAddress,
                                  mpfInfo.MACAddress
                                  );

            var deviceDescription = new DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS.DeviceDescription();
            // If the device description cannot be read, mpfInfo comes back unchanged and the
            // shared settings have not yet been touched.
            if (!setupMFPInfo.GetDeviceDescription(ref deviceDescription))
            {
                return mpfInfo;
            }

            SortManagerSetting.Control.InternalDataControl controlData = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance();

            // From here on the singleton's OpenAPISetting and ApplicationSetting are changed, and
            // those changes stay even if the device-info request below fails. The password and
            // port are set after InitCommonLibrarySetting and before
            // InitDeviceCommunicationSetting receives them.
            setupMFPInfo.InitCommonLibrarySetting(controlData.OpenAPISetting);

            // 特権管理パスワード
            controlData.OpenAPISetting.UserPassword = mpfInfo.AdminPass;

            // With the SSL function available, the connection uses port 50003 and both ScanD SSL
            // settings become REQUIRE. Otherwise it uses port 50001 without SSL and sets both to
            // OFF.
            if (controlData.ProfessionalDataAccess.CheckSSLFunction())
            {
                // SSL
                controlData.OpenAPISetting.Port = 50003;
                controlData.OpenAPISetting.IsSsl = true;
                controlData.ApplicationSetting.SetupScanDSetting.ServerSslSetting = (int)DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.PrintSetting.SC.ServerSslSetting.REQUIRE;
                controlData.ApplicationSetting.SetupScanDSetting.JobNotifySslSetting = (int)DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.PrintSetting.SC.JobNotifySslSetting.REQUIRE;
            }
            else
            {
                controlData.OpenAPISetting.Port = 50001;
                controlData.OpenAPISetting.IsSsl = false;
                controlData.ApplicationSetting.SetupScanDSetting.ServerSslSetting = (int)DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.PrintSetting.SC.ServerSslSetting.OFF;
                controlData.ApplicationSetting.SetupScanDSetting.JobNotifySslSetting = (int)DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.PrintSetting.SC.JobNotifySslSetting.OFF;
            }

            setupMFPInfo.InitDeviceCommunicationSetting(controlData.OpenAPISetting, objAPInfo);

            var deviceInfo = new DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS.DeviceInfo();
            setupMFPInfo.GetDeviceInfo(ref deviceInfo);

            // When no device info object is available, an error is logged and mpfInfo returns
            // without device data, with the flag still false.
            if (deviceInfo == null)
            {
                Control.InternalDataControlSingleton.GetInstance().Output(Definition.EnumSortApLogOutputType.Error, "デバイス情報取得に失敗しました。");
                return mpfInfo;
            }

            mpfInfo.MFPDeviceID = deviceInfo.DeviceInformation.DeviceID;    // Macアドレス設定
            // Colons in the device ID become dots, e.g. 00:11:22:33:44:55 becomes
            // 00.11.22.33.44.55, and the same text is stored as the node.
            mpfInfo.MACAddress = mpfInfo.MFPDeviceID.Replace(':', '.');     // ":　→ .　置き換え              
            mpfInfo.Node = mpfInfo.MACAddress;	                            // ノード情報はMACから取得
            IsGetMfpData = true;
            return mpfInfo;
        }
    }
}
