/*
 * Checks the MFP settings screen against a setting saved on disk: a blank-alias edit is refused
 * and the file is kept, a rename registers the application on a local MfpDevice stub, and delete
 * removes it again along with every .setting file. The test saves the setting, starts the stub on
 * a free port, and builds the plugin's admin form. It then drives the modal form through Ui.Run
 * steps that record values. The assertions run after the form has closed and before the stub is
 * disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using DRADEZA;
using MfpStub;
using Xunit;

namespace OBSCapture.Tests
{
    public class MfpSettingsTests
    {
        /// <summary>
        /// The stub's application list is guarded by this password, and the saved setting carries
        /// it encrypted, so the screen and Applications both log in with it.
        /// </summary>
        private const string AdminPassword = "12345678";

        private static string[] Applications(MfpDevice device)
        {
            // A minimal application-list request that carries only the operator password.
            var request = new XElement("AppReqExtGetApplicationList", new XElement("DeviceLogin", new XElement("OperatorInfo", new XElement("UserPassword", AdminPassword))));
            // The request goes straight to the stub's setup handler rather than over the network,
            // and every Name element of the reply is returned in document order.
            return XElement.Parse(device.Applications.OnSetupRequest(request.ToString(), "127.0.0.1")).Descendants("Name").Select(n => n.Value).ToArray();
        }

        /// <summary>
        /// The licence grants no MFP here, so the entry is one an earlier install saved; the
        /// screen edits it (registering the application on the MFP stand-in) and deletes it
        /// (cleaning the application off).
        /// </summary>
        [Fact]
        public void EditsAndDeletesTheSavedMfpWithinTheLicence()
        {
            // Reading Root runs RunFolder's Prepare, so the run's install tree and registry exist
            // before OBSConst's folders are used.
            Assert.NotNull(RunFolder.Root);
            Directory.CreateDirectory(OBSConst.MFP_FOLDER);
            // The file is named after the alias, which is how the later check that Hall.setting
            // still exists tells whether the refused edit left the entry alone.
            OPI.ObjectXMLSerializer<Mfp>.Save(new Mfp("Hall", "127.0.0.1", "", Utility.EncryptString(AdminPassword), "openapi", Utility.EncryptString("openapi-pwd")), OBSConst.MFP_FOLDER + "Hall.setting");
            // Port 0 lets the system pick an unused loopback port. The listener is stopped at once
            // so that the stub can bind to that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var appPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            using (var device = new MfpDevice("127.0.0.1", appPort, 50001, "1/3.6", "MFP-01", "0011223344AA"))
            {
                device.SetupFunctionVersion = "6/3.5";
                // The stub starts with one application, Scan Type D. A registration should add the
                // plugin's own application after it, and a delete should leave only this one.
                device.Applications = new MfpApplications("1:SCAN_D:Scan Type D:1/3.6", AdminPassword, "MFP-01");
                device.Start();
                var plugin = new OBSPluginInputOpenAPI.PluginInputOpenAPI();
                plugin.createAdminUI();
                Form settings = plugin.AdminUI;
                ListBox list = Ui.Find<ListBox>(settings, "lbxMFP");
                string[] listed = null;
                string[] registered = null;
                bool keptAfterRefusal = false;

                // Steps run in order, each waiting for its condition: first the form shows Hall in
                // the alias box, then any message box is answered Yes, then the form is closed
                // once no message box is left.
                Ui.Run(() => settings.ShowDialog(),
                    Ui.When(() => settings.Visible && Ui.Find<TextBox>(settings, "txtMFPAlias").Text == "Hall", () =>
                    {
                        // Values are captured inside the step because the list and the device
                        // state are only meaningful while the form is open.
                        listed = list.Items.Cast<string>().ToArray();
                        Ui.Find<CheckedListBox>(settings, "cbxlistCartesReseaux").SetItemChecked(0, true);
                        // An edit that the checks turn down (here an empty alias) leaves the saved entry.
                        Ui.Find<TextBox>(settings, "txtMFPAlias").Text = " ";
                        Ui.Find<Button>(settings, "cmdValider").PerformClick();
                        // The setting file still exists only if the blank alias was refused.
                        keptAfterRefusal = File.Exists(OBSConst.MFP_FOLDER + "Hall.setting");
                        Ui.Find<TextBox>(settings, "txtMFPAlias").Text = "Office";
                        Ui.Find<Button>(settings, "cmdValider").PerformClick();
                        // Read between the rename and the delete, so it shows the registered
                        // state.
                        registered = Applications(device);
                        Ui.Find<Button>(settings, "cmdDelete").PerformClick();
                    }),
                    Ui.When(() => Ui.MessageBox() != null, () => Ui.Answer(Ui.MessageBox(), "Yes")),
                    Ui.When(() => Ui.MessageBox() == null, () => settings.Close()));

                Assert.Equal(new[] { "Hall" }, listed);
                Assert.True(keptAfterRefusal);
                // The expected order puts the stub's existing application first and the plugin's
                // application after it.
                Assert.Equal(new[] { "Scan Type D", OBSConst.MFP_APPLICATON_NAME }, registered);
                Assert.Equal(new[] { "Scan Type D" }, Applications(device));
                // MFP_FOLDER ends with a separator, as the concatenation on the save line shows,
                // so it is trimmed before listing. No .setting file may remain, neither Hall nor
                // Office.
                Assert.Empty(Directory.GetFiles(OBSConst.MFP_FOLDER.TrimEnd('\\'), "*.setting"));
            }
        }
    }
}
