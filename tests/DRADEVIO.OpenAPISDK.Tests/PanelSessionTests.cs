/*
 * Drives the SDK's MainControlManager from the device side. Start configures the SDK to receive
 * device requests on one free port and call the device on another, attaches handlers that answer
 * with fixed data and record confirm, job status and disconnect events in m_Events, then starts an
 * MfpDevice speaking the same function version. Each test sends device requests as XML through
 * MfpDevice.Send and reads answers with At, or calls the SDK toward the device. One test skips
 * Start and builds only the sending side. Dispose stops the device before the SDK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using Category = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.CategoryNS.Category;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseApplicationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;
using MfpStub;
using Xunit;

namespace DRADEVIO.OpenAPISDK.Tests
{
    /// <summary>The SDK's MainControlManager against the MFP stand-in (stubs/mfp), both on 127.0.0.1.</summary>
    public class PanelSessionTests : IDisposable
    {
        private MainControlManager m_Sdk;
        private MfpDevice m_Device;
        /// <summary>
        /// Holds the events in the order the handlers saw them. Tests compare the whole list, so an
        /// extra or reordered event fails them.
        /// </summary>
        private readonly List<string> m_Events = new List<string>();

        /// <summary>The SDK on one function version (SCAN 3.minor) and the device speaking it.</summary>
        private void Start(string minor)
        {
            // The SDK receives device requests on appPort and sends to devicePort; the device is
            // given both ports in the opposite roles.
            int appPort = FreePort(), devicePort = FreePort();
            m_Sdk = new MainControlManager("127.0.0.1");
            m_Sdk.InitCommonLibrarySetting(new CommonLibrarySetting { LogInfo = new LogInfo { OutputType = 0, OutputFolder = Path.GetTempPath() } });
            DeviceCommunicationSetting setting = Setting(devicePort, minor);
            setting.ReceiveSetting = new ReceiveSetting { Port = appPort };
            m_Sdk.InitDeviceCommunicationSetting(setting);
            m_Sdk.EventConnect += (s, e) => e.Response = new ResConnect { Result = Ok() };
            // The screen ID carries the requested event type, so Type 4 answers CAT_4 and the test
            // can see the type arrived.
            m_Sdk.EventGetScreen += (s, e) => e.Response = new ResGetScreen { Result = Ok(), Screen = new Screen { ID = "CAT_" + e.Request.EventInfo.Type } };
            m_Sdk.EventGetData += (s, e) =>
            {
                // Three categories, of which the device asked for Length from Start on.
                CategoryList list = new CategoryList();
                // Length acts as an end index capped at 3, not as a count. Start 2 and Length 10
                // give i = 2 and 3; Start 1 and Length 2 give 1 and 2.
                for (int i = int.Parse(e.Request.ObtainCondition.Start); i <= Math.Min(3, int.Parse(e.Request.ObtainCondition.Length)); i++)
                {
                    list.Add(new Category { ID = i.ToString(), Name = e.Request.Screen.ID + "/" + i });
                }
                e.Response = new ResGetData { Result = Ok(), Type = "2", CategoryList = list };
            };
            m_Sdk.EventConfirmSetting += (s, e) =>
            {
                m_Events.Add("confirm " + e.Request.JobTicket.ID + " " + e.Request.CategoryNode);
                e.Response = new ResConfirmSetting { Result = Ok() };
            };
            m_Sdk.EventGetApplicationConfiguration += (s, e) => e.Response = new ResGetApplicationConfiguration
            {
                Result = Ok(),
                ImageTransferProtocolSetting = new ImageTransferProtocolSetting { Type = "1", FtpConfiguration = new FtpConfiguration { Address = "127.0.0.1", PortNo = "2121" } }
            };
            m_Sdk.EventJobStatus += (s, e) => m_Events.Add("job " + e.Report.JobInformation.BasicInformation.JobID + " " + e.Report.JobInformation.Configuration.Status);
            m_Sdk.EventDisconnect += (s, e) => m_Events.Add("disconnect " + e.Report.Session.ID);
            // Handlers are attached before receiving starts, so they are in place for the device's
            // first request.
            m_Sdk.StartReceiveEventControl();

            // "1/3." plus minor matches the SDK's function version Major 3 and the same Minor. The
            // device ID and node come back through GetDeviceInfo.
            m_Device = new MfpDevice("127.0.0.1", appPort, devicePort, "1/3." + minor, "MFP-01", "0011223344AA");
            m_Device.Start();
        }

        /// <summary>
        /// Holds the settings shared by Start and the send-only test: protocol version 101.0,
        /// sessions numbered automatically, and the confirm timer behind the heartbeat check.
        /// </summary>
        private static DeviceCommunicationSetting Setting(int devicePort, string minor)
        {
            return new DeviceCommunicationSetting
            {
                SendSetting = new SendSetting
                {
                    Port = devicePort,
                    OpenAPIVersion = new OpenAPIVersion { ProtocolVersion = new ProtocolVersion { Major = "101", Minor = "0" } }
                },
                SessionSetting = new SessionSetting { AutoNumberSetting = true, ConfirmSessionTimer = 1000 },
                FunctionVersionSetting = new FunctionVersionSetting
                {
                    FunctionVersion = new FunctionVersion { ApplicationType = ApplicationTypeValue.SCAN_TYPE_D, Major = "3", Minor = minor, Special = "" }
                }
            };
        }

        public void Dispose()
        {
            m_Device.Dispose();
            m_Sdk.Dispose();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static Result Ok()
        {
            // ResultInfo 1 is the success value the device-side asserts expect back.
            return new Result { ResultInfo = "1" };
        }

        /// <summary>
        /// Follows a slash-separated path of child elements. Once one is missing the rest stay null
        /// and the string cast gives null, for example Result/ErrorInfo/Code on a success answer.
        /// </summary>
        private static string At(XElement answer, string path)
        {
            XElement e = answer;
            foreach (string name in path.Split('/'))
            {
                e = e == null ? null : e.Element(name);
            }
            return (string)e;
        }

        [Theory]
        [InlineData("5")]
        [InlineData("6")]
        public void PanelSessionRunsThroughTheSdkAndTheDeviceAnswersTheApplication(string minor)
        {
            Start(minor);
            XElement answer = m_Device.Send("DevReqExtConnect", m_Device.Header("7", null), new XElement("Langcode", "1"));
            Assert.Equal("1", At(answer, "Result/ResultInfo"));
            // The session ID from the connect goes into every later header for this session.
            string session = At(answer, "Session/ID");
            Assert.True(m_Sdk.IsAlive(session));

            answer = m_Device.Send("DevReqExtGetScreen", m_Device.Header("7", session), new XElement("EventInfo", new XElement("Type", "4")), new XElement("Langcode", "1"));
            Assert.Equal("CAT_4", At(answer, "Screen/ID"));

            // The Screen element of the previous answer is passed back, so the data handler sees
            // ID CAT_4 and names the categories after it.
            answer = m_Device.Send("DevReqExtGetData", m_Device.Header("7", session), answer.Element("Screen"),
                new XElement("ObtainCondition", new XElement("Start", "2"), new XElement("Length", "10")));
            Assert.Equal(new[] { "CAT_4/2", "CAT_4/3" }, answer.Element("CategoryList").Elements("Category").Select(c => (string)c.Element("Name")));

            answer = m_Device.Send("DevReqExtConfirmSetting", m_Device.Header("7", session), new XElement("JobTicket", new XElement("ID", "JOB_1")), new XElement("CategoryNode", "2/3"));
            Assert.Equal("1", At(answer, "Result/ResultInfo"));

            answer = m_Device.Send("DevReqExtGetApplicationConfiguration", m_Device.Header("7", session));
            Assert.Equal("2121", At(answer, "ImageTransferProtocolSetting/FtpConfiguration/PortNo"));

            // A job status is a report: the device gets no answer body, and Send returns null for
            // it.
            Assert.Null(m_Device.Send("DevRptExtJobStatus", m_Device.Header("7", session), new XElement("JobInformation",
                new XElement("BasicInformation", new XElement("JobID", "42")), new XElement("Configuration", new XElement("Status", "1")))));

            // The application asks the device whether the session is still in use.
            ResConfirm confirm = new ResConfirm();
            // While the session is alive, the SDK's call to the device succeeds with TotalStatus 1
            // and the Item that was sent comes back.
            Assert.Equal("1", m_Sdk.Confirm(new ReqConfirm { Session = new Session { ID = session }, Item = "2" }, ref confirm).TotalStatus);
            Assert.Equal("2", confirm.Item);
            Assert.Equal("1", m_Sdk.GetDeviceInfo().TotalStatus);
            Assert.Equal("MFP-01", m_Sdk.DeviceInfo.DeviceInformation.DeviceID);

            // The disconnect report carries the session and device ID instead of a full header.
            m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-01")));
            Assert.False(m_Sdk.IsAlive(session));
            Assert.Equal(new[] { "confirm JOB_1 2/3", "job 42 1", "disconnect " + session }, m_Events);
            ResConfirm after = new ResConfirm();
            // After the disconnect, the same Confirm gives TotalStatus 2.
            Assert.Equal("2", m_Sdk.Confirm(new ReqConfirm { Session = new Session { ID = session }, Item = "2" }, ref after).TotalStatus);
        }

        [Fact]
        public void SessionTheDeviceNoLongerHoldsIsDisconnectedByTheHeartbeat()
        {
            Start("6");
            string session = At(m_Device.Send("DevReqExtConnect", m_Device.Header("7", null)), "Session/ID");
            // After the close the device no longer holds the session. The loop polls up to 50
            // times at 100 ms, about 5 seconds, for the heartbeat to end it.
            Assert.Equal("1", m_Sdk.CloseApplication(new ReqCloseApplication { Session = new Session { ID = session } }).TotalStatus);
            for (int i = 0; i < 50 && m_Sdk.IsAlive(session); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.False(m_Sdk.IsAlive(session));
            // The disconnect event is the only one, raised by the SDK itself because no disconnect
            // report was sent.
            Assert.Equal(new[] { "disconnect " + session }, m_Events);
        }

        [Fact]
        public void ScreenAndDataRequestsWithoutASessionReachTheApplication()
        {
            Start("6");
            // Uses the same header with its Session element removed.
            XElement[] noSession = m_Device.Header("7", null).Where(e => e.Name != "Session").ToArray();
            XElement answer = m_Device.Send("DevReqExtGetScreen", noSession, new XElement("EventInfo", new XElement("Type", "4")), new XElement("Langcode", "1"));
            Assert.Equal("CAT_4", At(answer, "Screen/ID"));
            answer = m_Device.Send("DevReqExtGetData", noSession, answer.Element("Screen"),
                new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "2")));
            Assert.Equal(new[] { "CAT_4/1", "CAT_4/2" }, answer.Element("CategoryList").Elements("Category").Select(c => (string)c.Element("Name")));
        }

        [Fact]
        public void AnApplicationThatOnlyCallsTheDeviceNeedsNoReceiveSetting()
        {
            int devicePort = FreePort();
            // Start is not called here, so the SDK gets no receive setting, handlers or receive
            // loop. The device's application port is a free one that nothing listens on.
            m_Device = new MfpDevice("127.0.0.1", FreePort(), devicePort, "1/3.6", "MFP-01", "0011223344AA");
            m_Device.Start();
            m_Sdk = new MainControlManager("127.0.0.1");
            m_Sdk.InitDeviceCommunicationSetting(Setting(devicePort, "6"));
            Assert.Equal("1", m_Sdk.GetDeviceInfo().TotalStatus);
            Assert.Equal("MFP-01", m_Sdk.DeviceInfo.DeviceInformation.DeviceID);
        }

        [Fact]
        public void RequestOfAnUnknownSessionGetsTheSdkErrorAnswer()
        {
            Start("6");
            // Session 0000 was never opened, so the answer carries ResultInfo 2, error code 1 and
            // the SDK's session message instead of the handler's screen.
            XElement answer = m_Device.Send("DevReqExtGetScreen", m_Device.Header("7", "0000"), new XElement("EventInfo", new XElement("Type", "1")));
            Assert.Equal("2", At(answer, "Result/ResultInfo"));
            Assert.Equal("1", At(answer, "Result/ErrorInfo/Code"));
            Assert.Contains("A session is not established", At(answer, "Result/ErrorInfo/Description"));
        }
    }
}
