/*
 * Fetches a device's description over plain HTTP from the configured address and port. It
 * deserializes the XML into the DeviceDescription tree and reports success, or the exception
 * message, in a ResultStatus instead of throwing. UdnToMacAddress then reduces the UDN in that
 * description to a MAC address.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using System;
using System.IO;
using System.Net;
using System.Text;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary
{
    /// <summary>Fetches the device description over HTTP and reads the device's MAC address from its UDN.</summary>
    public class DeviceDescriptionManager
    {
        public ResultStatus GetDeviceDescription(DeviceDescriptionSetting setting, ref DeviceDescription deviceDescription)
        {
            ResultStatus status = new ResultStatus();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + setting.IPAddress + ":" + setting.Port + "/DeviceDescription");
                request.Timeout = setting.Timeout;
                // Clearing the proxy first keeps the system's default proxy out of the request
                // unless a proxy is enabled in the setting.
                request.Proxy = null;
                if (setting.ProxySetting != null && setting.ProxySetting.Enable)
                {
                    WebProxy proxy = new WebProxy(setting.ProxySetting.ProxyAddress);
                    proxy.Credentials = setting.ProxySetting.Credentials;
                    request.Proxy = proxy;
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // deviceDescription is replaced only on success; after a failure the caller
                    // keeps the object it passed in.
                    deviceDescription = XmlMessage.Deserialize<DeviceDescription>(sr.ReadToEnd(), "DeviceDescription");
                }
                status.ResultStatusInfo = "1";
            }
            catch (Exception ex)
            {
                // A connection failure, a timeout, an HTTP error status raised by GetResponse, or
                // a parse error all end here as "2".
                status.ResultStatusInfo = "2";
                status.ErrorDescription = ex.Message;
            }
            return status;
        }

        /// <summary>The last twelve hex digits of a UDN such as "uuid:...-001122aabbcc" are the MAC address.</summary>
        public string UdnToMacAddress(string udn)
        {
            StringBuilder hex = new StringBuilder();
            // Skips everything up to the first colon; with no colon, IndexOf gives -1, so the
            // whole string is scanned. udn must not be null.
            foreach (char c in udn.Substring(udn.IndexOf(':') + 1))
            {
                if (Uri.IsHexDigit(c))
                {
                    hex.Append(char.ToUpperInvariant(c));
                }
            }
            // Keeps the last twelve hex digits, uppercased. Example: "uuid:4a8b-001122aabbcc"
            // gives "001122AABBCC". With fewer than twelve digits, all that were found are
            // returned.
            return hex.Length >= 12 ? hex.ToString(hex.Length - 12, 12) : hex.ToString();
        }
    }
}
