/*
 * A dialog that shows a list's items as a tree, loading each item's sub-list beneath it
 * recursively from LISTDB. It passes the chosen item to IndexView.FillComboBoxValue, and
 * double-clicking a node acts like Validate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// Picks a list index's value in the tree of the list and its sub-lists; the value (with its
    /// parents' names joined by the separator when the full path is asked) goes to the combo box
    /// through IndexView.FillComboBoxValue.
    /// </summary>
    public class frmFillIndexList : Form
    {
        private readonly bool includeAllPath;
        private readonly string separator;
        private TreeView treeItems;
        private Button btnValidate;

        public frmFillIndexList(string idList, string indexName, bool includeItem, bool includeAllPath, string separator)
        {
            this.includeAllPath = includeAllPath;
            this.separator = separator;
            Text = indexName;
            ClientSize = new Size(300, 360);
            treeItems = new TreeView { Location = new Point(0, 0), Size = new Size(300, 320) };
            btnValidate = new Button { Location = new Point(170, 325), Size = new Size(125, 30), Text = I18n._("btnValider.Text") };
            Controls.AddRange(new Control[] { treeItems, btnValidate });
            // idList is parsed with int.Parse, which throws on text that is not a whole number.
            AddItems(treeItems.Nodes, int.Parse(idList));
            btnValidate.Click += new EventHandler(btnValidate_Click);
            treeItems.NodeMouseDoubleClick += (sender, e) => btnValidate_Click(sender, e);
        }

        private static void AddItems(TreeNodeCollection nodes, int idList)
        {
            foreach (DBITEM item in LISTDB.GetItemsOfList(idList))
            {
                TreeNode node = nodes.Add(item.NAME);
                int idSubList = LISTDB.GetIdSubList(item.ID);
                // -1 means the item has no sub-list, which ends the recursion on that branch.
                if (idSubList != -1)
                {
                    AddItems(node.Nodes, idSubList);
                }
            }
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            // With no node selected, nothing is passed on and the dialog stays open.
            if (treeItems.SelectedNode == null)
            {
                return;
            }
            // FullPath joins node texts from the root with the tree's PathSeparator, which is then
            // replaced by the configured separator. For example, "France" then "Paris" with " / "
            // gives "France / Paris".
            IndexView.FillComboBoxValue(includeAllPath ? treeItems.SelectedNode.FullPath.Replace(treeItems.PathSeparator, separator) : treeItems.SelectedNode.Text);
            Close();
        }
    }
}
