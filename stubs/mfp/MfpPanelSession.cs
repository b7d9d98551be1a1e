// Stand-in for the multifunction printer (see MfpDevice): a user's walk through the panel service's category
// screen. It connects, asks for the first screen and its data, chooses the category the user names among the
// ones the application listed, confirms it with the file name the user typed (the custom value FileName),
// asks for the scan's FTP target and disconnects, printing each answer.
using System;
using System.Linq;
using System.Xml.Linq;

namespace MfpStub
{
    public static class MfpPanelSession
    {
        public static bool Run(MfpDevice device, string applicationNo, string category, string fileName)
        {
            XElement answer = Print(device.Send("DevReqExtConnect", device.Header(applicationNo, null), new XElement("Langcode", "1")));
            if ((string)answer.Element("Result").Element("ResultInfo") != "1")
            {
                return false;
            }
            string session = (string)answer.Element("Session").Element("ID");
            answer = Print(device.Send("DevReqExtGetScreen", device.Header(applicationNo, session), new XElement("EventInfo", new XElement("Type", "1")), new XElement("Langcode", "1")));
            answer = Print(device.Send("DevReqExtGetData", device.Header(applicationNo, session), answer.Element("Screen"),
                new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "99")), new XElement("Langcode", "1")));
            XElement chosen = answer.Elements("CategoryList").Elements("Category").FirstOrDefault(c => (string)c.Element("Name") == category);
            bool ok = chosen != null;
            if (ok)
            {
                answer = Print(device.Send("DevReqExtConfirmSetting", device.Header(applicationNo, session), new XElement("JobTicket", new XElement("ID", "")),
                    new XElement("CategoryNode", (string)chosen.Element("ID")),
                    new XElement("CustomValue", new XElement("ValueListList", new XElement("ValueList", new XElement("ID", "FileName"), new XElement("Value", fileName))))));
                ok = (string)answer.Element("Result").Element("ResultInfo") == "1";
                Print(device.Send("DevReqExtGetApplicationConfiguration", device.Header(applicationNo, session)));
            }
            else
            {
                Console.WriteLine("No category named " + category);
            }
            device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", device.DeviceID)));
            return ok;
        }

        private static XElement Print(XElement answer)
        {
            Console.WriteLine(answer);
            return answer;
        }
    }
}
