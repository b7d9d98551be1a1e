/*
 * Dialog that shows a set of index names and lets the user reorder them one step at a time with up
 * and down buttons. The constructor splits a '#'-separated string into list entries, then applies
 * translations and themed colours and images over the designer defaults. Each button click moves
 * the single selected entry by swapping texts with its neighbour and then selecting the neighbour.
 * Hovering swaps in button images loaded from files. listIndex is public, so the reordered entries
 * can be read from it after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace DRADEZA.Forms.FolderNaming
{
    public partial class frmPopupOrderConcatIndex : Form
    {
        /// <summary>
        /// Each '#'-separated segment becomes one entry, in order. "Nom#Date#Ville" gives three
        /// entries, an empty string gives one empty entry, and a null string throws.
        /// </summary>
        public frmPopupOrderConcatIndex(string selectedIndex)
        {
            InitializeComponent();
            traduction();

            // Single selection means SelectedItems[0] in MoveListViewItem is the only selected
            // entry.
            listIndex.MultiSelect = false;

            for (int i = 0; i < selectedIndex.Split('#').Length; i++)
            {
                listIndex.Items.Add(selectedIndex.Split('#')[i]);
            }

            CustomUI();
        }

        #region CustomUI

        private void CustomUI()
        {
            grBxIndex.ForeColor = OBSConst.gbxForeColor;
            // Images are read from the file paths in OBSConst and replace the embedded images set
            // by the designer; a missing file throws out of the constructor.
            btnUp.BackgroundImage = Image.FromFile(OBSConst.btnUpBackgroundImage);
            btnDown.BackgroundImage = Image.FromFile(OBSConst.btnDownBackgroundImage);
        }

        #endregion CustomUI

        private void traduction()
        {
            Text = I18n._("OBSPluginOutputFolderNaming.frmPopupOrderConcatIndex.Text");
            grBxIndex.Text = I18n._("OBSPluginOutputFolderNaming.frmPopupOrderConcatIndex.grBxIndex");
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // A click with nothing selected does nothing, and any exception from the move is
                // swallowed.
                if (listIndex.SelectedItems.Count > 0)
                {
                    MoveListViewItem(listIndex, true);
                }
            }
            catch (Exception) { }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (listIndex.SelectedItems.Count > 0)
                {
                    MoveListViewItem(listIndex, false);
                }
            }
            catch (Exception) { }
        }

        #region Mouse event on buttons

        private void btnUp_MouseHover(object sender, EventArgs e)
        {
            btnUp.BackgroundImage = Image.FromFile(OBSConst.btnUpBackgroundImageMouseOver);
        }

        private void btnUp_MouseLeave(object sender, EventArgs e)
        {
            btnUp.BackgroundImage = Image.FromFile(OBSConst.btnUpBackgroundImage);
        }

        private void btnDown_MouseHover(object sender, EventArgs e)
        {
            btnDown.BackgroundImage = Image.FromFile(OBSConst.btnDownBackgroundImageMouseOver);
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            btnDown.BackgroundImage = Image.FromFile(OBSConst.btnDownBackgroundImage);
        }

        #endregion Mouse event on buttons

        #region Move item in list view

        /// <summary>
        /// Moves the selected entry by swapping the text of each subitem with its neighbour's,
        /// instead of moving ListViewItem objects, then selects the neighbour. With A, B, C and B
        /// selected, moving up gives B, A, C with index 0 selected.
        /// </summary>
        private void MoveListViewItem(ListView lv, bool moveUp)
        {
            try
            {
                int curItem = lv.SelectedItems[0].Index;
                // The selection is cleared before the bounds check, so at the top or bottom edge
                // the entry ends up unselected and only focus returns to the list.
                lv.SelectedItems[0].Selected = false;
                if (moveUp)
                {
                    //Top item is already at heightest position
                    if (curItem == 0)
                    {
                        lv.Focus();
                        return;
                    }

                    // Entries added by the constructor have a single subitem, so this loop swaps
                    // just the visible text.
                    for (int z = 0; z < lv.Items[curItem].SubItems.Count; z++)
                    {
                        string temp = lv.Items[curItem - 1].SubItems[z].Text;
                        lv.Items[curItem - 1].SubItems[z].Text = lv.Items[curItem].SubItems[z].Text;
                        lv.Items[curItem].SubItems[z].Text = temp;
                    }
                    lv.Items[curItem - 1].Selected = true;
                    lv.Refresh();
                    lv.Focus();
                }
                else
                {
                    //Bottom item is already at lowest position
                    if (curItem == lv.Items.Count - 1)
                    {
                        lv.Focus();
                        return;
                    }

                    for (int z = 0; z < lv.Items[curItem].SubItems.Count; z++)
                    {
                        string temp = lv.Items[curItem + 1].SubItems[z].Text;
                        lv.Items[curItem + 1].SubItems[z].Text = lv.Items[curItem].SubItems[z].Text;
                        lv.Items[curItem].SubItems[z].Text = temp;
                    }
                    lv.Items[curItem + 1].Selected = true;
                    lv.Refresh();
                    lv.Focus();
                }
            }
            catch (Exception) { }
        }

        #endregion Move item in list view
    }
}
