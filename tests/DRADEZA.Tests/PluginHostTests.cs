/*
 * Tests the plugin host with MarkingPlugin, a plugin compiled into this assembly and copied into
 * the install's bin folder as DRADEZA.Tests.dll. It is first run in admin mode in process, which
 * saves the Orders workflow. Then PluginHost.exe runs under mono on a saved document. The plugin
 * writes what it received to a ".done" file next to each document, so the test can check that the
 * later run saw the config and indexes the admin screen set.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRADEZA.Tests
{
    /// <summary>
    /// Its admin screen, once shown, sets its mark and the workflow's indexes; it marks each
    /// document it is handed with them, so the test sees the host ran it on what the screen set;
    /// its error is a text of the I18n file, and it logs.
    /// </summary>
    public class MarkingPlugin : PluginOutput
    {
        public override string getInfo() { return "marks documents"; }
        public override string getVersion() { return "1.0.0"; }
        public override string getLastModificationDate() { return string.Empty; }
        public override void createInfoUI() { }
        public override void createAdminUI()
        {
            // The Shown handler fills Config and ListIndex. The "Marked" title it then sets is
            // what the test's timer waits for before closing the form.
            AdminUI = new Form { Text = "Marking" };
            AdminUI.Shown += (sender, e) =>
            {
                Config["Mark"] = "checked";
                ListIndex.Add(new Index { Name = "Customer" });
                ListIndex.Add(new Index { Name = "Amount" });
                AdminUI.Text = "Marked";
            };
        }
        public override void createExecutionUI() { }
        public override bool isAdministrated() { return false; }
        public override void start() { }
        public override void stop() { }
        public override void afterActivation() { }
        public override void afterDesactivation() { }

        public override void start(ref DocumentQueue documentQueue)
        {
            foreach (var document in documentQueue.Queue)
            {
                // For example "DRADEZA.Tests checked Customer Amount": Name, the Mark value, then
                // each index name, separated by spaces.
                File.WriteAllText(document.File + ".done", Name + " " + Config["Mark"] + " " + string.Join(" ", ListIndex.Select(i => i.Name)));
                // The error comes from the I18n file under key Err_DDS. The test expects its text
                // in the host's printed output.
                document.MSQErrorMsg = OPI.I18n._("Err_DDS");
                // The log line lets the test check that the host's run writes to the install's log
                // file.
                OPI.LogFileManager.Info("marked " + document.File.Name, GetType());
            }
        }
    }

    public class PluginHostTests
    {
        public PluginHostTests()
        {
            Assert.NotNull(RunFolder.Root);
        }

        [Fact]
        public void HostRunsThePluginOnTheDocumentXmlWithTheWorkflowsIndexesAndPrintsItsValuesAndError()
        {
            // Overwrite is true so the copy replaces any earlier one in the bin folder.
            File.Copy(typeof(MarkingPlugin).Assembly.Location, Path.Combine(OBSConst.BIN_FOLDER, "DRADEZA.Tests.dll"), true);
            var document = Path.Combine(RunFolder.Root, "scan.pdf");
            File.WriteAllText(document, "scan");
            var saved = new SerializableDocument { File = document };
            saved.Indexes.Add(new Index { Name = "Customer", Value = "Acme" });
            // The host receives this XML path, not the PDF itself.
            OPI.ObjectXMLSerializer<SerializableDocument>.Save(saved, document + ".xml");
            // The admin run makes the workflow; the test closes the screen once it has set the mark.
            using (var timer = new Timer { Interval = 100 })
            {
                // This Windows Forms timer ticks while the admin form's message loop runs. It
                // closes the form only once its title is "Marked", so Main can return.
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Text == "Marked").ToList().ForEach(f => f.Close());
                timer.Start();
                // The arguments are the plugin name, the --admin switch and the workflow name.
                // Exit code 0 is expected.
                Assert.Equal(0, PluginHost.Program.Main(new[] { "DRADEZA.Tests", "--admin", "Orders" }));
            }

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(RunFolder.OutputFolder, "PluginHost.exe") + "\" DRADEZA.Tests \"" + document + ".xml\" Orders")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            string printed;
            using (var host = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit so a full pipe cannot
                // block the child.
                printed = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
            }

            Assert.Equal("DRADEZA.Tests checked Customer Amount", File.ReadAllText(document + ".done"));
            // The expected line holds the file name, each index as Name=Value, then the I18n error
            // text.
            Assert.Contains("scan.pdf: Customer=Acme | error: The document could not be sent to the portal", printed);
            Assert.Contains("marked scan.pdf", File.ReadAllText(OBSConst.LogFile));
        }
    }
}
