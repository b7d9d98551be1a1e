/*
 * Runs an in-process MfpDevice with three applications registered, one of them carrying the
 * capture application's name, and drives MFPManager against it over loopback. Both tests share the
 * fixture, so the device keeps its application list between them. They check results by asking the
 * device's setup function directly with the administrator password. Each test-class constructor
 * first sets the preferences MFPManager reads: the preference file and the loopback interface
 * name.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml.Linq;
using MfpStub;
using Xunit;

namespace DRADEZA.Tests
{
    /// <summary>
    /// The MFP stand-in (stubs/mfp) in process, with an old copy of the capture application already
    /// registered. MFPManager reads the device description on the port every device serves it (50001).
    /// </summary>
    public sealed class MfpFixture : IDisposable
    {
        public const string AdminPassword = "12345678";
        public readonly MfpDevice Device;

        public MfpFixture()
        {
            Assert.NotNull(RunFolder.Root);
            // Port 0 lets the system pick a free port. The listener is stopped at once so the
            // device can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var appPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Device = new MfpDevice("127.0.0.1", appPort, 50001, "1/3.6", "MFP-01", "0011223344AA");
            Device.SetupFunctionVersion = "6/3.5";
            // Entry 2 carries the capture application's name with function version 1/3.1. This is
            // the copy the register test expects to find and replace.
            Device.Applications = new MfpApplications("1:SCAN_D:Scan Type D:1/3.6;2:OBS:" + OBSConst.MFP_APPLICATON_NAME + ":1/3.1;3:AUTH:Card Login:5/2.0", AdminPassword, "MFP-01");
            Device.Start();
        }

        /// <summary>Asks the device's setup function directly, as the administrator.</summary>
        public XElement Ask(string request, params object[] parts)
        {
            // Every request carries the administrator password under
            // DeviceLogin/OperatorInfo/UserPassword, followed by any extra elements passed in
            // parts.
            var xml = new XElement(request, new XElement("DeviceLogin", new XElement("OperatorInfo", new XElement("UserPassword", AdminPassword))), parts);
            return XElement.Parse(Device.Applications.OnSetupRequest(xml.ToString(), "127.0.0.1"));
        }

        public string[] Names()
        {
            // Returns each application's Name in list order. Tests compare these lists before and
            // after MFPManager calls.
            return Ask("AppReqExtGetApplicationList").Descendants("Name").Select(n => n.Value).ToArray();
        }

        public void Dispose()
        {
            Device.Dispose();
        }
    }

    public class MfpManagerTests : IClassFixture<MfpFixture>
    {
        private readonly MfpFixture _mfp;

        public MfpManagerTests(MfpFixture mfp)
        {
            _mfp = mfp;
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            // First throws if there is no loopback interface. Its name is stored as
            // PREF_NAMECARTE_IP before every test.
            var loopback = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            OPI.PreferencesManager.SetAttributeValue(OBSConst.PREF_NAMECARTE_IP, loopback.Name, true);
        }

        private static Mfp Printer(string adminPassword)
        {
            // Every call uses address 127.0.0.1. Only the administrator password differs between
            // the tests.
            return new Mfp("", "127.0.0.1", "", adminPassword, "openapi", "openapi-pwd");
        }

        [Fact]
        public void RegistersInPlaceOfTheOldCopyThenCleansIt()
        {
            Assert.True(MFPManager.MfpExist("127.0.0.1"));
            // A value that is not a number, to exercise the port fallback asserted below.
            OPI.PreferencesManager.SetAttributeValue("OPEN_API_PORT", "not a port", true);

            Assert.True(MFPManager.RegisterApplicationOnMFP(Printer(MfpFixture.AdminPassword)));

            // A bad callback port falls back to 50002, and the preference is mended.
            Assert.Equal(50002, MFPManager.openApiServerPort);
            Assert.Equal("50002", OPI.PreferencesManager.GetValueOfAttribute("OPEN_API_PORT"));
            Assert.Equal((ushort)50001, MFPManager.PORT);
            Assert.True(MFPManager.deleteSucceded);
            Assert.Equal(OBSConst.mfpPanelName, _mfp.Device.Applications.ButtonName);
            // Single throws if the name appears zero times or twice. This also shows the old copy
            // was replaced rather than joined by a second one.
            var ours = _mfp.Ask("AppReqExtGetApplicationList").Descendants("ApplicationRegistration")
                .Single(a => (string)a.Element("Name") == OBSConst.MFP_APPLICATON_NAME);
            Assert.Equal("OBS", (string)ours.Element("ID"));
            Assert.Equal("3", (string)ours.Element("FunctionVersion").Element("Major"));
            // The new copy carries the logo and the six common icons; the old one had none.
            var details = _mfp.Ask("AppReqExtGetApplicationDetails", new XElement("ApplicationRegistration", new XElement("No", (string)ours.Element("No"))));
            // Seven entries: the logo plus the six common icons.
            Assert.Equal("7", (string)details.Element("IconList").Element("ArraySize"));

            Assert.True(MFPManager.CleanAppOnMFP(Printer(MfpFixture.AdminPassword)));
            // Only the two other applications remain, so cleaning removed the capture application
            // alone.
            Assert.Equal(new[] { "Scan Type D", "Card Login" }, _mfp.Names());
            // With nothing left to delete, cleaning still succeeds.
            Assert.True(MFPManager.CleanAppOnMFP(Printer(MfpFixture.AdminPassword)));
        }

        [Fact]
        public void AWrongAdministratorPasswordRegistersAndCleansNothing()
        {
            // The other test shares this device and may run first, so the baseline is read here
            // rather than fixed.
            var before = _mfp.Names();

            Assert.False(MFPManager.RegisterApplicationOnMFP(Printer("wrong")));
            Assert.False(MFPManager.CleanAppOnMFP(Printer("wrong")));

            // An unchanged list shows that neither refused call touched the device.
            Assert.Equal(before, _mfp.Names());
        }
    }
}
