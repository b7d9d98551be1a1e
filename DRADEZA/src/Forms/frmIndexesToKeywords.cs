/*
 * Dialog that lists every index name with a checkbox, showing the saved selection first in its
 * saved order and the other names after it. OK replaces SelectedIndexes with the checked names in
 * the order the list shows them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OPI;

namespace DRADEZA.Forms
{
    /// <summary>
    /// Picks the indexes whose values are written into the PDF keywords, in their order.
    /// </summary>
    public class frmIndexesToKeywords : Form
    {
        private readonly CheckedListBox listIndexes = new CheckedListBox { Left = 10, Top = 10, Width = 300, Height = 220, CheckOnClick = true };
        private readonly Button btnOk = new Button { Left = 225, Top = 240, Width = 85 };

        public List<string> SelectedIndexes { get; private set; }

        public frmIndexesToKeywords(List<string> selectedIndexes, List<Index> listIndex, List<IndexLAD> listIndexesLad)
        {
            // Copied, so the caller's list is left untouched, and a null selection counts as
            // empty.
            SelectedIndexes = new List<string>(selectedIndexes ?? new List<string>());
            Text = I18n._("frmIndexesToKeywords.Text");
            ClientSize = new Size(320, 275);
            btnOk.Text = I18n._("frmNaming.btnOk");
            Controls.AddRange(new Control[] { listIndexes, btnOk });
            var names = Utility.GetAllIndexes(listIndex, listIndexesLad).Select(i => i.Name).ToList();
            // Saved names that are no longer indexes are dropped: saved [C, X] with indexes [A, B,
            // C] lists C checked, then A and B.
            foreach (var name in SelectedIndexes.Where(names.Contains).Concat(names.Where(n => !SelectedIndexes.Contains(n))))
            {
                listIndexes.Items.Add(name, SelectedIndexes.Contains(name));
            }
            btnOk.Click += (s, e) =>
            {
                // Closing without OK leaves SelectedIndexes as the copy made at the start.
                SelectedIndexes = listIndexes.CheckedItems.Cast<string>().ToList();
                DialogResult = DialogResult.OK;
            };
            AcceptButton = btnOk;
        }
    }
}
