/*
 * Runs OBSBarCodeSplitter.exe under mono on a scanned document described in XML and on a saved
 * workflow, then loads the list of documents the tool writes. The workflow holds the barcode
 * plugin's configuration. The test checks where the scan was cut, which pages were dropped and
 * which index each part received. It also checks that a call missing arguments writes nothing and
 * logs the error.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DRADEZA;
using Xunit;

namespace OBSCapture.Tests
{
    public class BarcodeSplitterTests
    {
        private static readonly string Exe = Path.Combine(RunFolder.OutputFolder, "OBSBarCodeSplitter.exe");

        private static int Split(params string[] args)
        {
            // Each argument is wrapped in quotes so a path containing spaces stays a single
            // argument.
            var start = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false };
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// A workflow whose barcode plugin cuts at "INV-" barcodes and drops the barcode pages, in
        /// the install's workspace, whose preferences the splitter reads.
        /// </summary>
        private static string Workflow()
        {
            Directory.CreateDirectory(OBSConst.WORKFLOWS_FOLDER);
            var workflow = new Workflow();
            // The index named by IndexName receives the barcode text that starts each new
            // document.
            var barcode = new WorkflowPlugin { Name = "OBSPluginProcessingBarCodePro", Config = new OPI.XmlSerializableDictionary<string, string>() };
            barcode.Config["BarcodeRegex"] = "^INV-";
            barcode.Config["DeleteBarcodePage"] = "True";
            barcode.Config["IndexName"] = "Invoice";
            workflow.WorkflowConfiguration.WorkflowPlugins.Add(barcode);
            workflow.WorkflowConfiguration.WorkflowPlugins.Add(new WorkflowPlugin { Name = "OBSPluginOutputFtp", Config = new OPI.XmlSerializableDictionary<string, string>() });
            // The path is built by concatenation, so WORKFLOWS_FOLDER must end with a separator.
            var path = OBSConst.WORKFLOWS_FOLDER + "invoices.wf";
            OPI.ObjectXMLSerializer<Workflow>.Save(workflow, path);
            return path;
        }

        [Fact]
        public void SplitsAtTheBarcodePagesAndNeedsAllSixArguments()
        {
            // Six pages, indexes 0 to 5, with "INV-001" at 1 and "INV-002" at 4.
            var scan = RunFolder.Scan("batch.tif", "-", "INV-001", "-", "-", "INV-002", "-");
            var input = Path.Combine(RunFolder.Root, "batch.xml");
            OPI.ObjectXMLSerializer<SerializableDocument>.Save(new SerializableDocument { File = scan, WorkflowName = "invoices" }, input);
            var output = Path.Combine(RunFolder.Root, "batch-split.xml");

            // With four arguments the tool logs IndexOutOfRangeException and writes no output.
            Split(input, Workflow(), output, OBSConst.I18N_FILE);
            Assert.False(File.Exists(output));
            Assert.Contains("IndexOutOfRangeException", File.ReadAllText(OBSConst.LogFile));

            Split(input, Workflow(), output, OBSConst.I18N_FILE, "EN-GB", "Pro");
            var documents = OPI.ObjectXMLSerializer<List<SerializableDocument>>.Load(output);

            // Trace: cuts at pages 1 and 4, which are dropped, leave {0}, {2, 3} and {5}.
            Assert.Equal(new[] { "0", "2 3", "5" }, documents.Select(d => string.Join(" ", d.ListPages)).ToArray());
            // The part before the first barcode gets no Invoice value. Each later part gets its
            // barcode's text.
            Assert.Equal(new[] { "", "INV-001", "INV-002" }, documents.Select(d => string.Join("", d.Indexes.Where(i => i.Name == "Invoice").Select(i => i.Value))).ToArray());
            // Every part still points at the original scan and differs only in its page list.
            Assert.All(documents, d => Assert.Equal(scan, d.File));
        }
    }
}
