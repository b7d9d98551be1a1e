/*
 * Base dialog for naming rules, with every index from Utility.GetAllIndexes on the left and the
 * chosen parts, in order, on the right. A subclass loads an existing rule with Fill, reads the
 * result through Parts and overrides Save. Clicking OK calls Save and then closes the dialog with
 * DialogResult.OK, while Cancel closes it without calling Save. AddPart is virtual, so a subclass
 * can change how a selection turns into parts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OPI;

namespace DRADEZA.Forms
{
    /// <summary>
    /// What the naming screens share: the indexes to pick from, the parts chosen in order, the
    /// separator, and OK/Cancel. A part is one index, or several joined by "#".
    /// </summary>
    public class NamingForm : Form
    {
        /// <summary>
        /// Multi-selection lets several indexes be picked at once, and the base AddPart turns them
        /// into one part.
        /// </summary>
        protected readonly ListBox listAvailable = new ListBox { Left = 10, Top = 30, Width = 180, Height = 200, SelectionMode = SelectionMode.MultiExtended };
        protected readonly ListBox listChosen = new ListBox { Left = 250, Top = 30, Width = 180, Height = 200 };
        protected readonly Button btnAdd = new Button { Left = 200, Top = 80, Width = 40, Text = ">" };
        protected readonly Button btnRemove = new Button { Left = 200, Top = 120, Width = 40, Text = "<" };
        protected readonly TextBox txtSeparator = new TextBox { Left = 350, Top = 240, Width = 80 };
        protected readonly Button btnOk = new Button { Left = 250, Top = 275, Width = 85 };
        protected readonly Button btnCancel = new Button { Left = 345, Top = 275, Width = 85 };
        protected readonly List<Index> AllIndexes;

        public string NameText { get; protected set; }

        protected NamingForm(List<Index> listIndex, List<IndexLAD> listIndexesLad, string title)
        {
            AllIndexes = Utility.GetAllIndexes(listIndex, listIndexesLad);
            Text = I18n._(title);
            ClientSize = new Size(440, 310);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            btnOk.Text = I18n._("frmNaming.btnOk");
            btnCancel.Text = I18n._("frmNaming.btnCancel");
            var lblSeparator = new Label { Left = 250, Top = 243, Width = 100, Text = I18n._("frmNaming.lblSeparator") };
            Controls.AddRange(new Control[] { listAvailable, listChosen, btnAdd, btnRemove, lblSeparator, txtSeparator, btnOk, btnCancel });
            listAvailable.Items.AddRange(AllIndexes.Select(i => (object)i.Name).ToArray());
            btnAdd.Click += (s, e) => AddPart();
            // Nothing is removed when no chosen part is selected.
            btnRemove.Click += (s, e) => { if (listChosen.SelectedIndex >= 0) listChosen.Items.RemoveAt(listChosen.SelectedIndex); };
            // Save runs before DialogResult is set, because setting it closes the modal dialog.
            btnOk.Click += (s, e) => { Save(); DialogResult = DialogResult.OK; };
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            // Enter and Escape press OK and Cancel, so Enter also runs Save.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Several indexes selected at once make one part, in the order the user sets.
        /// </summary>
        protected virtual void AddPart()
        {
            var names = listAvailable.SelectedItems.Cast<string>().ToList();
            if (names.Count == 1)
            {
                listChosen.Items.Add(names[0]);
            }
            else if (names.Count > 1)
            {
                using (var order = new FolderNaming.frmPopupOrderConcatIndex(string.Join("#", names)))
                {
                    order.ShowDialog(this);
                    // The part is read from the popup's listIndex after the popup closes, whatever
                    // result it returned, and is joined with "#" in the order that list holds.
                    listChosen.Items.Add(string.Join("#", order.listIndex.Items.Cast<ListViewItem>().Select(i => i.Text)));
                }
            }
        }

        protected void Fill(IEnumerable<string> parts, string separator)
        {
            // Empty strings are skipped, so an empty rule, which splits into one empty string,
            // adds no part.
            listChosen.Items.AddRange(parts.Where(p => p != string.Empty).Cast<object>().ToArray());
            txtSeparator.Text = separator ?? string.Empty;
        }

        protected List<string> Parts
        {
            // Items are cast to string, so anything put into listChosen must be a string.
            get { return listChosen.Items.Cast<string>().ToList(); }
        }

        protected virtual void Save()
        {
        }
    }
}
