/*
 * Runs the manual indexing plug-in end to end through PluginHost under Ui.Run and checks what it
 * sends. The setup writes a two-item list to the list database and saves a workflow named Manual
 * with three indexes. It copies the test's plug-in assembly into the bin folder and writes a scan
 * with a sidecar XML carrying a barcode index. The steps first leave the mandatory field empty,
 * then give an impossible date, and each time answer the message box. Then the test pastes the
 * number, sends the first page, deletes the next and sends the last. Finally it checks the
 * messages, the console summary and the indexes of both sent documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using OBSPluginProcessingIndexManagerPro;
using Xunit;

namespace OBSCapture.Tests
{
    public class ManualIndexingTests
    {
        /// <summary>
        /// Properties come as name and value pairs. An odd count fails with
        /// IndexOutOfRangeException at properties[i + 1].
        /// </summary>
        private static Index Definition(string name, string type, params string[] properties)
        {
            var index = new Index { Name = name, Type = type, Value = string.Empty, PluginProducer = OBSConst.ObsPluginProcessingIndexManagerPro, Properties = new OPI.XmlSerializableDictionary<string, string>() };
            for (int i = 0; i < properties.Length; i += 2)
            {
                index.Properties[properties[i]] = properties[i + 1];
            }
            return index;
        }

        [Fact]
        public void KeepsTheTypedValuesSendsAndDeletesPages()
        {
            Assert.NotNull(RunFolder.Root);
            OPI.PreferencesManager.SetAttributeValue(OBSConst.PREF_SHOW_SAVE_ALL_DOC, "false", true);
            LISTDB.AddList("Document types");
            int list = LISTDB.MaxId("LIST");
            foreach (var item in new[] { "Invoice", "Order" })
            {
                LISTDB.AddItem(item);
                LISTDB.AddListItem(LISTDB.MaxId("ITEM"), list);
            }
            // The workflow's indexes, which the host hands the plug-in.
            var workflow = new Workflow();
            workflow.WorkflowConfiguration.WorkflowPlugins.Add(new WorkflowPlugin { Name = "OBSPluginProcessingIndexManagerPro" });
            var number = Definition("Number", "text", "INDEX_FORMAT", "T(10)");
            number.IsMandatory = true;
            workflow.WorkflowConfiguration.Indexes.Add(number);
            // LIST_NAME holds the list's numeric ID as text, so item index 1 of this list is
            // Order.
            workflow.WorkflowConfiguration.Indexes.Add(Definition("Kind", "list", "LIST_NAME", list.ToString(), "FIXED_DEPTH", "False", "INDEX_SEPARATOR", "", "INCLUDE_ALL_ITEM", "False", "INCLUDE_ALL_PATH_INDEX", "False"));
            workflow.WorkflowConfiguration.Indexes.Add(Definition("Dated", "date", "INDEX_FORMAT", "D(FR: jj/mm/aaaa)"));
            Directory.CreateDirectory(OBSConst.WORKFLOWS_FOLDER);
            OPI.ObjectXMLSerializer<Workflow>.Save(workflow, OBSConst.WORKFLOWS_FOLDER + "Manual.wf");
            // The assembly holding uctPictureView is copied under the plug-in's file name, the
            // name given as Main's first argument.
            File.Copy(typeof(uctPictureView).Assembly.Location, Path.Combine(OBSConst.BIN_FOLDER, "OBSPluginProcessingIndexManagerPro.dll"), true);
            var scan = RunFolder.Scan("manual.tif", "-", "-", "-");
            // The document comes with a barcode index read before it, which has no field here.
            var scanned = new SerializableDocument { File = scan };
            scanned.Indexes.Add(new Index { Name = "Barcode", Type = "LadBarCode", Value = "INV-7", Properties = new OPI.XmlSerializableDictionary<string, string>() });
            // The sidecar path scan + ".xml" is the document file handed to Main.
            OPI.ObjectXMLSerializer<SerializableDocument>.Save(scanned, scan + ".xml");

            uctPictureView view = null;
            // Searches nested controls and takes the last control found with that name.
            Func<string, Control> field = name => view.Controls.Find(name, true).Last();
            var sent = new List<Document>();
            string mandatoryMessage = null;
            string dateMessage = null;
            var console = new StringWriter();
            var output = Console.Out;
            Console.SetOut(console);
            try
            {
                // The first step waits for the view with Next enabled, then clicks Next with the
                // mandatory Number still empty.
                Ui.Run(() => Assert.Equal(0, PluginHost.Program.Main(new[] { "OBSPluginProcessingIndexManagerPro", scan + ".xml", "Manual" })),
                    Ui.When(() => (view = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<uctPictureView>()).FirstOrDefault()) != null && view.BtnNext.Enabled, () => view.BtnNext.PerformClick()),
                    Ui.When(() => Ui.MessageBox() != null, () =>
                    {
                        mandatoryMessage = Ui.MessageText(Ui.MessageBox());
                        Ui.Answer(Ui.MessageBox(), "OK");
                    }),
                    Ui.When(() => Ui.MessageBox() == null, () =>
                    {
                        field("Number").Text = "A-42";
                        ((ComboBox)field("Kind")).SelectedIndex = 1;
                        // 31/02/2025 is not a real date, so the next message box is the date
                        // error.
                        field("Dated").Text = "31/02/2025";
                        view.BtnNext.PerformClick();
                    }),
                    Ui.When(() => Ui.MessageBox() != null, () =>
                    {
                        dateMessage = Ui.MessageText(Ui.MessageBox());
                        Ui.Answer(Ui.MessageBox(), "OK");
                    }),
                    Ui.When(() => Ui.MessageBox() == null, () =>
                    {
                        // After the date error nothing has been sent yet.
                        Assert.Null(view.DocumentTobeSent);
                        // The number copied from the text with the Copy item, pasted with Paste.
                        var text = (RichTextBox)field("richTextBox1");
                        text.Text = "Ref A-42";
                        // In "Ref A-42", starting at index 4 with length 4, the selection covers
                        // "A-42".
                        text.Select(4, 4);
                        view.cCopy.PerformClick();
                        field("Number").Text = "";
                        field("Number").Focus();
                        view.cPaste.PerformClick();
                        Assert.Equal("A-42", field("Number").Text.Trim());
                        field("Dated").Text = "28/02/2025";
                        // The first page in the list is ticked and sent, which gives the page list
                        // "0".
                        view.ImagePreview.Controls.OfType<CheckedListBox>().First().SetItemChecked(0, true);
                        view.BtnNext.PerformClick();
                        sent.Add(view.DocumentTobeSent);
                        // After that send, the first item is page 1. Ticking it and clicking
                        // Delete opens the confirmation, which the next step answers with Yes.
                        view.ImagePreview.Controls.OfType<CheckedListBox>().First().SetItemChecked(0, true);
                        view.BtnDelete.PerformClick();
                    }),
                    Ui.When(() => Ui.MessageBox() != null, () => Ui.Answer(Ui.MessageBox(), "Yes")),
                    Ui.When(() => Ui.MessageBox() == null, () =>
                    {
                        // One page, page 2, remains, so the second send gives the page list "2".
                        Assert.Equal(1, view.ImagePreview.nbRemainingPages);
                        view.BtnNext.PerformClick();
                        sent.Add(view.DocumentTobeSent);
                    }));
            }
            finally
            {
                Console.SetOut(output);
            }

            Assert.Equal("Fill in the mandatory index \"Number\"", mandatoryMessage);
            Assert.Equal(OPI.I18n._("ControlPictureView.msg.dateincorrect") + ": Dated", dateMessage);
            Assert.Contains("2 document(s) handed on", console.ToString());
            // Page 1 was deleted, so the two sends carry pages 0 and 2.
            Assert.Equal(new[] { "0", "2" }, sent.Select(d => string.Join(" ", d.ListPages)).ToArray());
            foreach (var document in sent)
            {
                Assert.Equal(scan, document.File.FullName);
                // Both sent documents keep the barcode from the sidecar, which has no field on the
                // screen, and the values typed for the first send.
                Assert.Equal("INV-7", document.Indexes.Single(i => i.Name == "Barcode").Value);
                Assert.Equal("A-42", document.Indexes.Single(i => i.Name == "Number").Value.Trim());
                Assert.Equal("Order", document.Indexes.Single(i => i.Name == "Kind").Value);
                Assert.Equal("28/02/2025", document.Indexes.Single(i => i.Name == "Dated").Value);
            }
        }
    }
}
