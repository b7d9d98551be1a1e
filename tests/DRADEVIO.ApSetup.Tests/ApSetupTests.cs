using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using DeleteTool;
using DeleteTool.Control;
using DRADEVIO.ApSetup.Control;
using DRADEVIO.ApSetup.DataModels;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS;
using MfpStub;
using Xunit;

namespace DRADEVIO.ApSetup.Tests
{
    /// <summary>DeleteTool's start check: the program opens its window only for the token whose SHA1 the installer left in the registry.</summary>
    public class StartCheckTests
    {
        /// <summary>
        /// The child's registry is the given folder through MONO_REGISTRY_PATH, so it reads only
        /// what the test wrote there; MONO_IOMAP=all lets Mono match paths that differ in case or
        /// separators.
        /// </summary>
        private static Process Start(string registry, string token)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeleteTool.exe") + "\" -p " + token)
            {
                UseShellExecute = false
            };
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        [Fact]
        public void OpensOnlyForTheTokenTheRegistryHolds()
        {
            string registry = Path.Combine(Path.GetTempPath(), "apsetup-reg-" + Guid.NewGuid().ToString("N"));
            // Mono's file registry keeps each key as a folder of lower-case names with a
            // values.xml inside; this is the tool's key under LocalMachine\software.
            string keyDir = Path.Combine(registry, "LocalMachine", "software", "syvoza jalnevo", "applicationdeletetool");
            Directory.CreateDirectory(keyDir);
            // The stored value is the SHA1 of the token's ASCII bytes as 40 lower-case hex digits
            // without dashes.
            string sha1 = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("token-42"))).Replace("-", "").ToLowerInvariant();
            File.WriteAllText(Path.Combine(keyDir, "values.xml"), "<values><value name=\"StartCheck\" type=\"string\">" + sha1 + "</value></values>");
            try
            {
                using (Process wrong = Start(registry, "token-43"))
                {
                    // A wrong token must make the process end by itself within 30 s.
                    Assert.True(wrong.WaitForExit(30000), "a wrong token must not open the tool");
                }
                using (Process right = Start(registry, "token-42"))
                {
                    // The right token opens the window, so the process must still be alive after 8
                    // s; it is killed before the assertion so it does not outlive the test.
                    bool exited = right.WaitForExit(8000);
                    if (!exited)
                    {
                        right.Kill();
                    }
                    Assert.False(exited, "the right token opens the tool, which stays until closed");
                }
            }
            finally
            {
                // Removes the whole temporary registry even when an assertion fails.
                Directory.Delete(registry, true);
            }
        }
    }

    /// <summary>The MFP stand-in the SetupMFPInfo tests share (one device, so one server on the description port).</summary>
    public class DeviceFixture : IDisposable
    {
        // SetupMFPInfo reads the device description from the description port every device serves (50001).
        public const int DescriptionPort = 50001;

        /// <summary>
        /// The device has the MAC that Connect asks for, a free port for its other service and the
        /// fixed description port. Applications are separated by semicolons, each as number, kind,
        /// name and version joined by colons. 12345678 is the password the passing tests log in
        /// with.
        /// </summary>
        public DeviceFixture()
        {
            Device = new MfpDevice("127.0.0.1", SetupMFPInfoTests.FreePort(), DescriptionPort, "1/3.6", "MFP-01", "0011223344AA");
            Device.SetupFunctionVersion = "6/3.5";
            Device.Applications = new MfpApplications("1:SCAN:Scan One:1/3.6;2:SETUP:Setup Two:6/3.5;3:AUTH:Card Three:5/2.0", "12345678", "MFP-01");
            // The device serves before the first test of the class runs and stops in Dispose after
            // the last.
            Device.Start();
        }

        public MfpDevice Device { get; private set; }

        public void Dispose()
        {
            Device.Dispose();
        }
    }

    /// <summary>SetupMFPInfo against the MFP stand-in: the application list and the deletion.</summary>
    public class SetupMFPInfoTests : IClassFixture<DeviceFixture>
    {
        private const int DescriptionPort = DeviceFixture.DescriptionPort;
        private readonly MfpDevice m_Device;

        public SetupMFPInfoTests(DeviceFixture fixture)
        {
            m_Device = fixture.Device;
        }

        /// <summary>
        /// Port 0 makes the system pick an unused loopback port; the listener is stopped at once so
        /// the caller can bind that port.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Reads the description first and requires it to succeed, then applies the common setting
        /// and then the communication setting. Port, 5 s timeout and Administrator user are the
        /// same every time. A wrong password still connects; it shows up as status 2 on later
        /// requests.
        /// </summary>
        private static SetupMFPInfo Connect(string password)
        {
            SetupMFPInfo info = new SetupMFPInfo("127.0.0.1", "0011223344AA");
            DeviceDescription description = new DeviceDescription();
            Assert.True(info.GetDeviceDescription(ref description));
            SetupOpenAPISetting setting = new SetupOpenAPISetting
            {
                Port = DescriptionPort, Timeout = 5000, UserName = "Administrator", UserPassword = password,
                SETUP_FunctionVer_Major = 3, SETUP_FunctionVer_Minor = 5, OpenAPILogFilePath = Path.GetTempPath()
            };
            info.InitCommonLibrarySetting(setting);
            Assert.True(info.InitDeviceCommunicationSetting(setting));
            return info;
        }

        /// <summary>
        /// TotalStatus "1" is success; any other status fails the calling test.
        /// </summary>
        private static ResGetApplicationList List(SetupMFPInfo info)
        {
            ResGetApplicationList list = new ResGetApplicationList();
            Assert.Equal("1", info.GetApplicationList(ref list).TotalStatus);
            return list;
        }

        [Fact]
        public void ListsAndDeletesTheRegisteredApplications()
        {
            SetupMFPInfo info = Connect("12345678");
            ResGetApplicationList list = List(info);
            int count = list.ApplicationRegistrationList.ApplicationRegistration.Length;
            // The reported ArraySize must equal the number of entries returned.
            Assert.Equal(count.ToString(), list.ApplicationRegistrationList.ArraySize);
            ApplicationRegistration setup = Array.Find(list.ApplicationRegistrationList.ApplicationRegistration, a => a.No == "2");
            Assert.Equal("Setup Two", setup.Name);
            // The application type is the part before the slash of the 6/3.5 version.
            Assert.Equal("6", setup.FunctionVersion.ApplicationType);

            // The deletion stays on the shared device for the other tests in this class, which
            // touch only No 3 or the list.
            Assert.Equal("1", info.DeleteApplication(2).TotalStatus);
            list = List(info);
            Assert.Equal((count - 1).ToString(), list.ApplicationRegistrationList.ArraySize);
            Assert.DoesNotContain(list.ApplicationRegistrationList.ApplicationRegistration, a => a.No == "2");
            // An application that is no longer registered cannot be deleted again.
            Assert.Equal("2", info.DeleteApplication(2).TotalStatus);
        }

        [Fact]
        public void ADeviceThatReportsNoImplementVersionIsReached()
        {
            XDocument description;
            using (WebClient web = new WebClient())
            {
                description = XDocument.Parse(web.DownloadString("http://127.0.0.1:" + DescriptionPort + "/DeviceDescription"));
            }
            // Removes ImplementVersion at any depth of the document.
            description.Descendants("ImplementVersion").Remove();
            // Answers this client in place of the stand-in's description until the test ends.
            HttpMessageServer.Register(new OpenAPISDK.CommonLibrary.IF.ReceiveSetting { Port = DescriptionPort }, "/DeviceDescription", "127.0.0.1",
                (xml, remote) => description.ToString(SaveOptions.DisableFormatting));
            try
            {
                // Passes if connecting and listing both succeed without the version.
                List(Connect("12345678"));
            }
            finally
            {
                // The handler is removed even when connecting fails, so later tests read the
                // unmodified description.
                HttpMessageServer.Unregister(DescriptionPort, "/DeviceDescription", "127.0.0.1");
            }
        }

        [Fact]
        public void TheDeviceRefusesAWrongAdministratorPassword()
        {
            // Connecting succeeds with any password. The device refuses the requests themselves,
            // with status 2 for both listing and deleting.
            SetupMFPInfo info = Connect("wrong");
            ResGetApplicationList list = new ResGetApplicationList();
            Assert.Equal("2", info.GetApplicationList(ref list).TotalStatus);
            Assert.Equal("2", info.DeleteApplication(3).TotalStatus);
            // No 3 must still be registered, so the refused delete changed nothing.
            Assert.Contains("3", m_Device.Applications.Numbers);
        }
    }

    /// <summary>DeleteTool's device search (frmMain.SearchDevice) against the stand-in's SNMP agent on 127.0.0.1.</summary>
    public class SearchTests : IDisposable
    {
        private readonly MfpDiscovery m_Discovery;
        private readonly int m_SnmpPort = SetupMFPInfoTests.FreePort();

        public SearchTests()
        {
            // The agent accepts v1 requests only with community public and v3 requests for user
            // initial. It reports the name and MAC the assertions expect.
            m_Discovery = new MfpDiscovery("127.0.0.1", 50001, "public", "initial", "MFP-01", "0011223344AA");
            m_Discovery.StartSnmp(m_SnmpPort);
        }

        public void Dispose()
        {
            m_Discovery.Dispose();
        }

        /// <summary>
        /// Every search turns off UPnP, sends SNMP to this test's agent port, keeps the waits short
        /// and covers only 127.0.0.1. SearchDevice returns true even when nothing is found, as the
        /// community test relies on.
        /// </summary>
        private ArrayList Search(MFPSearchSetting setting, out ArrayList macs)
        {
            setting.IsUpnp = false;
            setting.Port = (ushort)m_SnmpPort;
            setting.SessionTime = 1000;
            setting.BroadCastTime = 1;
            ArrayList ips = new ArrayList();
            macs = new ArrayList();
            using (frmMain form = new frmMain())
            {
                Assert.True(form.SearchDevice(setting, "127.0.0.1", "127.0.0.1", ref ips, ref macs, new ProgressDialog()));
            }
            return ips;
        }

        [Fact]
        public void FindsTheDeviceByPingAndSnmpV1()
        {
            ArrayList macs;
            ArrayList ips = Search(new MFPSearchSetting { Community = "public" }, out macs);
            Assert.Equal(new object[] { "127.0.0.1" }, ips.ToArray());
            Assert.Equal(new object[] { "0011223344AA" }, macs.ToArray());
        }

        [Fact]
        public void FindsTheDeviceByBroadcastAndSnmpV3()
        {
            ArrayList macs;
            // IsVerison1 false switches to SNMP v3 as user initial, and the broadcast list limits
            // the broadcast to loopback.
            ArrayList ips = Search(new MFPSearchSetting { IsVerison1 = false, UserName = "initial", IsBroadcastSearch = true, BroadCastList = new[] { "127.0.0.1" } }, out macs);
            Assert.Equal(new object[] { "127.0.0.1" }, ips.ToArray());
            Assert.Equal(new object[] { "0011223344AA" }, macs.ToArray());
        }

        [Fact]
        public void AnAgentOfAnotherCommunityIsNotFound()
        {
            ArrayList macs;
            // The agent does not answer the unknown community, so no address or MAC is added.
            Assert.Empty(Search(new MFPSearchSetting { Community = "private" }, out macs));
        }
    }
}
