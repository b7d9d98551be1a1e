// Stand-in for the multifunction printer (the device) on the SDK's transport: it sends the device's panel
// requests and reports to the application's receive server and answers the application's calls to the
// device. It is not the device: it keeps only the sessions and the screen the application gave it, and
// (MfpApplications, MfpDiscovery) its registered applications and what makes it findable.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace MfpStub
{
    public class MfpDevice : IDisposable
    {
        private readonly string m_AppAddress;
        private readonly SendSetting m_AppSetting;
        private readonly ReceiveSetting m_DeviceSetting;
        private readonly string m_Path;
        private readonly string m_FunctionVersion;
        private readonly List<string> m_Sessions = new List<string>();
        private bool m_Started;

        public MfpDevice(string appAddress, int appPort, int devicePort, string functionVersion, string deviceId, string macAddress)
        {
            m_AppAddress = appAddress;
            m_AppSetting = new SendSetting { Port = appPort, Timeout = 10000 };
            m_DeviceSetting = new ReceiveSetting { Port = devicePort, KeepAliveTimeout = 10000 };
            m_Path = "/" + functionVersion;
            m_FunctionVersion = functionVersion;
            DeviceID = deviceId;
            MacAddress = macAddress;
        }

        public string DeviceID { get; private set; }

        public string MacAddress { get; private set; }

        /// <summary>The last screen the application put on the panel (ChangeScreen).</summary>
        public XElement Screen { get; private set; }

        /// <summary>The setup function ("6/3.5") and its applications; set before Start to answer setup calls.</summary>
        public string SetupFunctionVersion { get; set; }

        public MfpApplications Applications { get; set; }

        public IList<string> Sessions
        {
            get { lock (m_Sessions) { return m_Sessions.ToList(); } }
        }

        /// <summary>Starts answering the application's calls on the device port.</summary>
        public void Start()
        {
            HttpMessageServer.Register(m_DeviceSetting, m_Path, HttpMessageServer.ANY_DEVICE, OnAppRequest);
            HttpMessageServer.Register(m_DeviceSetting, "/DeviceDescription", HttpMessageServer.ANY_DEVICE, (xml, remote) => Description());
            if (Applications != null)
            {
                HttpMessageServer.Register(m_DeviceSetting, "/" + SetupFunctionVersion, HttpMessageServer.ANY_DEVICE, Applications.OnSetupRequest);
            }
            m_Started = true;
        }

        public void Dispose()
        {
            if (m_Started)
            {
                HttpMessageServer.Unregister(m_DeviceSetting.Port, m_Path, HttpMessageServer.ANY_DEVICE);
                HttpMessageServer.Unregister(m_DeviceSetting.Port, "/DeviceDescription", HttpMessageServer.ANY_DEVICE);
                if (Applications != null)
                {
                    HttpMessageServer.Unregister(m_DeviceSetting.Port, "/" + SetupFunctionVersion, HttpMessageServer.ANY_DEVICE);
                }
                m_Started = false;
            }
        }

        /// <summary>The parts every panel request carries: the application, this device, the session.</summary>
        public XElement[] Header(string applicationNo, string sessionId)
        {
            return new[]
            {
                new XElement("ApplicationRegistration", new XElement("No", applicationNo), new XElement("Node", MacAddress)),
                new XElement("DeviceInformation", new XElement("DeviceID", DeviceID)),
                new XElement("Session", new XElement("ID", sessionId ?? ""))
            };
        }

        /// <summary>
        /// Sends a device request or report (DevReqExt*, DevRptExt*) to the application and returns its answer
        /// (null for a report). The device keeps the session a Connect opens until it reports Disconnect.
        /// </summary>
        public XElement Send(string name, params object[] parts)
        {
            XElement request = new XElement(name, parts);
            string reply = HttpMessageClient.Send(m_AppAddress, m_AppSetting, m_Path, request.ToString(SaveOptions.DisableFormatting));
            XElement answer = string.IsNullOrEmpty(reply) ? null : XElement.Parse(reply);
            lock (m_Sessions)
            {
                if (name == "DevReqExtConnect" && answer != null && (string)answer.Element("Result").Element("ResultInfo") == "1")
                {
                    m_Sessions.Add((string)answer.Element("Session").Element("ID"));
                }
                else if (name == "DevRptExtDisconnect")
                {
                    m_Sessions.Remove((string)request.Element("Session").Element("ID"));
                }
            }
            return answer;
        }

        /// <summary>The device description: its UDN (ending in the MAC address), its OpenAPI port, its function.</summary>
        private string Description()
        {
            string[] fv = m_FunctionVersion.Split('/', '.');
            return new XElement("DeviceDescription",
                new XElement("device", new XElement("UDN", "uuid:00000000-0000-0000-0000-" + MacAddress)),
                new XElement("Configuration",
                    new XElement("OpenApiConfiguration", new XElement("PortNo", m_DeviceSetting.Port), new XElement("Ssl", "false"), new XElement("Type", "On")),
                    new XElement("SupportVersionList", new XElement("SupportVersion", new XElement("OpenApiVersion",
                        new XElement("ProtocolVersion", new XElement("Major", 101), new XElement("Minor", 0)),
                        new XElement("ImplementVersion", new XElement("Core", "1.0"), new XElement("DeviceCustomize", "0"))))),
                    new XElement("DeviceConfiguration", new XElement("ProductName", DeviceID))),
                new XElement("External", new XElement("FunctionInfoList", new XElement("ArraySize", Applications == null ? 1 : 2),
                    new XElement("FunctionInfo", new XElement("Type", fv[0]),
                        new XElement("FunctionVersion", new XElement("Major", fv[1]), new XElement("Minor", fv[2]))),
                    Applications == null ? null : FunctionInfo(SetupFunctionVersion))))
                .ToString(SaveOptions.DisableFormatting);
        }

        private static XElement FunctionInfo(string functionVersion)
        {
            string[] fv = functionVersion.Split('/', '.');
            return new XElement("FunctionInfo", new XElement("Type", fv[0]),
                new XElement("FunctionVersion", new XElement("Major", fv[1]), new XElement("Minor", fv[2])));
        }

        private static XElement Result(bool accepted, string description)
        {
            return accepted
                ? new XElement("Result", new XElement("ResultInfo", "1"))
                : new XElement("Result", new XElement("ResultInfo", "2"),
                    new XElement("ErrorInfo", new XElement("Code", "1"), new XElement("Description", description)));
        }

        private bool Holds(XElement request)
        {
            string session = (string)request.Elements("Session").Elements("ID").FirstOrDefault();
            lock (m_Sessions)
            {
                return session != null && m_Sessions.Contains(session);
            }
        }

        /// <summary>Answers one call of the application (AppReqExt*) with the matching AppResExt*.</summary>
        private string OnAppRequest(string xml, string remoteAddress)
        {
            XElement request = XElement.Parse(xml);
            string name = request.Name.LocalName;
            XElement answer = new XElement(name.Replace("AppReqExt", "AppResExt"));
            switch (name)
            {
                case "AppReqExtGetDeviceInfo":
                    answer.Add(Result(true, null), new XElement("DeviceInformation", new XElement("DeviceID", DeviceID)));
                    break;
                case "AppReqExtConfirm":
                    // Item "2" asks whether the session is still in use on the panel.
                    bool held = Holds(request);
                    answer.Add(Result(held, "The session is not in use."), new XElement("Item", (string)request.Element("Item")));
                    break;
                case "AppReqExtChangeScreen":
                    Screen = request.Element("Screen");
                    answer.Add(Result(Screen != null, "No screen."));
                    break;
                case "AppReqExtCloseApplication":
                    bool open = Holds(request);
                    lock (m_Sessions)
                    {
                        m_Sessions.Remove((string)request.Elements("Session").Elements("ID").FirstOrDefault());
                    }
                    answer.Add(Result(open, "The session is not in use."));
                    break;
                case "AppReqExtStartJob":
                    answer.Add(Result(Holds(request), "The session is not in use."));
                    break;
                case "AppReqExtSetJobReceiptState":
                    answer.Add(Result(true, null));
                    break;
                default:
                    answer = new XElement("AppResExtError", Result(false, "Unknown request " + name));
                    break;
            }
            return answer.ToString(SaveOptions.DisableFormatting);
        }
    }
}
