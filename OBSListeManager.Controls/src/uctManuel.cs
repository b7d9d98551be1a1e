/*
 * Shows the lists returned by LISTDB.GetListsManuelAndSemiAuto as a tree, and lets the user add,
 * rename, delete, import and export lists and their items through a context menu. Top-level nodes
 * are keyed by list ID. Child nodes are keyed by item ID, and an item that owns a sub-list shows
 * its text as "item:sub-list". Most database changes follow one pattern: a UI handler stores its
 * inputs in fields, starts a BackgroundWorker, then blocks on a modal PopupProgressBar until the
 * worker's completion handler closes it. Completion handlers then reload the affected node or the
 * whole tree, and may start a second worker that sends the list to the DMS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DRADEZA;

namespace OBSListeManager.Controls
{
	/// <summary>
	/// Every BackgroundWorker here has no parameters, so its inputs and outputs pass through the
	/// instance fields below. Because of that, a field must be set before RunWorkerAsync is called
	/// and read only after the worker completes.
	/// </summary>
	public class uctManuel : UserControl
	{
		/// <summary>
		/// Holds the top-level lists loaded by the last ShowList call.
		/// </summary>
		private List<DBLIST> dbList;
		/// <summary>
		/// ID of the most recently created list. backgroundWorkerAddList_DoWork reads it from
		/// LISTDB.MaxId("LIST") right after insertion, and the completion handler then uses it as
		/// the DMS sync target.
		/// </summary>
		private int maxIdList;
		private PopupAddItem popup;
		private PopupEditItem _popupEditItem;
		private PopupEditList _popupEditList;

		/// <summary>
		/// The edited item name and the edited list name are copied out of their popups on the UI
		/// thread, so the edit workers can read them without touching the dialogs.
		/// </summary>
		private string _editedItemName;
		private string _editedListName;
		private int _idItemToEdit;
		private int _idListToEdit;
		/// <summary>
		/// The entries typed in PopupAddItem. The add-list and add-elements workers create one item
		/// per entry.
		/// </summary>
		private string[] editListParts;
		private string newListName;
		public PopupProgressBar progressbar;
		/// <summary>
		/// Name (key) of the last clicked node, set by treeView1_NodeMouseClick. Workers parse it
		/// as an integer, so the empty key of the root node leads to AddList without a parent, or
		/// to a parse failure where an ID is required.
		/// </summary>
		public string treeView1selectedNodeName;
		/// <summary>
		/// Parent TreeNode of the last clicked node, or null for top-level nodes. Completion
		/// handlers reload this node instead of rebuilding the whole tree.
		/// </summary>
		private TreeNode treeView1selectedNodeParentName;
		/// <summary>
		/// ID string of the list to send to the DMS, set just before backgroundWorkerAddListeDMS
		/// starts.
		/// </summary>
		private string treeviewnodeListforDMS;
		/// <summary>
		/// Node being refreshed by expandNode. Its children are rebuilt off-thread into
		/// treenodeForExpand and moved onto it afterwards.
		/// </summary>
		private TreeNode treenodeExpanded;
		private TreeNode treenodeForExpand;
		private string treenodeNameexpanded;
		private List<string> _itemsToImport;
		private int _idItem;
		private string _listName;

		/// <summary>
		/// Detached node that backgroundWorkerNode fills on the worker thread. Its children are
		/// later moved onto nodeSelected on the UI thread, so the live TreeView is never touched
		/// from the worker.
		/// </summary>
		private TreeNode node;
		private TreeNode nodeSelected;
		private IContainer components;
		private TreeView treeView1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem ajouterToolStripMenuItem;
		private ToolStripMenuItem AjouterElementsToolStripMenuItem;
		private ToolStripMenuItem RenameListToolStripMenuItem;
		private ToolStripMenuItem EditElementToolStripMenuItem;
		private ToolStripMenuItem supprimerToolStripMenuItem;
		private BackgroundWorker backgroundWorkerAddList;
		private BackgroundWorker backgroundWorkerAddElements;
		private BackgroundWorker backgroundWorkerEditElement;
		private BackgroundWorker backgroundWorkerNode;
		private BackgroundWorker backgroundWorkerNodExpand;
		private BackgroundWorker backgroundWorkerAddListeDMS;
		private BackgroundWorker backgroundWorkerEditListeDMS;
		private BackgroundWorker backgroundWorkerEditList;
		private ToolStripMenuItem importerToolStripMenuItem;
		private ToolStripMenuItem exporterToolStripMenuItem;
		private OpenFileDialog openFileDialog1;
		private BackgroundWorker backgroundWorkerImportList;
		private BackgroundWorker backgroundExportList;
		private FolderBrowserDialog folderBrowserDialog1;

		/// <summary>
		/// A failure while building the controls, loading the lists or translating the texts is
		/// logged and not rethrown, so construction still returns a control, possibly only partly
		/// filled.
		/// </summary>
		public uctManuel()
		{
			try
			{
				InitializeComponent();
				ShowList();
				Traduction();
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Replaces the designer's default French menu captions with localized strings.
		/// supprimerToolStripMenuItem is not set here, because TreeView1MouseDown sets its caption
		/// on every right-click depending on the node type.
		/// </summary>
		private void Traduction()
		{
			try
			{
				ajouterToolStripMenuItem.Text = OPI.I18n._("uctManuel.ajouterToolStripMenuItem");
				AjouterElementsToolStripMenuItem.Text = OPI.I18n._("uctManuel.AjouterElementsToolStripMenuItem");
				EditElementToolStripMenuItem.Text = OPI.I18n._("uctManuel.EditElementToolStripMenuItem");
				importerToolStripMenuItem.Text = OPI.I18n._("uctManuel.importerToolStripMenuItem");
				exporterToolStripMenuItem.Text = OPI.I18n._("uctManuel.exporterToolStripMenuItem");
				RenameListToolStripMenuItem.Text = OPI.I18n._("uctManuel.renameToolStripMenuItem");
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Rebuilds the tree from scratch. The first node is a localized header added with no key,
		/// so its Name is empty. Each list from the database is then added as a top-level node
		/// whose key is the list ID as text and whose label is the list name.
		/// </summary>
		public void ShowList()
		{
			try
			{
				treeView1.Nodes.Clear();
				treeView1.Nodes.Add(OPI.I18n._("frmMain.msg.ListPage"));
				dbList = LISTDB.GetListsManuelAndSemiAuto();
				if (dbList.Count > 0)
				{
					foreach (DBLIST dblist in dbList)
					{
						treeView1.Nodes.Add(dblist.ID.ToString(), dblist.NAME);
					}
				}
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Clears the node's children and reloads them through backgroundWorkerNodExpand.
		/// ShowDialog blocks here until the completion handler closes the progress bar. A null node
		/// throws on e.Name, which is caught and logged before any worker starts.
		/// </summary>
		private void expandNode(TreeNode e)
		{
			try
			{
				treenodeExpanded = e;
				treenodeNameexpanded = e.Name;
				e.Nodes.Clear();
				// The worker must start before ShowDialog, because ShowDialog does not return
				// until RunWorkerCompleted closes the popup.
				backgroundWorkerNodExpand.RunWorkerAsync();
				progressbar = new PopupProgressBar();
				progressbar.ShowDialog();
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Shows the given form modally, with this control as its owner. When called from another
		/// thread, it re-enters itself on the form's thread through Invoke and the InvokeDelegate
		/// declared below.
		/// </summary>
		public void ShowDialog(Form parent)
		{
			if (parent.InvokeRequired)
			{
				parent.Invoke(new InvokeDelegate(ShowDialog), parent);
			}
			else
			{
				parent.ShowDialog(this);
			}
		}

		/// <summary>
		/// Records which node was clicked for the workers. A right-click stops after recording, so
		/// that the context menu acts on the node without reloading it. A left-click clears the
		/// node's children and reloads them from the database.
		/// </summary>
		private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				treeView1selectedNodeName = e.Node.Name;
			}
			catch (Exception)
			{
				treeView1selectedNodeName = null;
			}
			try
			{
				treeView1selectedNodeParentName = e.Node.Parent;
			}
			catch (Exception)
			{
				treeView1selectedNodeParentName = null;
			}
			// Right-clicks return here, and TreeView1MouseDown has already prepared the menu for
			// this node.
			if (e.Button == MouseButtons.Right)
			{
				return;
			}
			try
			{
				e.Node.Nodes.Clear();
				nodeSelected = e.Node;
				// backgroundWorkerNode reads treeView1selectedNodeName, which was set at the start
				// of this handler, so the worker loads the clicked node.
				backgroundWorkerNode.RunWorkerAsync();
				progressbar = new PopupProgressBar();
				progressbar.ShowDialog();
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Starts list creation. The new list becomes a sub-list of the selected item when that
		/// node has a non-empty key; otherwise it becomes a top-level list. For example, if the
		/// root header (empty key) is selected, PopupAddItem opens with -1 and an empty name, and
		/// the worker calls AddList without a parent.
		/// </summary>
		private void AjouterListeToolStripMenuItem1Click(object sender, EventArgs e)
		{
			if (LISTDB.TestDBConnection())
			{
				string text = string.Empty;
				List<DBLIST> list = LISTDB.GetListsManuelAndSemiAuto();
				// With no selection, only an empty database reaches this branch, because
				// contextMenuStrip1_Opening cancels the menu when nothing is selected and lists
				// exist.
				if (treeView1.SelectedNode == null && list.Count() == 0)
				{
					text = "";
				}
				else
				{
					text = treeView1.SelectedNode.Name;
				}
				popup = !string.IsNullOrEmpty(text) ? new PopupAddItem(-1, treeView1.SelectedNode.Text) : new PopupAddItem(-1, "");
				popup.ShowDialog();
				// PopupAddItem reports its result through static members, which are read after the
				// modal dialog closes.
				if (!PopupAddItem.Cancled)
				{
					backgroundWorkerAddList.RunWorkerAsync();
					progressbar = new PopupProgressBar();
					progressbar.ShowDialog();
					return;
				}
			}
			else
			{
				LISTDB.DisplayErrorMessage();
			}
		}

        /// <summary>
        /// Deletes either a list or an item, based on flag. Top-level nodes are always treated as
        /// lists. A child is treated as an item, and flag is set, when it has no items under its
        /// own ID and its text has no ':', or when GetIdSubList returns -1 for it. Otherwise it
        /// stands for the sub-list it owns.
        /// </summary>
        private void SupprimerToolStripMenuItem2Click(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode != null)
                {
                    bool flag = false;
                    List<DBITEM> itemsOfList = LISTDB.GetItemsOfList(int.Parse(treeView1.SelectedNode.Name));
                    if (treeView1.SelectedNode.Parent != null)
                    {
                        // Split on ':' counts the text parts. For example, "Red" gives one part (a
                        // plain item), while "Color:Shades" gives two parts, which means the item
                        // owns a sub-list.
                        if (itemsOfList.Count <= 0 && treeView1.SelectedNode.Text.Split(new char[]
                        {
                            ':'
                        }).Count<string>() <= 1)
                        {
                            flag = true;
                        }
                        else
                        {
                            try
                            {
                                if (LISTDB.GetIdSubList(int.Parse(treeView1.SelectedNode.Name)) == -1)
                                {
                                    flag = true;
                                }
                            }
                            catch (Exception exception3)
                            {
                                OPI.LogFileManager.Error("", GetType(), exception3);
                            }
                        }
                    }
                    if (!flag)
                    {
                        if (MessageBox.Show(OPI.I18n._("uctList.msg.DeleteList"), OPI.I18n._("frmMain.msg.Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // num is the list to delete: the node's own ID for a top-level node,
                            // or for a child either its own ID (when items are stored under it) or
                            // the ID of the sub-list it owns.
                            int num;
                            if (treeView1.SelectedNode.Parent == null)
                            {
                                num = int.Parse(treeView1.SelectedNode.Name);
                            }
                            else
                            {
                                if (LISTDB.GetItemsOfList(int.Parse(treeView1.SelectedNode.Name)).Count > 0)
                                {
                                    num = int.Parse(treeView1.SelectedNode.Name);
                                }
                                else
                                {
                                    num = LISTDB.GetIdSubList(int.Parse(treeView1.SelectedNode.Name));
                                }
                            }
                            // Deletion is refused while the list is referenced by a workflow or
                            // still has sub-lists, so that neither is left pointing at a missing
                            // list.
                            if (LISTDB.IsListUsedInWorkflow(num))
                            {
                                MessageBox.Show(OPI.I18n._("SyviRioScan.msg.DeleteListImpossibleUsedInWf"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                if (LISTDB.ListHasSublist(num))
                                {
                                    MessageBox.Show(OPI.I18n._("SyviRioScan.msg.DeleteListImpossible"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    // The list's items are deleted first, and then the list
                                    // itself. The tree node is removed, and the parent refreshed,
                                    // only when DeleteList returns 1.
                                    LISTDB.DeleteItemsOfList(num);
                                    if (LISTDB.DeleteList(num) == 1)
                                    {
                                        treeView1.SelectedNode.Remove();
                                        expandNode(treeView1.SelectedNode.Parent);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (treeView1.SelectedNode.Name != null)
                            {
                                if (MessageBox.Show(OPI.I18n._("SyviRioScan.msg.ComfirmDeleteItem"), OPI.I18n._("frmMain.msg.Information"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    int idItem = int.Parse(treeView1.SelectedNode.Name);
                                    // An item that is the parent of a sub-list cannot be deleted.
                                    // The sub-list has to be deleted first.
                                    if (LISTDB.ItemIsParentOfList(idItem))
                                    {
                                        MessageBox.Show(OPI.I18n._("SyviRioScan.msg.DeleteItemImpossible"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    else
                                    {
                                        if (LISTDB.DeleteItem(idItem) == 1)
                                        {
                                            treeView1.SelectedNode.Remove();
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            OPI.LogFileManager.Error("", GetType(), exception);
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                OPI.LogFileManager.Error("", GetType(), exception2);
            }
        }

		/// <summary>
		/// On a right-click, selects the node under the cursor and sets which menu entries are
		/// visible. It checks three cases in order: the key is a list ID, the node owns items or a
		/// sub-list, or the node is a plain item. Clicking empty space gives a null SelectedNode,
		/// and the root header has an empty key that int.Parse rejects. Both end in the catch
		/// block, which leaves only "add list" and "import" visible.
		/// </summary>
		private void TreeView1MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
				try
				{
					// EditElement is shown only for nodes whose ID LISTDB.IsListWithoutParent
					// reports as false. The header row fails to parse and falls to the catch
					// block, which hides it.
					EditElementToolStripMenuItem.Visible = !LISTDB.IsListWithoutParent(int.Parse(treeView1.SelectedNode.Name));
					int idList;
					try
					{
						// If GetListById throws, the error is logged and execution continues with
						// the sub-list test below, instead of going straight to the outer catch
						// block.
						DBLIST listById = LISTDB.GetListById(int.Parse(treeView1.SelectedNode.Name));
						if (listById != null)
						{
							RenameListToolStripMenuItem.Visible = true;
							AjouterElementsToolStripMenuItem.Visible = true;
							ajouterToolStripMenuItem.Visible = false;
							if (LISTDB.GetItemsOfList(listById.ID).Count > 0)
							{
								exporterToolStripMenuItem.Visible = true;
							}
							else
							{
								exporterToolStripMenuItem.Visible = false;
							}
							importerToolStripMenuItem.Visible = false;
							supprimerToolStripMenuItem.Visible = true;
							supprimerToolStripMenuItem.Text = OPI.I18n._("uctManuel.supprimerToolStripMenuItem.DeleteList");
							// Returning here skips the sub-list tests, because the node is already
							// known to be a list.
							return;
						}
					}
					catch (Exception exception)
					{
						OPI.LogFileManager.Error("", GetType(), exception);
					}
					idList = LISTDB.GetIdSubList(int.Parse(treeView1.SelectedNode.Name));
					// An item node that owns a sub-list (idList not -1) gets the same list actions
					// as a list node, but export is offered only when that sub-list has items.
					if (LISTDB.GetItemsOfList(int.Parse(treeView1.SelectedNode.Name)).Count > 0 || idList != -1)
					{
						AjouterElementsToolStripMenuItem.Visible = true;
						ajouterToolStripMenuItem.Visible = false;
						supprimerToolStripMenuItem.Visible = true;
						supprimerToolStripMenuItem.Text = OPI.I18n._("uctManuel.supprimerToolStripMenuItem.DeleteList");
						RenameListToolStripMenuItem.Visible = true;
						importerToolStripMenuItem.Visible = false;
						if (LISTDB.GetItemsOfList(idList).Count > 0)
						{
							exporterToolStripMenuItem.Visible = true;
						}
						else
						{
							exporterToolStripMenuItem.Visible = false;
						}
					}
					else
					{
						// A plain item: it can only receive a new sub-list, be imported into, or
						// be deleted as an item.
						AjouterElementsToolStripMenuItem.Visible = false;
						ajouterToolStripMenuItem.Visible = true;
						supprimerToolStripMenuItem.Visible = true;
						supprimerToolStripMenuItem.Text = OPI.I18n._("uctManuel.supprimerToolStripMenuItem.DeleteItem");
						RenameListToolStripMenuItem.Visible = false;
						importerToolStripMenuItem.Visible = true;
						exporterToolStripMenuItem.Visible = false;
					}
				}
				catch (Exception exception2)
				{
					OPI.LogFileManager.Error("", GetType(), exception2);
					AjouterElementsToolStripMenuItem.Visible = false;
					ajouterToolStripMenuItem.Visible = true;
					supprimerToolStripMenuItem.Visible = false;
					RenameListToolStripMenuItem.Visible = false;
					importerToolStripMenuItem.Visible = true;
					exporterToolStripMenuItem.Visible = false;
					EditElementToolStripMenuItem.Visible = false;
				}
			}
		}

		/// <summary>
		/// Adds entries to the list behind the selected node. The popup can instead delete items
		/// (the node is then reloaded), copy items (a clipboard message is shown), or be cancelled.
		/// An empty entry set shows a warning and starts no worker.
		/// </summary>
		private void AjouterElementsToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				if (LISTDB.TestDBConnection())
				{
					popup = new PopupAddItem(int.Parse(treeView1.SelectedNode.Name), treeView1.SelectedNode.Text);
					popup.ShowDialog();
					if (PopupAddItem.DeleteItems)
					{
						expandNode(treeView1.SelectedNode);
					}
					else
					{
						if (PopupAddItem.CopyItems)
						{
							MessageBox.Show(OPI.I18n._("SyviRioScan.msg.CopiedItemsClipboard"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							if (!PopupAddItem.Cancled)
							{
								editListParts = PopupAddItem.EditListParts;
								if (editListParts.Length != 0)
								{
									backgroundWorkerAddElements.RunWorkerAsync();
									progressbar = new PopupProgressBar();
									progressbar.ShowDialog();
								}
								else
								{
									MessageBox.Show(OPI.I18n._("SyviRioScan.msg.NoItemEntred"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
							}
						}
					}
				}
				else
				{
					LISTDB.DisplayErrorMessage();
				}
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Runs off the UI thread. It creates the list named in the popup, under the last clicked
		/// node when that node's key is non-empty. On a return value of 1, it adds each entry as an
		/// item and links it to the new list. The new list ID and each new item ID are read back
		/// with MaxId, so this relies on no other insert landing in between.
		/// </summary>
		private void backgroundWorkerAddList_DoWork(object sender, DoWorkEventArgs e)
		{
			newListName = PopupAddItem.ListeName;
			editListParts = PopupAddItem.EditListParts;
			if (!PopupAddItem.Cancled)
			{
				int num = -1;
				if (!string.IsNullOrEmpty(treeView1selectedNodeName))
				{
					num = LISTDB.AddList(newListName, int.Parse(treeView1selectedNodeName));
				}
				else
				{
					num = LISTDB.AddList(newListName);
				}
				if (num == 1)
				{
					maxIdList = LISTDB.MaxId("LIST");
					foreach (string name in editListParts)
					{
						if (LISTDB.AddItem(name) == 1)
						{
							LISTDB.AddListItem(LISTDB.MaxId("ITEM"), maxIdList);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the worker's reported percentage to the popup's progress bar. The other
		/// ProgressChanged handlers in this control do the same for their workers.
		/// </summary>
		private void backgroundWorkerAddList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Runs on the UI thread after the worker finishes. It closes the progress popup, reports
		/// success, and reloads the parent of the clicked node (or the whole tree for a top-level
		/// add). A DMS sync of the new list follows only when DMS REST is configured and the
		/// "SynchronisedAllTime" preference parses as true.
		/// </summary>
		private void backgroundWorkerAddList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
			MessageBox.Show(string.Format(OPI.I18n._("SyviRioScan.msg.SuccessAddList"), newListName), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			if (treeView1selectedNodeParentName != null)
			{
				expandNode(treeView1selectedNodeParentName);
			}
			else
			{
				ShowList();
			}
			if (OBPortalManager.IsDmsRESTConfigured() && bool.Parse(OPI.PreferencesManager.GetValueOfAttribute("SynchronisedAllTime")))
			{
				treeviewnodeListforDMS = maxIdList.ToString();
				backgroundWorkerAddListeDMS.RunWorkerAsync();
				progressbar = new PopupProgressBar(true);
				progressbar.ShowDialog();
			}
		}

		/// <summary>
		/// If the clicked item owns a sub-list, the entries go into that sub-list; otherwise the
		/// clicked ID is used as the list. An entry is skipped when the list already holds the same
		/// name after trimming and lowercasing, so "  Apple " is skipped when "apple" exists.
		/// itemsOfList is read only once, so repeated entries within one batch are not compared
		/// with each other.
		/// </summary>
		private void backgroundWorkerAddElements_DoWork(object sender, DoWorkEventArgs e)
		{
			int num = LISTDB.GetIdSubList(int.Parse(treeView1selectedNodeName));
			if (num == -1)
			{
				num = int.Parse(treeView1selectedNodeName);
			}
			List<DBITEM> itemsOfList = LISTDB.GetItemsOfList(num);
			foreach (string s in editListParts)
			{
				if (itemsOfList.Where(element => element.NAME.Trim().ToLower() == s.Trim().ToLower()).Count() <= 0 && LISTDB.AddItem(s) == 1)
				{
					LISTDB.AddListItem(LISTDB.MaxId("ITEM"), num);
				}
			}
		}

		private void backgroundWorkerAddElements_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		private void backgroundWorkerAddElements_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
			MessageBox.Show(OPI.I18n._("SyviRioScan.msg.SuccessAddItems"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			expandNode(treeView1.SelectedNode);
			if (OBPortalManager.IsDmsRESTConfigured() && bool.Parse(OPI.PreferencesManager.GetValueOfAttribute("SynchronisedAllTime")))
			{
				treeviewnodeListforDMS = treeView1selectedNodeName;
				backgroundWorkerAddListeDMS.RunWorkerAsync();
				progressbar = new PopupProgressBar(true);
				progressbar.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the clicked node's children into the detached node field. For each item of the
		/// list with the clicked ID, the label is the item name, or "item:sub-list name" when the
		/// item owns a sub-list. When that list has no items, the clicked ID is treated as an item,
		/// and the children of its sub-list are loaded instead.
		/// </summary>
		private void backgroundWorkerNode_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				node = new TreeNode();
				List<DBITEM> itemsOfList = LISTDB.GetItemsOfList(int.Parse(treeView1selectedNodeName));
				if (itemsOfList.Count > 0)
				{
					foreach (DBITEM dbitem in itemsOfList)
					{
						if (LISTDB.GetIdSubList(dbitem.ID) == -1)
						{
							node.Nodes.Add(dbitem.ID.ToString(), dbitem.NAME);
						}
						else
						{
							node.Nodes.Add(dbitem.ID.ToString(), dbitem.NAME + ":" + LISTDB.GetListById(LISTDB.GetIdSubList(dbitem.ID)).NAME);
						}
					}
				}
				else
				{
					try
					{
						node.Nodes.Clear();
						// Fallback example: clicking item 12, which owns sub-list 30, finds no
						// items under ID 12. GetIdSubList(12) then returns 30, and the children
						// are read from list 30.
						int idList = LISTDB.GetIdSubList(int.Parse(treeView1selectedNodeName));
						if (idList != -1)
						{
							itemsOfList = LISTDB.GetItemsOfList(idList);
							if (itemsOfList.Count > 0)
							{
								foreach (DBITEM dbitem2 in itemsOfList)
								{
									if (LISTDB.GetIdSubList(dbitem2.ID) == -1)
									{
										node.Nodes.Add(dbitem2.ID.ToString(), dbitem2.NAME);
									}
									else
									{
										node.Nodes.Add(dbitem2.ID.ToString(), dbitem2.NAME + ":" + LISTDB.GetListById(LISTDB.GetIdSubList(dbitem2.ID)).NAME);
									}
								}
							}
						}
					}
					catch (Exception exception)
					{
						OPI.LogFileManager.Error("", GetType(), exception);
					}
				}
			}
			catch (Exception exception2)
			{
				OPI.LogFileManager.Error("", GetType(), exception2);
			}
		}

		private void backgroundWorkerNode_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Runs on the UI thread, where it is legal to add the nodes built by the worker to the
		/// live tree.
		/// </summary>
		private void backgroundWorkerNode_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			foreach (object obj in node.Nodes)
			{
				TreeNode let = (TreeNode)obj;
				nodeSelected.Nodes.Add(let);
			}
			progressbar.Close();
		}

		/// <summary>
		/// Same loading logic as backgroundWorkerNode_DoWork, but driven by treenodeNameexpanded,
		/// so that expandNode can refresh any node, not just the clicked one.
		/// </summary>
		private void backgroundWorkerNodExpand_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				treenodeForExpand = new TreeNode();
				List<DBITEM> itemsOfList = LISTDB.GetItemsOfList(int.Parse(treenodeNameexpanded));
				if (itemsOfList.Count > 0)
				{
					foreach (DBITEM dbitem in itemsOfList)
					{
						if (LISTDB.GetIdSubList(dbitem.ID) == -1)
						{
							treenodeForExpand.Nodes.Add(dbitem.ID.ToString(), dbitem.NAME);
						}
						else
						{
							treenodeForExpand.Nodes.Add(dbitem.ID.ToString(), dbitem.NAME + ":" + LISTDB.GetListById(LISTDB.GetIdSubList(dbitem.ID)).NAME);
						}
					}
				}
				else
				{
					try
					{
						treenodeForExpand.Nodes.Clear();
						int idList = LISTDB.GetIdSubList(int.Parse(treenodeNameexpanded));
						if (idList != -1)
						{
							itemsOfList = LISTDB.GetItemsOfList(idList);
							if (itemsOfList.Count > 0)
							{
								foreach (DBITEM dbitem2 in itemsOfList)
								{
									if (LISTDB.GetIdSubList(dbitem2.ID) == -1)
									{
										treenodeForExpand.Nodes.Add(dbitem2.ID.ToString(), dbitem2.NAME);
									}
									else
									{
										treenodeForExpand.Nodes.Add(dbitem2.ID.ToString(), dbitem2.NAME + ":" + LISTDB.GetListById(LISTDB.GetIdSubList(dbitem2.ID)).NAME);
									}
								}
							}
						}
					}
					catch (Exception exception)
					{
						OPI.LogFileManager.Error("", GetType(), exception);
					}
				}
			}
			catch (Exception exception2)
			{
				OPI.LogFileManager.Error("", GetType(), exception2);
			}
		}

		private void backgroundWorkerNodExpand_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		private void backgroundWorkerNodExpand_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			foreach (object obj in treenodeForExpand.Nodes)
			{
				TreeNode let = (TreeNode)obj;
				treenodeExpanded.Nodes.Add(let);
			}
			progressbar.Close();
		}

		/// <summary>
		/// Resolves the target the same way as adding elements: the sub-list owned by the stored ID
		/// if there is one, otherwise the stored ID itself. That list is then passed to
		/// OBPortalManager.AddListDMS.
		/// </summary>
		private void backgroundWorkerAddListeDMS_DoWork(object sender, DoWorkEventArgs e)
		{
			int num = LISTDB.GetIdSubList(int.Parse(treeviewnodeListforDMS));
			if (num == -1)
			{
				num = int.Parse(treeviewnodeListforDMS);
			}
			OBPortalManager.AddListDMS(num);
		}

		private void backgroundWorkerAddListeDMS_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		private void backgroundWorkerAddListeDMS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
		}

		/// <summary>
		/// Keeps the menu closed when nothing is selected and lists exist. With an empty database,
		/// the menu still opens so that the first list can be created.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				e.Cancel = treeView1.SelectedNode == null && LISTDB.GetListsManuelAndSemiAuto().Count > 0;
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Renames a child item. The popup receives the parent's sub-list name and the parent list
		/// ID. The name is saved off-thread only when the popup returns a non-empty name that
		/// differs from the current one.
		/// </summary>
		private void EditElementToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				if (treeView1.SelectedNode.Parent != null)
				{
					string text = treeView1.SelectedNode.Text;
					string text2 = treeView1.SelectedNode.Parent.Text;
					_idItemToEdit = int.Parse(treeView1.SelectedNode.Name);
					int parentid = LISTDB.GetIdParentList(_idItemToEdit);
					try
					{
						// For "Apple:Colors", the item's own name is the part before ':', which is
						// "Apple".
						text = treeView1.SelectedNode.Text.Split(new char[]
						{
							':'
						})[0];
					}
					catch (Exception exception)
					{
						OPI.LogFileManager.Error("", GetType(), exception);
					}
					try
					{
						// The parent's label is replaced by the part after ':'. For a parent
						// labelled "Fruit" with no ':', index 1 throws, the error is logged, and
						// text2 stays "Fruit".
						text2 = treeView1.SelectedNode.Parent.Text.Split(new char[]
						{
							':'
						})[1];
					}
					catch (Exception exception2)
					{
						OPI.LogFileManager.Error("", GetType(), exception2);
					}
					_popupEditItem = new PopupEditItem(text2, parentid, text);
					_popupEditItem.ShowDialog();
					_editedItemName = _popupEditItem.NewItemName;
					if (!string.Equals(_popupEditItem.NewItemName, text) && !string.IsNullOrEmpty(_popupEditItem.NewItemName))
					{
						backgroundWorkerEditElement.RunWorkerAsync();
						progressbar = new PopupProgressBar();
						progressbar.ShowDialog();
					}
				}
			}
			catch (Exception exception3)
			{
				OPI.LogFileManager.Error("", GetType(), exception3);
			}
		}

		private void backgroundWorkerEditElement_DoWork(object sender, DoWorkEventArgs e)
		{
			// The new name is trimmed before it is stored.
			LISTDB.UpdateItem(_idItemToEdit, _editedItemName.Trim());
		}

		/// <summary>
		/// After the item is saved, the parent node is reloaded. This path starts the DMS sync on
		/// the preference alone, without the IsDmsRESTConfigured test used by the add and rename
		/// paths.
		/// </summary>
		private void backgroundWorkerEditElement_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
			MessageBox.Show(OPI.I18n._("SyviRioScan.msg.SuccessEditItem"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			expandNode(treeView1.SelectedNode.Parent);
			if (bool.Parse(OPI.PreferencesManager.GetValueOfAttribute("SynchronisedAllTime")))
			{
				treeviewnodeListforDMS = treeView1selectedNodeName;
				backgroundWorkerEditListeDMS.RunWorkerAsync();
				progressbar = new PopupProgressBar(true);
				progressbar.ShowDialog();
			}
		}

		private void backgroundWorkerEditElement_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Sends the list that contains the edited item, found through GetIdParentList, not the
		/// list behind the clicked node.
		/// </summary>
		private void backgroundWorkerEditListeDMS_DoWork(object sender, DoWorkEventArgs e)
		{
			OBPortalManager.AddListDMS(LISTDB.GetIdParentList(_idItemToEdit));
		}

		private void backgroundWorkerEditListeDMS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
		}

		private void backgroundWorkerEditListeDMS_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Renames a list. For a node labelled "item:sub-list", the target is the list whose name
		/// is the part after ':', looked up by name. Otherwise the node's own ID is used. The
		/// rename is refused when the list is both used in a workflow and of fixed depth.
		/// </summary>
		private void RenameListToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				string text = treeView1.SelectedNode.Text;
				_idListToEdit = int.Parse(treeView1.SelectedNode.Name);
				if (treeView1.SelectedNode.Text.Contains(":"))
				{
					try
					{
						text = treeView1.SelectedNode.Text.Split(new char[]
						{
							':'
						})[1];
						_idListToEdit = LISTDB.GetListByName(text).ID;
					}
					catch (Exception exception)
					{
						OPI.LogFileManager.Error("", GetType(), exception);
					}
				}
				if (LISTDB.IsListUsedInWorkflow(_idListToEdit) && LISTDB.IsFixedDepthList(_idListToEdit))
				{
					MessageBox.Show(OPI.I18n._("SyviRioScan.msg.EditListImpossible"), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				_popupEditList = new PopupEditList(text, _idListToEdit);
				_popupEditList.ShowDialog();
				_editedListName = _popupEditList.NewListName;
				// Nothing is saved when the popup returns the same name or an empty one.
				if (!string.Equals(_editedListName, text) && !string.IsNullOrEmpty(_editedListName))
				{
					backgroundWorkerEditList.RunWorkerAsync();
					progressbar = new PopupProgressBar();
					progressbar.ShowDialog();
				}
			}
			catch (Exception exception2)
			{
				OPI.LogFileManager.Error("", GetType(), exception2);
			}
		}

		private void backgroundWorkerEditList_DoWork(object sender, DoWorkEventArgs e)
		{
			LISTDB.UpdateManualListName(_idListToEdit, _editedListName);
		}

		private void backgroundWorkerEditList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Reloads the parent of the renamed node, or the whole tree for a top-level list. An
		/// optional DMS sync follows, using the same conditions as adding a list.
		/// </summary>
		private void backgroundWorkerEditList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
			if (treeView1.SelectedNode.Parent != null)
			{
				expandNode(treeView1.SelectedNode.Parent);
			}
			else
			{
				ShowList();
			}
			if (OBPortalManager.IsDmsRESTConfigured() && bool.Parse(OPI.PreferencesManager.GetValueOfAttribute("SynchronisedAllTime")))
			{
				treeviewnodeListforDMS = treeView1selectedNodeName;
				backgroundWorkerAddListeDMS.RunWorkerAsync();
				progressbar = new PopupProgressBar(true);
				progressbar.ShowDialog();
			}
		}

		/// <summary>
		/// Creates a new list from a CSV file, named after the file without its extension. The list
		/// is placed under the selected item, or at top level when the selected key is empty (the
		/// root header gives -1). The name is checked before any database write: a true result from
		/// Utility.IsValidateString, or an existing list with that name, stops the import with a
		/// message.
		/// </summary>
		private void importerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (treeView1.SelectedNode.Name != "")
				{
					_idItem = int.Parse(treeView1.SelectedNode.Name);
				}
				else
				{
					_idItem = -1;
				}
				_itemsToImport = new List<string>();
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					_listName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
					if (!string.IsNullOrEmpty(_listName))
					{
						if (Utility.IsValidateString(_listName))
						{
							MessageBox.Show(OPI.I18n._("uctList.msg.InvalidCharacters") + "\n\\  / : * ?  \"  < > | ", OPI.I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						if (LISTDB.IsNameListExists(_listName))
						{
							MessageBox.Show(string.Format(OPI.I18n._("uctList.msg.ListExists"), _listName), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					else
					{
						MessageBox.Show(OPI.I18n._("uctList.msg.InvalidEmpty"), OPI.I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					// The file is parsed on the UI thread, and only the database inserts run in
					// the worker.
					_itemsToImport = Utility.GetCsvItemsWithSeparator(openFileDialog1.FileName);
					backgroundWorkerImportList.RunWorkerAsync();
					progressbar = new PopupProgressBar();
					progressbar.ShowDialog();
				}
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Exports the items of the selected list to "&lt;folder&gt;\&lt;list name&gt;.csv". An
		/// item that owns a sub-list exports that sub-list. The file is written on the UI thread
		/// before the worker starts, and the worker's completion handler only closes the popup and
		/// reports success.
		/// </summary>
		private void ExporterToolStripMenuItemClick(object sender, EventArgs e)
		{
			try
			{
				string text = treeView1.SelectedNode.Text;
				int num = int.Parse(treeView1.SelectedNode.Name);
				if (LISTDB.GetIdSubList(num) != -1)
				{
					num = LISTDB.GetIdSubList(num);
				}
				_listName = LISTDB.GetListById(num).NAME;
				List<DBITEM> itemsOfList = LISTDB.GetItemsOfList(num);
				if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					Utility.WriteItems(itemsOfList, folderBrowserDialog1.SelectedPath + "\\" + _listName + ".csv");
					backgroundExportList.RunWorkerAsync();
					progressbar = new PopupProgressBar();
					progressbar.ShowDialog();
				}
			}
			catch (Exception exception)
			{
				OPI.LogFileManager.Error("", GetType(), exception);
			}
		}

		/// <summary>
		/// Creates the list, nested under idItem unless idItem is -1. On a return value of 1, it
		/// adds every non-empty entry of at most 100 characters, so a 101-character line is
		/// silently skipped. Each added item is linked to the new list through MaxId, as when
		/// adding a list from the popup.
		/// </summary>
		private void AddItemsToList(List<string> items, int idItem, string listName)
		{
			int num;
			if (idItem != -1)
			{
				num = LISTDB.AddList(listName, idItem);
			}
			else
			{
				num = LISTDB.AddList(listName);
			}
			if (num == 1)
			{
				int num2 = LISTDB.MaxId("LIST");
				foreach (string text in items)
				{
					if (!string.IsNullOrEmpty(text) && text.Length <= 100)
					{
						num = LISTDB.AddItem(text);
						if (num == 1)
						{
							LISTDB.AddListItem(LISTDB.MaxId("ITEM"), num2);
						}
					}
				}
			}
		}

		private void backgroundWorkerImportList_DoWork(object sender, DoWorkEventArgs e)
		{
			AddItemsToList(_itemsToImport, _idItem, _listName);
		}

		private void backgroundWorkerImportList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Reloads the parent of the clicked node when there is one; otherwise it rebuilds the
		/// whole tree. Imported lists are not synced to the DMS.
		/// </summary>
		private void backgroundWorkerImportList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
			MessageBox.Show(string.Format(OPI.I18n._("SyviRioScan.msg.SuccessImportList"), _listName), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			if (treeView1selectedNodeParentName != null)
			{
				expandNode(treeView1selectedNodeParentName);
				return;
			}
			ShowList();
		}

		private void backgroundExportList_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void backgroundExportList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressbar.progressBar1.Value = e.ProgressPercentage;
		}

		private void backgroundExportList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressbar.Close();
			MessageBox.Show(string.Format(OPI.I18n._("SyviRioScan.msg.SuccessExportList"), _listName), OPI.I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Disposes the designer container, which owns the context menu created with it, and then
		/// the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the tree, the context menu and the workers, and wires each worker's DoWork,
		/// ProgressChanged and RunWorkerCompleted handlers. Every worker is set to report progress
		/// and support cancellation. The French captions set here are replaced by Traduction, and
		/// the delete caption by TreeView1MouseDown.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			treeView1 = new System.Windows.Forms.TreeView();
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			ajouterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			AjouterElementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			RenameListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			EditElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			importerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			exporterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			supprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			backgroundWorkerAddList = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerAddElements = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerEditElement = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerNode = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerNodExpand = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerAddListeDMS = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerEditListeDMS = new System.ComponentModel.BackgroundWorker();
			backgroundWorkerEditList = new System.ComponentModel.BackgroundWorker();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			backgroundWorkerImportList = new System.ComponentModel.BackgroundWorker();
			backgroundExportList = new System.ComponentModel.BackgroundWorker();
			folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			contextMenuStrip1.SuspendLayout();
			SuspendLayout();

			treeView1.ContextMenuStrip = contextMenuStrip1;
			treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			treeView1.Location = new System.Drawing.Point(0, 0);
			treeView1.Name = "treeView1";
			treeView1.Size = new System.Drawing.Size(853, 344);
			treeView1.TabIndex = 0;
			treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(TreeView1MouseDown);
			treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(treeView1_NodeMouseClick);

			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
			AjouterElementsToolStripMenuItem,
			ajouterToolStripMenuItem,
			RenameListToolStripMenuItem,
			importerToolStripMenuItem,
			exporterToolStripMenuItem,
			EditElementToolStripMenuItem,
			supprimerToolStripMenuItem
			});
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(186, 180);
			contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening);

			ajouterToolStripMenuItem.Name = "ajouterToolStripMenuItem";
			ajouterToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			ajouterToolStripMenuItem.Text = "Ajouter liste";
			ajouterToolStripMenuItem.Click += new System.EventHandler(AjouterListeToolStripMenuItem1Click);

			AjouterElementsToolStripMenuItem.Name = "AjouterElementsToolStripMenuItem";
			AjouterElementsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			AjouterElementsToolStripMenuItem.Text = "Ajouter des éléments";
			AjouterElementsToolStripMenuItem.Click += new System.EventHandler(AjouterElementsToolStripMenuItemClick);

			RenameListToolStripMenuItem.Name = "RenameListToolStripMenuItem";
			RenameListToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			RenameListToolStripMenuItem.Text = "Renommer la liste";
			RenameListToolStripMenuItem.Click += new System.EventHandler(RenameListToolStripMenuItemClick);

			EditElementToolStripMenuItem.Name = "EditElementToolStripMenuItem";
			EditElementToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			EditElementToolStripMenuItem.Text = "Modifier un élément";
			EditElementToolStripMenuItem.Click += new System.EventHandler(EditElementToolStripMenuItemClick);

			importerToolStripMenuItem.Name = "importerToolStripMenuItem";
			importerToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			importerToolStripMenuItem.Text = "Importer";
			importerToolStripMenuItem.Click += new System.EventHandler(importerToolStripMenuItem_Click);

			exporterToolStripMenuItem.Name = "exporterToolStripMenuItem";
			exporterToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			exporterToolStripMenuItem.Text = "Exporter";
			exporterToolStripMenuItem.Click += new System.EventHandler(ExporterToolStripMenuItemClick);

			supprimerToolStripMenuItem.Name = "supprimerToolStripMenuItem";
			supprimerToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			supprimerToolStripMenuItem.Text = "Supprimer";
			supprimerToolStripMenuItem.Click += new System.EventHandler(SupprimerToolStripMenuItem2Click);

			backgroundWorkerAddList.WorkerReportsProgress = true;
			backgroundWorkerAddList.WorkerSupportsCancellation = true;
			backgroundWorkerAddList.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerAddList_DoWork);
			backgroundWorkerAddList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerAddList_RunWorkerCompleted);
			backgroundWorkerAddList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerAddList_ProgressChanged);

			backgroundWorkerAddElements.WorkerReportsProgress = true;
			backgroundWorkerAddElements.WorkerSupportsCancellation = true;
			backgroundWorkerAddElements.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerAddElements_DoWork);
			backgroundWorkerAddElements.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerAddElements_RunWorkerCompleted);
			backgroundWorkerAddElements.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerAddElements_ProgressChanged);

			backgroundWorkerEditElement.WorkerReportsProgress = true;
			backgroundWorkerEditElement.WorkerSupportsCancellation = true;
			backgroundWorkerEditElement.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerEditElement_DoWork);
			backgroundWorkerEditElement.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerEditElement_RunWorkerCompleted);
			backgroundWorkerEditElement.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerEditElement_ProgressChanged);

			backgroundWorkerNode.WorkerReportsProgress = true;
			backgroundWorkerNode.WorkerSupportsCancellation = true;
			backgroundWorkerNode.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerNode_DoWork);
			backgroundWorkerNode.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerNode_RunWorkerCompleted);
			backgroundWorkerNode.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerNode_ProgressChanged);

			backgroundWorkerNodExpand.WorkerReportsProgress = true;
			backgroundWorkerNodExpand.WorkerSupportsCancellation = true;
			backgroundWorkerNodExpand.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerNodExpand_DoWork);
			backgroundWorkerNodExpand.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerNodExpand_RunWorkerCompleted);
			backgroundWorkerNodExpand.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerNodExpand_ProgressChanged);

			backgroundWorkerAddListeDMS.WorkerReportsProgress = true;
			backgroundWorkerAddListeDMS.WorkerSupportsCancellation = true;
			backgroundWorkerAddListeDMS.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerAddListeDMS_DoWork);
			backgroundWorkerAddListeDMS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerAddListeDMS_RunWorkerCompleted);
			backgroundWorkerAddListeDMS.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerAddListeDMS_ProgressChanged);

			backgroundWorkerEditListeDMS.WorkerReportsProgress = true;
			backgroundWorkerEditListeDMS.WorkerSupportsCancellation = true;
			backgroundWorkerEditListeDMS.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerEditListeDMS_DoWork);
			backgroundWorkerEditListeDMS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerEditListeDMS_RunWorkerCompleted);
			backgroundWorkerEditListeDMS.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerEditListeDMS_ProgressChanged);

			backgroundWorkerEditList.WorkerReportsProgress = true;
			backgroundWorkerEditList.WorkerSupportsCancellation = true;
			backgroundWorkerEditList.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerEditList_DoWork);
			backgroundWorkerEditList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerEditList_RunWorkerCompleted);
			backgroundWorkerEditList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerEditList_ProgressChanged);

			openFileDialog1.Filter = "CSV Files (*.csv)|*.csv";

			backgroundWorkerImportList.WorkerReportsProgress = true;
			backgroundWorkerImportList.WorkerSupportsCancellation = true;
			backgroundWorkerImportList.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerImportList_DoWork);
			backgroundWorkerImportList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerImportList_RunWorkerCompleted);
			backgroundWorkerImportList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerImportList_ProgressChanged);
			backgroundExportList.WorkerReportsProgress = true;
			backgroundExportList.WorkerSupportsCancellation = true;
			backgroundExportList.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundExportList_DoWork);
			backgroundExportList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundExportList_RunWorkerCompleted);
			backgroundExportList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundExportList_ProgressChanged);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(treeView1);
			Name = "uctManuel";
			Size = new System.Drawing.Size(853, 344);
			contextMenuStrip1.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Matches the signature of ShowDialog(Form), so that ShowDialog can pass itself to
		/// Control.Invoke.
		/// </summary>
		private delegate void InvokeDelegate(Form parent);
	}
}
