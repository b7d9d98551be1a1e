/*
 * A dialog that composes a formatted index from part rows (uctPartOfIndex) and separator rows
 * (uctIndexSeparator). Each row writes its piece into the static indexParts at its rank and calls
 * ShowFormat, which joins all pieces into the read-only format box. Deleting a row goes through
 * RemovePart, which drops its piece and renumbers the rows below it. Validate wraps the result in
 * a uctIndexFormat stored at the designer's slot indiceControlIndexFormat. The constructor
 * replaces panel1 and formatIndex but does not reset indexParts or controlIndexParts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// Builds a formatted index from part and separator rows. The rows, their texts and the format
    /// shown are static, so the rows can reach them; Validate puts the index at
    /// uctIndex.indiceControlIndexFormat in uctIndex.IndexViewList.
    /// </summary>
    public class frmEditIndex : Form
    {
        public static List<string> indexParts = new List<string>();
        public static ArrayList controlIndexParts = new ArrayList();
        public static Panel panel1;
        public static TextBox formatIndex;
        public static string separator = "";

        public TextBox IndexName;
        public bool mandatoryField;
        private Button btnAddPart;
        private Button btnAddSeparator;
        private Button btnValidate;
        private Button btnCancel;

        /// <summary>
        /// Rows sit at x = 103 and y = 50 × position − 20, so the first row is at 30 and the second
        /// at 80.
        /// </summary>
        private const int pasHorizontal = 103;
        private const int pasVertical = 50;

        public frmEditIndex()
        {
            Text = I18n._("frmEditIndex.Text");
            ClientSize = new Size(520, 480);
            IndexName = new TextBox { Location = new Point(103, 12), Size = new Size(260, 21) };
            formatIndex = new TextBox { Location = new Point(103, 40), Size = new Size(260, 21), ReadOnly = true };
            panel1 = new Panel { Location = new Point(0, 70), Size = new Size(520, 330), AutoScroll = true };
            btnAddPart = new Button { Name = "btnAddPart", Location = new Point(12, 410), Size = new Size(120, 30), Text = I18n._("frmEditIndex.btnAddPart") };
            btnAddSeparator = new Button { Name = "btnAddSeparator", Location = new Point(138, 410), Size = new Size(120, 30), Text = I18n._("frmEditIndex.btnAddSeparator") };
            btnValidate = new Button { Name = "btnValidate", Location = new Point(264, 440), Size = new Size(120, 30), Text = I18n._("btnValider.Text"), BackgroundImage = Resources.btn_vista_ok_Off_130_30 };
            btnCancel = new Button { Name = "btnCancel", Location = new Point(390, 440), Size = new Size(120, 30), Text = I18n._("btnCancel.Text"), BackgroundImage = Resources.btn_vista_cancel_Off_130_30 };
            Controls.AddRange(new Control[] { IndexName, formatIndex, panel1, btnAddPart, btnAddSeparator, btnValidate, btnCancel });
            // A new row's rank is the row count before it is added, which is its zero-based
            // position in controlIndexParts.
            btnAddPart.Click += (sender, e) => AddRow(new uctPartOfIndex { rangOfPart = controlIndexParts.Count });
            btnAddSeparator.Click += (sender, e) => AddRow(new uctIndexSeparator { rangOfSeparator = controlIndexParts.Count });
            btnValidate.Click += new EventHandler(btnValidate_Click);
            btnCancel.Click += (sender, e) => Close();
        }

        private void AddRow(UserControl row)
        {
            controlIndexParts.Add(row);
            panel1.Controls.Add(row);
            // After Add, Count is the row's one-based position, so the third row lands at 50 × 3 −
            // 20 = 130. This matches RemovePart's (i + 1) × 50 − 20.
            row.Location = new Point(pasHorizontal, pasVertical * controlIndexParts.Count - 20);
        }

        /// <summary>
        /// The format is all parts in order.
        /// </summary>
        internal static void ShowFormat()
        {
            // Pieces are joined with nothing between them, because separators are entries of their
            // own. For example, "A(3)", "-" and "N(4)" give "A(3)-N(4)", which Commons.FormatParts
            // splits back into the same three entries.
            formatIndex.Text = string.Join("", indexParts);
        }

        internal static void RemovePart(UserControl row, int rang)
        {
            controlIndexParts.Remove(row);
            panel1.Controls.Remove(row);
            // A row whose piece was never written can have a rank beyond indexParts. In that case
            // no piece is removed.
            if (rang < indexParts.Count)
            {
                indexParts.RemoveAt(rang);
            }
            ShowFormat();
            // The remaining rows move up and take their new position as rank, so later edits and
            // deletes address the right entry of indexParts.
            for (int i = 0; i < controlIndexParts.Count; i++)
            {
                ((Control)controlIndexParts[i]).Location = new Point(pasHorizontal, (i + 1) * pasVertical - 20);
                if (controlIndexParts[i] is uctPartOfIndex)
                {
                    ((uctPartOfIndex)controlIndexParts[i]).rangOfPart = i;
                }
                else
                {
                    ((uctIndexSeparator)controlIndexParts[i]).rangOfSeparator = i;
                }
            }
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            // An empty format is refused with a message, and the dialog stays open.
            if (string.IsNullOrEmpty(formatIndex.Text))
            {
                MessageBox.Show(I18n._("frmEditIndex.msg.EmptyFormat"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            uctIndexFormat control = new uctIndexFormat();
            control.TypeIndex = TheIndexTypes.Formated;
            // The new ArrayList holds the same row controls, but later adds or removes on the
            // static list do not change it.
            control.ListOfParts = new ArrayList(controlIndexParts);
            control.indexFormat.Text = formatIndex.Text;
            control.indexName.Text = IndexName.Text;
            control.Indice = uctIndex.indiceControlIndexFormat;
            control.MandatoryField = mandatoryField;
            // The slot must already exist: btnAddIndex in uctIndex adds a null placeholder at this
            // position, and when editing, the old row there is replaced.
            uctIndex.IndexViewList[uctIndex.indiceControlIndexFormat] = control;
            // OK tells the caller the index was stored, whereas Cancel just closes.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
