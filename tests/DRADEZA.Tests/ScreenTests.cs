/*
 * Hosts DRADEZA screens on a plain Form, fills them in as a user would and checks what they keep
 * or send. Private controls are reached by reflection through Field. The assembly attribute runs
 * the tests one at a time, since they share the one run folder, its preference file and its queue
 * store. Each test constructor first touches RunFolder.Root so the install copy and its registry
 * entry exist before OBSConst is used. It then loads preferences and English texts.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEZA.Controls;
using DRADEZA.Forms.FolderNaming;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRADEZA.Tests
{
    /// <summary>
    /// The screens under Xvfb, shown on a form as their callers host them, filled in as a user
    /// would.
    /// </summary>
    public class ScreenTests
    {
        public ScreenTests()
        {
            // Reading Root runs RunFolder's static setup, which copies Install and writes
            // InstallDir, before OBSConst is first read on the next line.
            Assert.NotNull(RunFolder.Root);
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init("EN-GB", "EN-GB", OBSConst.I18N_FILE);
        }

        private static T Field<T>(object owner, string name)
        {
            // Looks up both public and non-public instance fields. A wrong name makes GetField
            // return null and the call fails with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static Form Show(Control control)
        {
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            form.Activate();
            // DoEvents lets the form's load and activation handlers run before the test touches
            // the control. The form is returned so the caller's using closes it.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// As a user types: the box has the focus while its text changes.
        /// </summary>
        private static void Type(TextBox box, string text)
        {
            box.Focus();
            Application.DoEvents();
            box.Text = text;
        }

        [Fact]
        public void ProxyScreenKeepsTheProxyEntered()
        {
            var proxy = new uctProxy();
            // The values are only checked after this form is disposed and preferences are
            // initialised again, so the test sees what reached the preference file.
            using (Show(proxy))
            {
                Assert.Equal("No proxy", Field<RadioButton>(proxy, "radioButtonNoProxy").Text);
                Field<RadioButton>(proxy, "radioButtonPersonalisedProxy").Checked = true;
                Type(Field<TextBox>(proxy, "ipAddress"), "127.0.0.1");
                Type(Field<TextBox>(proxy, "textBoxPort"), "3128");
            }

            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            var reopened = new uctProxy();
            using (Show(reopened))
            {
                Assert.True(Field<RadioButton>(reopened, "radioButtonPersonalisedProxy").Checked);
                Assert.False(Field<RadioButton>(reopened, "radioButtonNoProxy").Checked);
                Assert.Equal("127.0.0.1", Field<TextBox>(reopened, "ipAddress").Text);
                Assert.Equal("3128", Field<TextBox>(reopened, "textBoxPort").Text);
                Field<RadioButton>(reopened, "radioButtonNoProxy").Checked = true;
            }
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            Assert.Null(Utility.GetProxyConfig());
        }

        [Fact]
        public void OutputConfigKeepsTheFormatTypeAndQualityChosen()
        {
            var config = new uctOutputConfig();
            using (Show(config))
            {
                // The input type is set before the lists are filled, and the doc type list is
                // filled for PDF before DocType is set.
                config.InputType = "TIF";
                config.FillCbxOutputItems(new System.Collections.Generic.List<string> { "PDF", "TIF", "" });
                config.FillCbxQuality();
                config.OutputType = "PDF";
                config.FillCbxDocType(config.OutputType);
                config.DocType = "Text/Image";
                config.DocQuality = "High";

                Assert.Equal(2, config.cbxOutputType.Items.Count);
                Assert.Equal("PDF", config.OutputType);
                Assert.Equal("Text/Image", config.DocType);
                Assert.Equal("High", config.DocQuality);
            }
        }

        /// <summary>
        /// A queued document without a file path fills only part of its row; the row after it
        /// still stands for the next message, which Send puts back in the queue.
        /// </summary>
        [Fact]
        public void MonitorRowsStayWithTheirMessagesWhenARowCannotBeFilled()
        {
            // The queue store is pointed into the run folder before any queue is used.
            System.Environment.SetEnvironmentVariable("MSMQ_STORE", System.IO.Path.Combine(RunFolder.Root, "queue"));
            var scan = System.IO.Path.Combine(RunFolder.Root, "monitor.pdf");
            // The first document has an empty file path, so its row cannot be fully filled. The
            // second has a real path and TryTimes 4.
            new MSMQsender().ResendDocumentToMSMQ(new MSQDocument { File = "", WorkflowName = "Invoices", SourceOwner = "OBSPluginOutputFtp" }, "OBSPluginOutputFtp", false, "FTP_E1");
            new MSMQsender().ResendDocumentToMSMQ(new MSQDocument { File = scan, WorkflowName = "Invoices", SourceOwner = "OBSPluginOutputFtp", TryTimes = 4 }, "OBSPluginOutputFtp", false, "FTP_E1");
            // A check box column comes first, followed by five text columns. With
            // AllowUserToAddRows off, the grid holds only rows for queued messages.
            var grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            for (int i = 0; i < 5; i++)
            {
                grid.Columns.Add("c" + i, "c" + i);
            }

            var monitor = new OBSMonitorActions(ref grid);
            // Row 1 shows the second message's file name, so the partly filled row 0 still stands
            // for the first message.
            Assert.Equal("monitor.pdf", grid.Rows[1].Cells[2].Value);
            // Only the second row is ticked for sending.
            grid.Rows[1].Cells[0].Value = true;
            monitor.ExecuteSendAction();

            var queue = new System.Messaging.MessageQueue(MSMQConfigurationManager.oMSMQSettings.QueueName);
            var queued = queue.GetAllMessages().Select(m => OPI.ObjectXMLSerializer<MSQDocument>.XmlToObject(m.Body.ToString())).ToArray();
            // Both messages are still queued in their first order. The test expects the sent one's
            // TryTimes to go from 4 back to 1.
            Assert.Equal(new[] { "", scan }, queued.Select(d => d.File));
            Assert.Equal(new[] { 1, 1 }, queued.Select(d => d.TryTimes));
        }

        [Fact]
        public void OrderPopupMovesTheSelectedIndexUp()
        {
            // The popup splits the text at each #, so the list holds Supplier, Date and Number in
            // that order.
            using (var popup = new frmPopupOrderConcatIndex("Supplier#Date#Number"))
            {
                popup.Show();
                // Item 2 is Number. Moving it up places it above Date.
                popup.listIndex.Items[2].Selected = true;
                Field<Button>(popup, "btnUp").PerformClick();

                Assert.Equal(new[] { "Supplier", "Number", "Date" }, popup.listIndex.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Order of the indexes", popup.Text);
            }
        }
    }
}
