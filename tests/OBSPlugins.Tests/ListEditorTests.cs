/*
 * Exercises the uctManuel list editor on live screens, checking after each change the line the
 * portal fixture received and, at the end, the list store (LISTDB). Clicks are simulated by
 * setting the tree's selection and invoking the control's private mouse-click handler by
 * reflection. Menu items are then clicked directly. Any popup or dialog an item opens is handled
 * by a screens.When action that must be registered before that click. The first test covers add,
 * add items, rename, edit item, delete item, export, import and delete list. The second test
 * checks that a list referenced by a saved workflow is refused deletion.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEZA;
using OBSListeManager.Controls;
using Xunit;

namespace OBSPlugins.Tests
{
    /// <summary>
    /// One PortalFixture instance is shared by all tests of the class.
    /// </summary>
    public class ListEditorTests : IClassFixture<PortalFixture>
    {
        private readonly PortalFixture _portal;

        public ListEditorTests(PortalFixture portal)
        {
            // Reading Root triggers the run folder's setup before any list or OBSConst use.
            Assert.NotNull(RunFolder.Root);
            _portal = portal;
        }

        /// <summary>
        /// A click on a node of the tree, as the control records it.
        /// </summary>
        private static void Pick(uctManuel editor, TreeNode node, MouseButtons button)
        {
            // Selecting the node first gives the handler the same selection a real click would
            // leave. The event arguments carry 1 click at (0, 0).
            var tree = Screens.Field<TreeView>(editor, "treeView1");
            tree.SelectedNode = node;
            editor.GetType().GetMethod("treeView1_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                  .Invoke(editor, new object[] { tree, new TreeNodeMouseClickEventArgs(node, button, 1, 0, 0) });
        }

        private static void Menu(uctManuel editor, string item)
        {
            Screens.Field<ToolStripMenuItem>(editor, item).PerformClick();
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // Single fails the test if no node, or more than one node, has the text.
            return nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        [Fact]
        public void ListsAndItemsAreEditedImportedExportedAndPushedToThePortal()
        {
            // Points the portal settings at the fixture's port. SynchronisedAllTime is then set to
            // "true", and the test expects a portal line after most edits.
            OBPortalManager.SaveOBPSetting("127.0.0.1", "scanner", "s3cret", false, _portal.Port, false);
            OPI.PreferencesManager.SetAttributeValue("SynchronisedAllTime", "true", true);
            var csv = Path.Combine(RunFolder.Root, "Fruits.csv");
            // Items separated by ";" and by newlines; the final assertion expects both kinds of
            // split, giving Apple, Pear, Plum.
            File.WriteAllText(csv, "Apple;Pear\nPlum\n");
            var export = Directory.CreateDirectory(Path.Combine(RunFolder.Root, "export")).FullName;
            Screens.Run(screens =>
            {
                var editor = new uctManuel();
                var host = new Form();
                host.Controls.Add(editor);
                host.Show();
                var tree = Screens.Field<TreeView>(editor, "treeView1");

                Pick(editor, tree.Nodes[0], MouseButtons.Right);
                // Registered before the menu click because the popup opens modally within that
                // click.
                screens.When<PopupAddItem>(p => { p.txtName.Text = "Colours"; p.txtItems.Lines = new[] { "Red", "Green" }; p.btnOk.PerformClick(); });
                Menu(editor, "ajouterToolStripMenuItem");
                // Portal lines are read in order, so each assertion consumes exactly the line its
                // edit produced.
                Assert.Equal("addList Colours 2 2", _portal.ReadLine());

                Pick(editor, Node(tree.Nodes, "Colours"), MouseButtons.Right);
                screens.When<PopupAddItem>(p => { p.txtItems.Text = "Blue"; p.btnOk.PerformClick(); });
                Menu(editor, "AjouterElementsToolStripMenuItem");
                Assert.Equal("addList Colours 3 5", _portal.ReadLine());

                Pick(editor, Node(tree.Nodes, "Colours"), MouseButtons.Right);
                screens.When<PopupEditList>(p => { p.txtName.Text = "Colors"; p.btnOk.PerformClick(); });
                Menu(editor, "RenameListToolStripMenuItem");
                Assert.Equal("addList Colors 3 3", _portal.ReadLine());

                var colors = Node(tree.Nodes, "Colors");
                // The list is picked with a left click before its item nodes are used.
                Pick(editor, colors, MouseButtons.Left);
                Pick(editor, Node(colors.Nodes, "Red"), MouseButtons.Right);
                screens.When<PopupEditItem>(p => { p.txtName.Text = "Crimson"; p.btnOk.PerformClick(); });
                Menu(editor, "EditElementToolStripMenuItem");
                Assert.Equal("addList Colors 3 6", _portal.ReadLine());

                Pick(editor, Node(colors.Nodes, "Green"), MouseButtons.Right);
                // No portal line is read after deleting the item.
                Menu(editor, "supprimerToolStripMenuItem");

                var folders = Screens.Field<FolderBrowserDialog>(editor, "folderBrowserDialog1");
                folders.SelectedPath = export;
                // The folder dialog is recognised by its private form field, and its private
                // okButton is clicked to accept the preset SelectedPath.
                screens.When(f => f == Screens.Field<Form>(folders, "form"), f => Screens.Field<Button>(folders, "okButton").PerformClick());
                Pick(editor, colors, MouseButtons.Right);
                Menu(editor, "exporterToolStripMenuItem");

                var files = Screens.Field<OpenFileDialog>(editor, "openFileDialog1");
                screens.When(f => f == Screens.Field<Form>(files, "form"), f =>
                {
                    // The CSV path is typed into the file dialog's combo box and accepted. The
                    // import is started from the root node.
                    Screens.Field<ComboBox>(files, "fileNameComboBox").Text = csv;
                    Screens.Field<Button>(files, "openSaveButton").PerformClick();
                });
                Pick(editor, tree.Nodes[0], MouseButtons.Right);
                Menu(editor, "importerToolStripMenuItem");

                Pick(editor, Node(tree.Nodes, "Colors"), MouseButtons.Right);
                Menu(editor, "supprimerToolStripMenuItem");
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Colors");
                host.Close();
            });

            // The export holds the renamed Crimson and the added Blue in that order; Green was
            // deleted.
            Assert.Equal(new[] { "Crimson", "Blue" }, File.ReadAllLines(Path.Combine(export, "Colors.csv")));
            Assert.Null(LISTDB.GetListByName("Colors"));
            // The imported list takes its name from the file name, Fruits.
            Assert.Equal(new[] { "Apple", "Pear", "Plum" }, LISTDB.GetItemsOfList(LISTDB.GetListByName("Fruits").ID).Select(i => i.NAME));
        }

        [Fact]
        public void AListAnIndexOfASavedWorkflowUsesIsNotDeleted()
        {
            LISTDB.AddList("Sizes");
            var index = new Index { Name = "Size", Type = "List" };
            // MaxId of LIST, read right after AddList, is the value stored as this index's
            // LIST_NAME. The workflow file then holds a serialized List<Index> that refers to it.
            index.Properties.Add("LIST_NAME", LISTDB.MaxId("LIST").ToString());
            Directory.CreateDirectory(OBSConst.WORKFLOWS_FOLDER);
            using (var file = File.Create(Path.Combine(OBSConst.WORKFLOWS_FOLDER, "Orders.wf")))
            {
                new System.Xml.Serialization.XmlSerializer(typeof(List<Index>)).Serialize(file, new List<Index> { index });
            }
            List<string> messages = null;
            Screens.Run(screens =>
            {
                var editor = new uctManuel();
                var tree = Screens.Field<TreeView>(editor, "treeView1");
                Pick(editor, Node(tree.Nodes, "Sizes"), MouseButtons.Right);
                Menu(editor, "supprimerToolStripMenuItem");
                // Messages are copied inside Run, while the screens are still live.
                messages = screens.Messages;
            });

            // The assertion matches only the end of the message, so any text before it is ignored.
            Assert.Contains(messages, m => m.EndsWith("This list is used in a workflow and cannot be deleted"));
            Assert.NotNull(LISTDB.GetListByName("Sizes"));
        }
    }
}
