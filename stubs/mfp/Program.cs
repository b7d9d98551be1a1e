// Stand-in for the multifunction printer: see MfpDevice. Run "MfpStub.exe" to answer the application's
// calls until Enter is pressed, or beside it "MfpStub.exe session <applicationNo>" to go through one panel session
// (connect, screen, data, confirm setting, application configuration, job status, disconnect) and print
// each answer. Addresses and ports come from MfpStub.exe.config; it also answers the setup calls (registered
// applications), SNMP gets on SnmpPort and UPnP searches.
// "MfpStub.exe scan <jobNotifyPort> <ftpPort> <user> <password> <button> <text>" runs one scan job (MfpScanJob).
// With BoxPort set it also serves the document boxes under BoxRoot over the TCP box interface (MfpBox), and with
// FtpBoxPort over the FTP box login (MfpFtpBox; ScanDirect always calls port 21).
using System;
using System.Configuration;
using System.Xml.Linq;

namespace MfpStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var s = ConfigurationManager.AppSettings;
            using (MfpDevice device = new MfpDevice(s["AppAddress"], int.Parse(s["AppPort"]), int.Parse(s["DevicePort"]), s["FunctionVersion"], s["DeviceID"], s["MacAddress"]))
            using (MfpDiscovery discovery = new MfpDiscovery(s["DeviceAddress"], int.Parse(s["DevicePort"]), s["SnmpCommunity"], s["SnmpV3User"], s["DeviceID"], s["MacAddress"]))
            {
                // The one-shot commands only send: they run beside the running device, which answers on its ports.
                if (args.Length >= 4 && args[0] == "panel")
                {
                    return MfpPanelSession.Run(device, args[1], args[2], args[3]) ? 0 : 1;
                }
                if (args.Length >= 7 && args[0] == "scan")
                {
                    return MfpScanJob.Run(s, args) ? 0 : 1;
                }
                if (args.Length >= 2 && args[0] == "session")
                {
                    return Session(device, args[1]) ? 0 : 1;
                }
                device.SetupFunctionVersion = s["SetupFunctionVersion"];
                device.Applications = new MfpApplications(s["Applications"], s["AdminPassword"], s["DeviceID"]);
                device.Start();
                discovery.StartSnmp(int.Parse(s["SnmpPort"]));
                discovery.StartSsdp();
                MfpBox box = s["BoxPort"] == null ? null : new MfpBox(s["BoxRoot"], s["DeviceAddress"], int.Parse(s["BoxPort"]), s["DeviceID"]);
                if (box != null) box.Start();
                if (s["FtpBoxPort"] != null) new MfpFtpBox(s["BoxRoot"], s["DeviceAddress"], int.Parse(s["FtpBoxPort"])).Start();
                Console.WriteLine("Device " + device.DeviceID + " answers on port " + s["DevicePort"] + "; Enter stops it.");
                Console.ReadLine();
            }
            return 0;
        }

        private static bool Session(MfpDevice device, string applicationNo)
        {
            XElement answer = Print(device.Send("DevReqExtConnect", device.Header(applicationNo, null), new XElement("Langcode", "1")));
            if ((string)answer.Element("Result").Element("ResultInfo") != "1")
            {
                return false;
            }
            string session = (string)answer.Element("Session").Element("ID");
            answer = Print(device.Send("DevReqExtGetScreen", device.Header(applicationNo, session), MfpPanelSession.FirstEvent(), new XElement("Langcode", "1")));
            XElement screen = answer.Element("Screen");
            Print(device.Send("DevReqExtGetData", device.Header(applicationNo, session), screen,
                new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "10")), new XElement("Langcode", "1")));
            Print(device.Send("DevReqExtConfirmSetting", device.Header(applicationNo, session), new XElement("JobTicket", new XElement("ID", (string)screen.Element("ID"))), new XElement("CategoryNode", "1")));
            Print(device.Send("DevReqExtGetApplicationConfiguration", device.Header(applicationNo, session)));
            string job = DateTime.Now.ToString("HHmmss");
            foreach (string status in new[] { "1", "2" })
            {
                device.Send("DevRptExtJobStatus", device.Header(applicationNo, session), new XElement("JobInformation",
                    new XElement("BasicInformation", new XElement("JobID", job)), new XElement("Configuration", new XElement("Status", status))));
            }
            device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", device.DeviceID)));
            return true;
        }

        private static XElement Print(XElement answer)
        {
            Console.WriteLine(answer);
            return answer;
        }
    }
}
