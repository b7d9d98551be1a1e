// Stand-in for the device's side of a scan job (see MfpDevice): it reports the job's START to the
// application, uploads the scanned images with the job's control files (<jcf>1.kmcf, <jcf>2.kmcf) and the
// end marker (<jcf>.end) by FTP, and reports END. The control files carry what the device was told in the
// panel session (session, application, button, category) and the job's IDs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace MfpStub
{
    public class MfpScanJob
    {
        public string ApplicationNo { get; set; }
        public string SessionId { get; set; }
        public string JobId { get; set; }
        /// <summary>The use button the user pressed (1-based number in the registration's button list).</summary>
        public string ButtonNo { get; set; }
        public string CategoryNode { get; set; }
        /// <summary>The file type code of the scan (the control file's FileTypeSetting).</summary>
        public string FileType { get; set; }
        /// <summary>The values the user chose on the panel (control ID and its values), e.g. CTL_RENFILE.</summary>
        public IList<KeyValuePair<string, string[]>> CustomValues { get; set; }

        /// <summary>
        /// "MfpStub.exe scan &lt;jobNotifyPort&gt; &lt;ftpPort&gt; &lt;user&gt; &lt;password&gt; &lt;button&gt; &lt;text&gt;": one scan job of
        /// this device (MfpStub.exe.config) on its use button number for its scan application, reported to the sort service's job-notify
        /// port and uploaded to the FTP server on AppAddress; the text is what the user typed for the file name.
        /// </summary>
        public static bool Run(NameValueCollection s, string[] args)
        {
            MfpDevice device = new MfpDevice(s["AppAddress"], int.Parse(args[1]), int.Parse(s["DevicePort"]), s["FunctionVersion"], s["DeviceID"], s["MacAddress"]);
            string jobId = DateTime.Now.ToString("HHmmss");
            MfpScanJob job = new MfpScanJob
            {
                ApplicationNo = ScanApplicationNo(s), SessionId = jobId, JobId = jobId, ButtonNo = args[5], FileType = "1",
                CustomValues = new List<KeyValuePair<string, string[]>>
                {
                    new KeyValuePair<string, string[]>("CTL_RENFILE", new[] { "0", "9" }),
                    new KeyValuePair<string, string[]>("CTL_RENFILE_ANY1", new[] { args[6] }),
                },
            };
            Console.WriteLine(job.Run(device, s["AppAddress"], int.Parse(args[2]), args[3], args[4],
                new Dictionary<string, byte[]> { { "_0001.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 scan " + jobId) } }));
            return true;
        }

        /// <summary>
        /// The number the running device (DevicePort) holds for the scan application registered last: the last in its
        /// application list (AppReqExtGetApplicationList, in registration order) that is of no other function than the scan function.
        /// </summary>
        private static string ScanApplicationNo(NameValueCollection s)
        {
            XElement request = new XElement("AppReqExtGetApplicationList", new XElement("DeviceLogin", new XElement("OperatorInfo", new XElement("UserPassword", s["AdminPassword"]))));
            XElement answer = XElement.Parse(HttpMessageClient.Send(s["DeviceAddress"], new SendSetting { Port = int.Parse(s["DevicePort"]), Timeout = 10000 },
                "/" + s["SetupFunctionVersion"], request.ToString(SaveOptions.DisableFormatting)));
            string type = s["FunctionVersion"].Split('/')[0];
            return (string)answer.Descendants("ApplicationRegistration").Last(a => ((string)a.Elements("FunctionVersion").Elements("ApplicationType").FirstOrDefault() ?? type) == type).Element("No");
        }

        /// <summary>The JCF job ID: the MAC address, the scan time (yyMMddHHmmss) and the job ID.</summary>
        public string JcfJobId(MfpDevice device, DateTime scanned)
        {
            return device.MacAddress + scanned.ToString("yyMMddHHmmss") + JobId;
        }

        /// <summary>
        /// Reports START, uploads the images (name suffix and content) and the control files to
        /// ftp://address:port/ as user, reports END. Returns the JCF job ID the files start with.
        /// </summary>
        public string Run(MfpDevice device, string ftpAddress, int ftpPort, string user, string password, IDictionary<string, byte[]> images)
        {
            string jcf = JcfJobId(device, DateTime.Now);
            Report(device, "1");
            foreach (KeyValuePair<string, byte[]> image in images)
            {
                Upload(ftpAddress, ftpPort, user, password, jcf + image.Key, image.Value);
            }
            XElement basic = new XElement("BasicInformation", new XElement("JobID", JobId), new XElement("JcfJobID", jcf));
            Upload(ftpAddress, ftpPort, user, password, jcf + "1.kmcf", Xml(new XElement("ControlFile1", new XElement("JobInformation", basic))));
            Upload(ftpAddress, ftpPort, user, password, jcf + "2.kmcf", Xml(new XElement("ControlFile2",
                new XElement("Session", new XElement("ID", SessionId)),
                new XElement("ApplicationRegistration", new XElement("No", ApplicationNo), new XElement("Node", device.MacAddress)),
                new XElement("CategoryNode", CategoryNode ?? ""),
                new XElement("JobInformation", new XElement(basic)),
                new XElement("JobTicket", new XElement("ID", ButtonNo)),
                new XElement("ScanSetting", new XElement("FileTypeSetting", new XElement("Value", FileType))),
                new XElement("CustomValue", new XElement("ValueListList", new XElement("ArraySize", (CustomValues ?? new KeyValuePair<string, string[]>[0]).Count),
                    (CustomValues ?? new KeyValuePair<string, string[]>[0]).Select(v => new XElement("ValueList", new XElement("ID", v.Key), v.Value.Select(x => new XElement(v.Key, x)))))))));
            Upload(ftpAddress, ftpPort, user, password, jcf + ".end", new byte[0]);
            Report(device, "2");
            return jcf;
        }

        /// <summary>Sends the job status report (1 start, 2 end, 3 error).</summary>
        public void Report(MfpDevice device, string status)
        {
            device.Send("DevRptExtJobStatus", device.Header(ApplicationNo, SessionId), new XElement("JobInformation",
                new XElement("BasicInformation", new XElement("JobID", JobId)), new XElement("Configuration", new XElement("Status", status))));
        }

        private static byte[] Xml(XElement root)
        {
            return Encoding.UTF8.GetBytes(new XDeclaration("1.0", "utf-8", null) + root.ToString());
        }

        private static void Upload(string address, int port, string user, string password, string name, byte[] content)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + address + ":" + port + "/" + name);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(user, password);
            request.UsePassive = true;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }
            request.GetResponse().Close();
        }
    }
}
