// Part of the MFP stand-in (see MfpDevice): the device's setup function. It keeps the applications registered
// on the device, with their icons, and answers the application's setup calls (AppReqExt* of the setup
// function version) from that state; each call must carry the administrator's password.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MfpStub
{
    public class MfpApplications
    {
        private readonly List<XElement> m_Applications = new List<XElement>();
        private readonly string m_AdminPassword;
        private readonly string m_DeviceID;

        /// <param name="applications">"No:ID:Name:Type/Major.Minor" items joined by ';', as registered at the start.</param>
        public MfpApplications(string applications, string adminPassword, string deviceId)
        {
            m_AdminPassword = adminPassword;
            m_DeviceID = deviceId;
            foreach (string item in (applications ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = item.Split(':');
                string[] fv = p[3].Split('/', '.');
                m_Applications.Add(Application(p[0], p[1], p[2], new XElement("FunctionVersion",
                    new XElement("ApplicationType", fv[0]), new XElement("Major", fv[1]), new XElement("Minor", fv[2]), new XElement("Special", ""))));
            }
        }

        /// <summary>The numbers of the registered applications.</summary>
        public IList<string> Numbers
        {
            get { lock (m_Applications) { return m_Applications.Select(a => (string)a.Element("No")).ToList(); } }
        }

        /// <summary>The button name the last SetCustomApplicationSetting gave.</summary>
        public string ButtonName { get; private set; }

        private static XElement Application(string no, string id, string name, XElement functionVersion)
        {
            return new XElement("ApplicationRegistration", new XElement("No", no), new XElement("ID", id), new XElement("Name", name),
                functionVersion, new XElement("IconList"));
        }

        private static XElement Result(bool accepted, string description)
        {
            return accepted
                ? new XElement("Result", new XElement("ResultInfo", "1"))
                : new XElement("Result", new XElement("ResultInfo", "2"),
                    new XElement("ErrorInfo", new XElement("Code", "1"), new XElement("Description", description)));
        }

        private XElement Find(XElement request)
        {
            string no = (string)request.Elements("ApplicationRegistration").Elements("No").FirstOrDefault();
            return m_Applications.FirstOrDefault(a => (string)a.Element("No") == no);
        }

        /// <summary>Answers one setup call with the matching AppResExt*.</summary>
        public string OnSetupRequest(string xml, string remoteAddress)
        {
            XElement request = XElement.Parse(xml);
            string name = request.Name.LocalName;
            XElement answer = new XElement(name.Replace("AppReqExt", "AppResExt"));
            string password = (string)request.Elements("DeviceLogin").Elements("OperatorInfo").Elements("UserPassword").FirstOrDefault();
            if (password != m_AdminPassword)
            {
                answer.Add(Result(false, "The administrator password is wrong."));
                return answer.ToString(SaveOptions.DisableFormatting);
            }
            lock (m_Applications)
            {
                XElement app = Find(request);
                switch (name)
                {
                    case "AppReqExtGetApplicationList":
                        answer.Add(Result(true, null), new XElement("ApplicationRegistrationList", new XElement("ArraySize", m_Applications.Count),
                            m_Applications.Select(a => new XElement(a.Name, a.Elements().Where(e => e.Name != "IconList")))));
                        break;
                    case "AppReqExtApplicationRegistration":
                        XElement reg = request.Element("ApplicationRegistration");
                        int no = 1;
                        while (m_Applications.Any(a => (string)a.Element("No") == no.ToString()))
                        {
                            no++;
                        }
                        bool named = reg != null && !string.IsNullOrEmpty((string)reg.Element("Name"));
                        if (named)
                        {
                            m_Applications.Add(Application(no.ToString(), (string)reg.Element("ID"), (string)reg.Element("Name"), reg.Element("FunctionVersion")));
                        }
                        answer.Add(Result(named, "No application name."), new XElement("ApplicationRegistration", new XElement("No", named ? no.ToString() : "")));
                        break;
                    case "AppReqExtGetApplicationDetails":
                        answer.Add(Result(app != null, "No such application."));
                        if (app != null)
                        {
                            answer.Add(new XElement(app.Name, app.Elements().Where(e => e.Name != "IconList")),
                                new XElement("IconList", new XElement("ArraySize", app.Element("IconList").Elements().Count()), app.Element("IconList").Elements()));
                        }
                        break;
                    case "AppReqExtDeleteApplication":
                        answer.Add(Result(app != null, "No such application."));
                        m_Applications.Remove(app);
                        break;
                    case "AppReqExtSetCustomApplicationSetting":
                        ButtonName = (string)request.Elements("AppButton").Elements("Name").FirstOrDefault();
                        answer.Add(Result(ButtonName != null, "No button name."));
                        break;
                    case "AppReqExtSetIcon":
                        answer.Add(SetIcon(request, app));
                        break;
                    case "AppReqExtGetDeviceInfo":
                        answer.Add(Result(true, null), new XElement("DeviceInformation", new XElement("DeviceID", m_DeviceID)));
                        break;
                    default:
                        answer = new XElement("AppResExtError", Result(false, "Unknown request " + name));
                        break;
                }
            }
            return answer.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Keeps the icon of the attachment the request's Content-ID names: the logo under its number, a common icon under the next free one.</summary>
        private object[] SetIcon(XElement request, XElement app)
        {
            XElement attachment = request.Element("Attachment");
            string data = (string)attachment?.Element("Data");
            if (app == null || attachment == null || (string)attachment.Element("ContentID") != (string)request.Element("theSignedForm") || string.IsNullOrEmpty(data))
            {
                return new object[] { Result(false, app == null ? "No such application." : "No icon file.") };
            }
            bool logo = (string)request.Element("IconType") == "1";
            XElement icon = new XElement((logo ? request.Element("ApplicationLogoIcon") : request.Element("CommonIcon")).Element("Icon"));
            XElement icons = app.Element("IconList");
            if (!logo)
            {
                int no = 2;
                while (icons.Elements().Any(i => (string)i.Element("No") == no.ToString()))
                {
                    no++;
                }
                icon.SetElementValue("No", no);
            }
            icons.Elements().Where(i => (string)i.Element("No") == (string)icon.Element("No")).Remove();
            icons.Add(icon);
            return new object[] { Result(true, null), icon };
        }
    }
}
