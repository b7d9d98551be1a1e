/*
 * Shows one separator in the index editor as a drop-down list with a delete button, and works
 * directly on the static frmEditIndex state. Choosing a value writes it into
 * frmEditIndex.indexParts and rebuilds the format preview by joining all the parts. Deleting
 * removes the control and its part, then lays out and renumbers the remaining part and separator
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DRADEZA;
using System.Drawing;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    public partial class uctIndexSeparator : UserControl
    {
        /// <summary>
        /// X offset shared by every row, and the vertical distance between rows, used when the rows
        /// are laid out again.
        /// </summary>
        private int _pasHorizontal = 103;
        private int _pasVertical = 50;

        public uctIndexSeparator()
        {
            InitializeComponent();
            traduction();
            CustomUI();
        }

        private void CustomUI()
        {
            btnDelete1.BackgroundImage = Image.FromFile(OBSConst.labelDeleteWFBackgroundImage);
        }

        private void traduction()
        {
            try
            {
                sepLabel2.Text = I18n._("sepLabel2.Text");
            }
            catch { }
        }

        private void Separator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Adds to the shared string on every change, so picking twice adds two separators.
            frmEditIndex.separator += separator.Text;
            // When the rank exists, the entry is replaced; otherwise the value is appended at the
            // end, not at the rank. Example: parts ["ABC"], rank 1, "-" gives ["ABC","-"] and
            // "ABC-"; then picking "_" replaces it, giving "ABC_".
            if (rangOfSeparator < frmEditIndex.indexParts.Count)
            {
                frmEditIndex.indexParts[rangOfSeparator] = separator.Text;
            }
            else
            {
                frmEditIndex.indexParts.Add(separator.Text);
            }
            frmEditIndex.formatIndex.Text = "";
            foreach (string i in frmEditIndex.indexParts)
            {
                frmEditIndex.formatIndex.Text += i;
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            frmEditIndex.controlIndexParts.Remove(this);

            frmEditIndex.panel1.Controls.Remove(this);

            // If the rank is out of range, the exception is swallowed and the preview is left
            // unchanged.
            try
            {
                frmEditIndex.indexParts.RemoveAt(rangOfSeparator);
                frmEditIndex.formatIndex.Text = "";
                foreach (string i in frmEditIndex.indexParts)
                {
                    frmEditIndex.formatIndex.Text += i;
                }
            }
            catch
            {
            }
            int i3;
            // Assumes panel1.Controls follows the order of controlIndexParts and holds only part
            // or separator controls. Row i3 goes to y = (i3+1)*50-20, so 30, 80, 130 and so on.
            for (i3 = 0; i3 < frmEditIndex.controlIndexParts.Count; i3++)
            {
                frmEditIndex.panel1.Controls[i3].Location = new System.Drawing.Point(_pasHorizontal, (i3 + 1) * _pasVertical - 20);

                if (frmEditIndex.panel1.Controls[i3] is uctPartOfIndex)
                {
                    ((uctPartOfIndex)frmEditIndex.panel1.Controls[i3]).rangOfPart = i3;
                    ((uctPartOfIndex)frmEditIndex.controlIndexParts[i3]).rangOfPart = i3;
                }
                else
                {
                    ((uctIndexSeparator)frmEditIndex.panel1.Controls[i3]).rangOfSeparator = i3;
                    ((uctIndexSeparator)frmEditIndex.controlIndexParts[i3]).rangOfSeparator = i3;
                }
            }
        }

        private void BtnDelete_MouseHover(object sender, EventArgs e)
        {
            btnDelete1.BackgroundImage = Image.FromFile(OBSConst.labelDeleteWFBackgroundImageMouseHover);
        }

        private void BtnDelete_MouseLeave(object sender, EventArgs e)
        {
            btnDelete1.BackgroundImage = Image.FromFile(OBSConst.labelDeleteWFBackgroundImage);
        }
    }
}
