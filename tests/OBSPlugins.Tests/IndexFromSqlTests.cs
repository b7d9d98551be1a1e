/*
 * Tests the processing plugin that fills an index from an SQL query, against a MariaDB fixture
 * shared by all tests of the class. Each document gets a Customer index first and a new index
 * built from the SQL index second. The plugin is started on a queue of these documents, and the
 * tests read the second index's value and the ignored flag. The query holds a <<Customer>>
 * placeholder that takes the document's Customer value. The screen tests configure an index
 * through frmListIndex and frmConfigIndex for an ODBC source and for the MySQL type. They then
 * check the stored properties and run the stored index on a document.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using OBSPluginProcessingIndexFromSQL;
using Xunit;

namespace OBSPlugins.Tests
{
    public class IndexFromSqlTests : IClassFixture<MariaDbFixture>
    {
        /// <summary>
        /// The fixture lives as long as the class's tests, so rows one test inserts are still there
        /// for the others.
        /// </summary>
        private readonly MariaDbFixture _db;

        public IndexFromSqlTests(MariaDbFixture db)
        {
            Assert.NotNull(RunFolder.Root);
            _db = db;
        }

        /// <summary>
        /// Index order matters: the tests read the SQL index at position 1, after Customer at 0.
        /// </summary>
        private static Document Scan(string customer, Index sqlIndex)
        {
            var document = new Document(System.IO.Path.Combine(RunFolder.Root, "scan.pdf"));
            document.Indexes.Add(new Index { Name = "Customer", Type = "text", Value = customer, PluginProducer = "Index Manager" });
            // Each document gets its own Index object built from the SQL index, rather than
            // sharing the one passed in.
            document.Indexes.Add(new Index(sqlIndex));
            return document;
        }

        /// <summary>
        /// The plugin is loaded again on every call, and the documents are queued in argument
        /// order.
        /// </summary>
        private static List<Document> Run(params Document[] documents)
        {
            var plugin = PluginAPI.loadPluginByName("OBSPluginProcessingIndexFromSQL");
            var queue = new DocumentQueue();
            foreach (var document in documents)
            {
                queue.Queue.Enqueue(document);
            }
            // The queue is passed by reference, so the documents are read back from whatever queue
            // start leaves behind.
            plugin.start(ref queue);
            return queue.Queue.ToList();
        }

        [Fact]
        public void EachSqlIndexIsFilledFromItsQueryAndAnEmptyMandatoryValueIgnoresTheDocument()
        {
            // The index is mandatory, so a query that returns no value marks the document as
            // ignored.
            var index = new Index { Name = "CustomerName", Type = "IndexFromSql", PluginProducer = "Index From SQL", IsMandatory = true };
            index.Properties.Add("sgbd", "MySQL");
            index.Properties.Add("Serveur", "127.0.0.1");
            index.Properties.Add("Port", _db.Port.ToString());
            index.Properties.Add("BD", "crm");
            index.Properties.Add("Login", "scanner");
            // The password is stored encrypted, as the plugin's settings keep it.
            index.Properties.Add("Password", Utility.EncryptString("s3cret"));
            index.Properties.Add("Requete", "SELECT name FROM customers WHERE code = '<<Customer>>'");

            // C042 and O'B7 each find a name; the quote inside O'B7 does not break the query. C999
            // finds nothing, so its value stays null and, the index being mandatory, its document
            // is ignored.
            var documents = Run(Scan("C042", index), Scan("O'B7", index), Scan("C999", index));

            Assert.Equal(new[] { "Acme", "O'Brien & Co", null }, documents.Select(d => d.Indexes[1].Value));
            Assert.Equal(new[] { false, false, true }, documents.Select(d => d.IsIgnored));
        }

        /// <summary>
        /// A value goes to the server as it was read, with its backslash; a placeholder within a
        /// longer quoted text takes the value in its place.
        /// </summary>
        [Fact]
        public void AValueWithABackslashOrWithinALongerQuotedTextIsLookedUpAsRead()
        {
            // CHAR(92) builds a code that contains a backslash, and the table also gets D42. The
            // test can then tell whether the backslash reached the server or was taken as an
            // escape.
            _db.Sql("INSERT INTO crm.customers VALUES (CONCAT('D', CHAR(92), '42'), 'Dee & Sons'), ('D42', 'Dalton');");
            var index = new Index { Name = "CustomerName", Type = "IndexFromSql", PluginProducer = "Index From SQL" };
            index.Properties.Add("sgbd", "MySQL");
            index.Properties.Add("Serveur", "127.0.0.1");
            index.Properties.Add("Port", _db.Port.ToString());
            index.Properties.Add("BD", "crm");
            index.Properties.Add("Login", "scanner");
            index.Properties.Add("Password", Utility.EncryptString("s3cret"));
            // The second condition puts the placeholder after O'' inside a quoted text, so the
            // value B7 makes it compare against O'B7.
            index.Properties.Add("Requete", "SELECT name FROM customers WHERE code = '<<Customer>>' OR code = 'O''<<Customer>>'");

            var documents = Run(Scan("D\\42", index), Scan("B7", index));

            Assert.Equal(new[] { "Dee & Sons", "O'Brien & Co" }, documents.Select(d => d.Indexes[1].Value));
        }

        /// <summary>
        /// frmListIndex adds the index and opens frmConfigIndex, where the ODBC source is picked
        /// and the query tested before it is kept; the plug-in then runs it through the source.
        /// </summary>
        [Fact]
        public void TheAdminScreensConfigureAndTestAQueryOnAnOdbcSource()
        {
            // The index list is static and shared, so it is reset to a single Customer index
            // before the screens use it.
            PluginAPI.ListIndex.Clear();
            PluginAPI.ListIndex.Add(new Index { Name = "Customer", Type = "text", PluginProducer = "Index Manager" });
            var plugin = PluginAPI.loadPluginByName("OBSPluginProcessingIndexFromSQL");
            DataTable tested = null;
            Screens.Run(screens =>
            {
                plugin.createAdminUI();
                var list = (frmListIndex)plugin.AdminUI;
                list.Show();
                list.txtBoxIndexName.Text = "CustomerName";
                list.checkBoxMandatory.Checked = true;
                // btnNew adds the named index to the list; the configuration form opens later,
                // from btnConfigure.
                list.btnNew.PerformClick();
                screens.When<frmConfigIndex>(config =>
                {
                    Screens.Find<ComboBox>(config, "comboBoxSgbdSemiAuto").SelectedItem = IndexSQL.SGBD.ODBC;
                    // The DSN picker is recognized by its comboBoxDsn control and answered with
                    // the crm source.
                    screens.When(f => f.Controls.Find("comboBoxDsn", true).Any(), picker =>
                    {
                        Screens.Find<ComboBox>(picker, "comboBoxDsn").SelectedItem = "crm";
                        Screens.Find<Button>(picker, "btnOk").PerformClick();
                    });
                    Screens.Find<Button>(config, "btnfind").PerformClick();
                    // With no Customer value during the test, only C042 matches. At run time a
                    // second customer also matches, and the ORDER BY puts that customer's own row
                    // before the C042 row (false sorts first). So O'B7 gets its own name.
                    Screens.Find<RichTextBox>(config, "richTextBoxReqSemiAuto").Text = "SELECT name FROM customers WHERE code = '<<Customer>>' OR code = 'C042' ORDER BY code = 'C042'";
                    Screens.Find<Button>(config, "btnTestCnx").PerformClick();
                    // The rows of the test query are taken from the grid's data source right after
                    // the test, before the form is validated and closed.
                    tested = ((DataSet)config.dataGridViewRtSemiAuto.DataSource).Tables["Table"];
                    Screens.Find<Button>(config, "btnValidate").PerformClick();
                });
                list.btnConfigure.PerformClick();
                list.btnValider.PerformClick();
            });

            Assert.Equal("Acme", tested.Rows[0][0]);
            Assert.True(plugin.IsConfigured);
            var index = PluginAPI.ListIndex.Single(i => i.Name == "CustomerName");
            // The type is kept as "ODBC", and the server property holds the DSN name.
            Assert.Equal("ODBC", index.Properties["sgbd"]);
            Assert.Equal("crm", index.Properties["Serveur"]);
            Assert.Equal("O'Brien & Co", Run(Scan("O'B7", index)).Single().Indexes[1].Value);
        }

        /// <summary>
        /// The screen lists the server types by both their names; one chosen by its upper-case
        /// name is tested, kept under that name, and run by it.
        /// </summary>
        [Fact]
        public void TheAdminScreensConfigureAQueryOnTheMysqlTypeThatTheRunFills()
        {
            PluginAPI.ListIndex.Clear();
            PluginAPI.ListIndex.Add(new Index { Name = "Customer", Type = "text", PluginProducer = "Index Manager" });
            var plugin = PluginAPI.loadPluginByName("OBSPluginProcessingIndexFromSQL");
            Screens.Run(screens =>
            {
                plugin.createAdminUI();
                var list = (frmListIndex)plugin.AdminUI;
                list.Show();
                list.txtBoxIndexName.Text = "CustomerName";
                list.btnNew.PerformClick();
                screens.When<frmConfigIndex>(config =>
                {
                    // The type is chosen by its upper-case name, and the server, port, database
                    // and credentials are typed in.
                    Screens.Find<ComboBox>(config, "comboBoxSgbdSemiAuto").SelectedItem = IndexSQL.SGBD.MYSQL;
                    config.txtBoxServerSemiAuto.Text = "127.0.0.1";
                    config.txtBoxPortSemiAuto.Text = _db.Port.ToString();
                    config.txtBoxDBSemiAuto.Text = "crm";
                    config.txtBoxUserSemiAuto.Text = "scanner";
                    config.txtBoxPwdSemiAuto.Text = "s3cret";
                    Screens.Find<RichTextBox>(config, "richTextBoxReqSemiAuto").Text = "SELECT name FROM customers WHERE code = '<<Customer>>' OR code = 'C042'";
                    Screens.Find<Button>(config, "btnValidate").PerformClick();
                });
                list.btnConfigure.PerformClick();
                list.btnValider.PerformClick();
            });

            var index = PluginAPI.ListIndex.Single(i => i.Name == "CustomerName");
            // The type stays stored under the upper-case name it was chosen by.
            Assert.Equal("MYSQL", index.Properties["sgbd"]);
            // For C042 both conditions hit the same row, so the run fills in that row's name.
            Assert.Equal("Acme", Run(Scan("C042", index)).Single().Indexes[1].Value);
        }
    }
}
