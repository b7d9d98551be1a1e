// Stand-in for the multifunction printer (see MfpDevice): a user's walk through the panel service's first
// screen. It connects, asks for the first screen and its data, chooses the category or use button (job ticket)
// the user names among the ones the application listed, confirms it with the file name the user typed (the
// custom value FileName), asks for the scan's FTP target and disconnects, printing each answer.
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
            answer = Print(device.Send("DevReqExtGetScreen", device.Header(applicationNo, session), FirstEvent(), new XElement("Langcode", "1")));
            answer = Print(device.Send("DevReqExtGetData", device.Header(applicationNo, session), answer.Element("Screen"),
                new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "99")), new XElement("Langcode", "1")));
            XElement chosen = answer.Elements("CategoryList").Elements("Category").Concat(answer.Elements("JobTicketData").Elements("JobTicketList").Elements("JobTicket"))
                .FirstOrDefault(c => (string)c.Element("Name") == category);
            bool ok = chosen != null;
            if (ok)
            {
                answer = Print(device.Send("DevReqExtConfirmSetting", device.Header(applicationNo, session), new XElement("JobTicket", new XElement("ID", chosen.Name == "JobTicket" ? (string)chosen.Element("ID") : "")),
                    new XElement("CategoryNode", chosen.Name == "Category" ? (string)chosen.Element("ID") : ""),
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

        /// <summary>The event of the device's first screen request: from no screen and no button (their IDs empty).</summary>
        public static XElement FirstEvent()
        {
            return new XElement("EventInfo", new XElement("Type", "1"), new XElement("Screen", new XElement("ID", "")), new XElement("Source", new XElement("ID", "")));
        }

        private static XElement Print(XElement answer)
        {
            Console.WriteLine(answer);
            return answer;
        }
    }
}
