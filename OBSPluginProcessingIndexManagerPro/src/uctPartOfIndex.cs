/*
 * A row of frmEditIndex for one part of a formatted index. Whenever its kind or length changes, it
 * writes its code into frmEditIndex.indexParts at rangOfPart, appending when the list is shorter,
 * and then refreshes the format. Its delete button passes the row and its rank to
 * frmEditIndex.RemovePart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// One part row of a formatted index in frmEditIndex: its kind (text, number, text and number)
    /// and its length. rangOfPart is its slot in frmEditIndex.indexParts, written as "A(3)" for
    /// text, else the kind's first letter and the length.
    /// </summary>
    public class uctPartOfIndex : UserControl
    {
        public ComboBox partType;
        public NumericUpDown ParLength;
        public int rangOfPart;
        private Button btnDelete;

        public uctPartOfIndex()
        {
            partType = new ComboBox { Location = new Point(0, 3), Size = new Size(150, 21) };
            partType.Items.AddRange(new object[] { I18n._("ControlPartOfIndex.msg.text"), I18n._("ControlPartOfIndex.msg.number"), I18n._("ControlPartOfIndex.msg.textAndNumber") });
            // Part lengths range from 1 to 255.
            ParLength = new NumericUpDown { Location = new Point(160, 3), Size = new Size(60, 21), Minimum = 1, Maximum = 255 };
            btnDelete = new Button { Location = new Point(230, 0), Size = new Size(30, 30), BackgroundImage = Resources.btn_delete_Off_30_30 };
            Controls.AddRange(new Control[] { partType, ParLength, btnDelete });
            Size = new Size(265, 32);
            partType.SelectedIndexChanged += new EventHandler(Part_Changed);
            ParLength.ValueChanged += new EventHandler(Part_Changed);
            btnDelete.Click += new EventHandler(BtnDelete_Click);
        }

        private void Part_Changed(object sender, EventArgs e)
        {
            // Nothing is written until a kind is chosen, so changing the length first leaves
            // indexParts untouched.
            if (frmEditIndex.formatIndex == null || string.IsNullOrEmpty(partType.Text))
            {
                return;
            }
            // The text kind is coded 'A' explicitly, and other kinds take the first character of
            // their translated label. For example, a label starting with "N" and a length of 4
            // gives "N(4)", which Commons.TypeOfPart reads as a number.
            string part = (partType.Text == I18n._("ControlPartOfIndex.msg.text") ? 'A' : partType.Text[0]) + "(" + ParLength.Value + ")";
            if (rangOfPart < frmEditIndex.indexParts.Count)
            {
                frmEditIndex.indexParts[rangOfPart] = part;
            }
            else
            {
                // The code is appended at the end, which is its rank only when every earlier row
                // has already written its piece.
                frmEditIndex.indexParts.Add(part);
            }
            frmEditIndex.ShowFormat();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            frmEditIndex.RemovePart(this, rangOfPart);
        }
    }
}
