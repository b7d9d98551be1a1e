/*
 * Builds the list editor's dialogs in code on a shared base, PopupDialog, which places a name box
 * at the top and OK and Cancel buttons below a content height chosen by the subclass. PopupAddItem
 * reports through static fields that its constructor resets, so a caller must read them after
 * ShowDialog returns and before building another one; the rename dialogs use instance fields
 * instead. The OK handlers keep a dialog open on invalid input by setting DialogResult back to
 * None.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSListeManager.Controls
{
    /// <summary>
    /// The list editor's small dialogs, laid out in code: a name box, OK and Cancel.
    /// </summary>
    public class PopupDialog : Form
    {
        public TextBox txtName;
        public Button btnOk;
        public Button btnCancel;

        protected PopupDialog(string title, string name, int height)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The buttons sit 10 pixels below the content height and the client area is 45 taller;
            // with height 260 the client is 305 high and the buttons are at 270.
            ClientSize = new System.Drawing.Size(360, height + 45);
            txtName = new TextBox { Name = "txtName", Left = 10, Top = 10, Width = 340, Text = name };
            // A button with DialogResult OK sets the form's result before its Click handlers run,
            // which is why a handler can stop the close by resetting DialogResult to None.
            btnOk = new Button { Name = "btnOk", Text = I18n._("btnValider.Text"), Left = 190, Top = height + 10, Width = 75, DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = I18n._("btnCancel.Text"), Left = 275, Top = height + 10, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtName, btnOk, btnCancel });
            // Escape and the Cancel button both close the dialog with DialogResult.Cancel.
            CancelButton = btnCancel;
        }
    }

    /// <summary>
    /// Adds a list (idList -1: its name and items) or items to the list idList, whose items it
    /// shows to delete or copy. The caller reads the outcome from the static fields.
    /// </summary>
    public class PopupAddItem : PopupDialog
    {
        public static bool Cancled;
        public static bool DeleteItems;
        public static bool CopyItems;
        public static string ListeName;
        public static string[] EditListParts;

        private readonly int _idList;
        public TextBox txtItems;
        public ListBox listBoxItems;
        public Button btnDelete;
        public Button btnCopy;

        /// <summary>
        /// The name becomes the title; for a new list (idList -1) the name box starts empty and
        /// editable, otherwise it shows the list name read-only.
        /// </summary>
        public PopupAddItem(int idList, string name)
            : base(name, idList == -1 ? string.Empty : name, 260)
        {
            _idList = idList;
            // These defaults cover every way out that skips OK: Cancel, Escape, the close box,
            // Delete and Copy all leave Cancled true and EditListParts empty, not null.
            Cancled = true;
            DeleteItems = false;
            CopyItems = false;
            EditListParts = new string[0];
            txtName.ReadOnly = idList != -1;
            // The items box takes the full width for a new list and half of it when the box of
            // existing items sits to its right.
            txtItems = new TextBox { Name = "txtItems", Left = 10, Top = 40, Width = idList == -1 ? 340 : 165, Height = 210, Multiline = true, ScrollBars = ScrollBars.Vertical };
            Controls.Add(txtItems);
            if (idList != -1)
            {
                listBoxItems = new ListBox { Name = "listBoxItems", Left = 185, Top = 40, Width = 165, Height = 180, SelectionMode = SelectionMode.MultiExtended, DisplayMember = "NAME" };
                // Items come from the list's sub-list when GetIdSubList returns an id other than
                // -1, otherwise from the list itself.
                listBoxItems.Items.AddRange(LISTDB.GetItemsOfList(LISTDB.GetIdSubList(idList) == -1 ? idList : LISTDB.GetIdSubList(idList)).Cast<object>().ToArray());
                // Delete and Copy carry no DialogResult; their handlers close the form themselves,
                // leaving Cancled true.
                btnDelete = new Button { Name = "btnDelete", Text = I18n._("btnDelete.Text"), Left = 185, Top = 225, Width = 80 };
                btnCopy = new Button { Name = "btnCopy", Text = I18n._("btnCopy.Text"), Left = 270, Top = 225, Width = 80 };
                btnDelete.Click += btnDelete_Click;
                btnCopy.Click += btnCopy_Click;
                Controls.AddRange(new Control[] { listBoxItems, btnDelete, btnCopy });
            }
            btnOk.Click += btnOk_Click;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Name checks apply only when creating a list: an empty trimmed name, one for which
            // Utility.IsValidateString returns true, or one LISTDB already has is refused.
            if (_idList == -1 && (txtName.Text.Trim().Length == 0 || Utility.IsValidateString(txtName.Text) || LISTDB.IsNameListExists(txtName.Text.Trim())))
            {
                MessageBox.Show(I18n._("uctList.msg.InvalidName"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.None;
                return;
            }
            ListeName = txtName.Text.Trim();
            // Lines are trimmed and blank ones dropped; e.g. "  a ", "", " b" gives ["a", "b"].
            EditListParts = txtItems.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
            Cancled = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DBITEM item in listBoxItems.SelectedItems)
            {
                // Each selected item is deleted in the database right away, before the caller
                // learns of it through DeleteItems.
                LISTDB.DeleteItem(item.ID);
            }
            // With nothing selected, nothing is deleted and DeleteItems stays false, but the
            // dialog still closes.
            DeleteItems = listBoxItems.SelectedItems.Count > 0;
            Close();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The selected items' NAME values go to the clipboard, one per line.
            Clipboard.SetText(string.Join(Environment.NewLine, listBoxItems.SelectedItems.Cast<DBITEM>().Select(item => item.NAME)));
            CopyItems = listBoxItems.SelectedItems.Count > 0;
            Close();
        }
    }

    /// <summary>
    /// Renames an item of a list; NewItemName is null when cancelled.
    /// </summary>
    public class PopupEditItem : PopupDialog
    {
        public string NewItemName;

        public PopupEditItem(string listName, int idList, string itemName)
            : base(listName, itemName, 30)
        {
            // The trimmed text is taken as it is, without the name checks the other dialogs apply.
            btnOk.Click += (sender, e) => NewItemName = txtName.Text.Trim();
        }
    }

    /// <summary>
    /// Renames a list; NewListName is null when cancelled, and a name another list has is refused.
    /// </summary>
    public class PopupEditList : PopupDialog
    {
        public string NewListName;

        public PopupEditList(string listName, int idList)
            : base(listName, listName, 30)
        {
            btnOk.Click += (sender, e) =>
            {
                var name = txtName.Text.Trim();
                var other = LISTDB.GetListByName(name);
                // A match that is the list being renamed (same ID) is allowed, so keeping the
                // current name passes.
                if (Utility.IsValidateString(name) || (other != null && other.ID != idList))
                {
                    MessageBox.Show(I18n._("uctList.msg.InvalidName"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    DialogResult = DialogResult.None;
                    return;
                }
                NewListName = name;
            };
        }
    }

    /// <summary>
    /// Shown while a list editor worker runs; sendingToPortal tells the user the list goes to the
    /// portal.
    /// </summary>
    public class PopupProgressBar : Form
    {
        public ProgressBar progressBar1;

        public PopupProgressBar()
            : this(false)
        {
        }

        public PopupProgressBar(bool sendingToPortal)
        {
            Text = I18n._(sendingToPortal ? "PopupProgressBar.SendToPortal" : "PopupProgressBar.Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // ControlBox false removes the title-bar buttons; the marquee bar shows activity
            // rather than a percentage.
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 40);
            progressBar1 = new ProgressBar { Name = "progressBar1", Left = 10, Top = 10, Width = 280, Height = 20, Style = ProgressBarStyle.Marquee };
            Controls.Add(progressBar1);
        }
    }
}
