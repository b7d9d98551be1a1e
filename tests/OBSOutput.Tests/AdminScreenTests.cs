/*
 * Drives the FTP output plugin's admin screen the way a user would, with Windows Forms and
 * reflection. Each test loads the plugin by name, builds and fills its screen, and shows it.
 * Fields and non-public properties are then set or read by name through the small reflection
 * helpers. Any dialog the screen opens is handled by Answer, which runs the action while a timer
 * polls the open forms. The timer reads and closes message boxes, picks the given name in the
 * document naming screen, and picks the given folder in the FTP browser. The tests then compare
 * the messages collected, the stored output, and how the screen behaves on close.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEZA;
using Xunit;

namespace OBSOutput.Tests
{
    /// <summary>
    /// The plugin's admin screen under Xvfb, opened as the workflow program opens it and filled in
    /// as a user would; the dialogs it opens are answered as they come.
    /// </summary>
    public class AdminScreenTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the preferences and the EN-GB
        /// translations are loaded before each one; the English message texts compared below depend
        /// on that language setting.
        /// </summary>
        public AdminScreenTests()
        {
            Assert.NotNull(Install.Root);
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init("EN-GB", "EN-GB", OBSConst.I18N_FILE);
        }

        /// <summary>
        /// Public and non-public instance members both match, so the helpers can reach designer
        /// fields and private properties alike.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Field(object owner, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException instead of returning null.
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        private static void Set(object owner, string property, object value)
        {
            // The value goes through the property setter, so whatever the setter does to the
            // screen's controls runs as it would from code.
            owner.GetType().GetProperty(property, Members).SetValue(owner, value);
        }

        private static object Get(object owner, string property)
        {
            return owner.GetType().GetProperty(property, Members).GetValue(owner);
        }

        /// <summary>
        /// The click runs under Answer, so any dialog it opens is answered and its message is
        /// returned.
        /// </summary>
        private static List<string> Click(Button button, string folder = null)
        {
            return Answer(button.PerformClick, folder);
        }

        /// <summary>
        /// Runs the action; each message box shown meanwhile is read and closed, the FTP browser
        /// gets the folder chosen, and the document naming screen the index of that name.
        /// </summary>
        private static List<string> Answer(System.Action action, string folder = null)
        {
            // Texts are collected in the order the timer finds the boxes.
            var messages = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped.
            // That happens inside a modal dialog's own loop or during DoEvents, so the handler can
            // reach dialogs opened by the synchronous action.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Forms are told apart by their type name, which lets the test handle
                        // dialog types it never references directly.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // The text comes from the box's private field before the box is
                            // closed.
                            messages.Add((string)Field(form, "msgbox_text"));
                            // Closing the box ends its modal loop, so the action can go on past
                            // it.
                            form.Close();
                        }
                        else if (form.GetType().Name == "frmDocumentNaming" && form.Visible)
                        {
                            ((ListBox)Field(form, "listAvailable")).SelectedItem = folder;
                            ((Button)Field(form, "btnAdd")).PerformClick();
                            ((Button)Field(form, "btnOk")).PerformClick();
                        }
                        else if (form.GetType().Name == "frmFtpServerBrowser" && form.Visible)
                        {
                            // The folder must be exactly one child of the first root node; Single
                            // throws if none or several match. For example, "Roots" selects the
                            // node for /Roots.
                            var tree = (TreeView)Field(form, "treeFolders");
                            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == folder);
                            ((Button)Field(form, "btnSelect")).PerformClick();
                        }
                    }
                };
                // The timer starts before the action so that a dialog the action opens is already
                // being polled.
                timer.Start();
                action();
                // Messages still queued when the action returns are processed once before the
                // timer is disposed.
                Application.DoEvents();
            }
            // The list is empty when no message box appeared, which the tests check with
            // Assert.Empty.
            return messages;
        }

        [Fact]
        public void AdminScreenChecksTheServerBrowsesItsFoldersAndSavesTheOutput()
        {
            // The FTP root gets three folders, so the browser lists them under its root node.
            var port = Install.FreePort();
            var ftpRoot = Install.NewFolder("ftp");
            Directory.CreateDirectory(Path.Combine(ftpRoot, "archive"));
            Directory.CreateDirectory(Path.Combine(ftpRoot, "scans"));
            Directory.CreateDirectory(Path.Combine(ftpRoot, "Roots"));
            var ftp = Install.StartFtpServer(port, ftpRoot);
            var plugin = (PluginOutput)PluginAPI.loadPluginByName("OBSPluginOutputFtp");
            plugin.InputType = "PDF";
            plugin.createAdminUI();
            plugin.FillAdminUI();
            var screen = plugin.AdminUI;
            try
            {
                // Showing the screen and pumping messages once creates its controls before any
                // field is set.
                screen.Show();
                Application.DoEvents();
                var save = (Button)Field(screen, "BtnValider");

                // A port of "21a" gets the connection-failed message rather than the
                // missing-parameters one.
                Set(screen, "FtpPort", "21a");
                Assert.Equal(new[] { "The connection to the FTP server failed" }, Click(save));
                Set(screen, "FtpPort", port.ToString());
                // An empty server name makes Save report missing parameters, and no output is
                // stored.
                Set(screen, "FtpServer", "");
                Assert.Equal(new[] { "Fill in all the parameters" }, Click(save));
                Assert.Empty(plugin.Outputs);

                Set(screen, "FtpServer", "127.0.0.1");
                Set(screen, "FtpUser", "user");
                Set(screen, "FtpUserPwd", "pass");
                var settings = Field(screen, "uctFtpServerSettings");
                // Browsing answers with "Roots" and shows no message; a second browse with "scans"
                // replaces the chosen path.
                Assert.Empty(Click((Button)Field(settings, "btnBrowse"), "Roots"));
                Assert.Equal("/Roots", Get(screen, "FtpSelectedPath"));
                Assert.Empty(Click((Button)Field(settings, "btnBrowse"), "scans"));
                Assert.Equal("/scans", Get(screen, "FtpSelectedPath"));

                // Only a saved configuration adds an output. Its root folder has a trailing slash:
                // the selected path "/scans" is stored as "/scans/".
                Assert.Equal(new[] { "The configuration is saved" }, Click(save));
                var output = (FTPOutput)plugin.Outputs.Single();
                Assert.Equal("127.0.0.1", output.FtpServer);
                Assert.Equal(port.ToString(), output.FtpPort);
                Assert.Equal("/scans/", output.RootFolder);
                Assert.Equal("PDF", output.DocFormat);
                // The password is stored encrypted, and decrypting it gives back the typed text.
                Assert.Equal("pass", Utility.DecryptString(output.FtpUserPwd));

                // Closing right after a save brings up no prompt.
                Assert.Empty(Answer(screen.Close));
                Assert.True(plugin.IsConfigured);
            }
            finally
            {
                // The screen is disposed and the FTP server stopped even if an assertion failed.
                screen.Dispose();
                Install.Stop(ftp);
            }
        }

        /// <summary>
        /// The screen opened on the output a Save stored, as the workflow program reopens it.
        /// </summary>
        private static PluginOutput OpenOnStoredOutput()
        {
            // The stored output is added before the screen is created and filled, so the screen
            // opens on its values.
            var plugin = (PluginOutput)PluginAPI.loadPluginByName("OBSPluginOutputFtp");
            plugin.InputType = "PDF";
            plugin.Outputs.Add(new FTPOutput { FtpServer = "127.0.0.1", FtpUser = "user", FtpUserPwd = Utility.EncryptString("secret"), FtpPort = "2121", RootFolder = "/scans/", DocFormat = "PDF", FtpEncoding = "utf-8" });
            plugin.createAdminUI();
            plugin.FillAdminUI();
            plugin.AdminUI.Show();
            Application.DoEvents();
            return plugin;
        }

        [Fact]
        public void ReopenedScreenShowsThePasswordAndClosedUnsavedKeepsTheStoredOneForTheUpload()
        {
            var plugin = OpenOnStoredOutput();
            var screen = plugin.AdminUI;
            try
            {
                // The screen shows the password decrypted from the stored, encrypted value.
                Assert.Equal("secret", Get(screen, "FtpUserPwd"));
                Assert.Empty(Answer(screen.Close));
                // Closing without saving leaves the stored encrypted password as it was.
                Assert.Equal("secret", Utility.DecryptString(((FTPOutput)plugin.Outputs.Single()).FtpUserPwd));
            }
            finally
            {
                screen.Dispose();
            }
        }

        [Fact]
        public void EditedDocumentNamingWithoutFolderNamingAsksToSaveOnClose()
        {
            // The Supplier index goes into the shared static list so the naming dialog offers it;
            // the list is cleared in the finally block for the later tests.
            PluginAPI.ListIndex.Add(new Index { Name = "Supplier" });
            var plugin = OpenOnStoredOutput();
            var screen = (OBSPluginOutputFtp.frmFtpOutPutSetting)plugin.AdminUI;
            try
            {
                // Documents named by Supplier, no subfolders.
                screen.UctDocFolderNaming.HasFolderNaming = false;
                // OnClick is protected, so it is invoked through reflection to raise the link
                // label's Click event as a user click would. Answer then picks "Supplier" in the
                // naming dialog.
                Answer(() => typeof(Control).GetMethod("OnClick", Members).Invoke(screen.UctDocFolderNaming.linkLabelDocNaming, new object[] { System.EventArgs.Empty }), "Supplier");
                // The chosen index name is written into the naming rule between double angle
                // brackets.
                Assert.Equal("<<Supplier>>", screen.UctDocFolderNaming.DocNaming);
                // The naming change is unsaved, so closing the screen asks to save it. Answer
                // records the question and closes the box.
                Assert.Equal(new[] { "Save the changes?" }, Answer(screen.Close));
            }
            finally
            {
                PluginAPI.ListIndex.Clear();
                screen.Dispose();
            }
        }
    }
}
