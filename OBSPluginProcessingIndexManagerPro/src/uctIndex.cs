/*
 * The index designer, which keeps the workflow's index definitions as rows in the static
 * IndexViewList. Each row stores its own Indice in indiceControlIndexFormat before RemoveControl,
 * IndexUp or IndexDown run, so those static handlers act on that row. They then redraw through the
 * instance kept in current. Adding reserves a null slot that the type dialog fills, and GetIndexes
 * turns the rows into Index objects for the plugin's Validate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// The index designer: one row per index (uctIndexFormat or uctListIndex) in IndexViewList.
    /// The rows and frmChoiceTypeOfIndex work on the static state: the row being edited
    /// (indiceControlIndexFormat, -1 for a new one) and the type chosen (TypeIndex).
    /// </summary>
    public class uctIndex : UserControl
    {
        public static List<UserControl> IndexViewList = new List<UserControl>();
        /// <summary>
        /// This is the position of the row being acted on. Row buttons set it to their Indice, and
        /// btnAddIndex sets it to the new last slot.
        /// </summary>
        public static int indiceControlIndexFormat = -1;
        /// <summary>
        /// Reset to empty before each add.
        /// </summary>
        public static string TypeIndex = "";
        public static bool IsMandatoryFields;
        private static uctIndex current;

        private Panel panelIndexes;
        private Button btnAddIndex;

        public uctIndex()
        {
            panelIndexes = new Panel { Location = new Point(0, 0), Size = new Size(560, 360), AutoScroll = true };
            btnAddIndex = new Button { Location = new Point(0, 365), Size = new Size(130, 30), Text = I18n._("uctIndex.btnAddIndex") };
            Controls.AddRange(new Control[] { panelIndexes, btnAddIndex });
            Size = new Size(560, 400);
            btnAddIndex.Click += new EventHandler(btnAddIndex_Click);
            // Each new designer starts with an empty list instead of the rows left by a previous
            // one.
            IndexViewList = new List<UserControl>();
            // This is the most recently created designer, and the static handlers redraw it.
            current = this;
        }

        /// <summary>
        /// True when another row than the one at indice already has this name.
        /// </summary>
        public static bool FindedIndex(string name, int indice)
        {
            for (int i = 0; i < IndexViewList.Count; i++)
            {
                // The row at indice is skipped, so a row may keep its own name, and null
                // placeholders are skipped too. With rows "Client" and "Date",
                // FindedIndex("Client", 0) is false and FindedIndex("Client", 1) is true. The
                // string comparison is case-sensitive.
                if (i != indice && IndexViewList[i] != null && NameOf(IndexViewList[i]) == name)
                {
                    return true;
                }
            }
            return false;
        }

        private static string NameOf(UserControl row)
        {
            // Any row that is not a uctListIndex is cast to uctIndexFormat.
            return row is uctListIndex ? ((uctListIndex)row).indexName.Text : ((uctIndexFormat)row).indexName.Text;
        }

        public static void RemoveControl(object sender, EventArgs e)
        {
            // This relies on the row's own handler having set indiceControlIndexFormat first. That
            // handler was subscribed earlier, and handlers run in subscription order.
            IndexViewList.RemoveAt(indiceControlIndexFormat);
            current.UpdateControl();
        }

        public static void IndexUp(object sender, EventArgs e)
        {
            Swap(indiceControlIndexFormat, indiceControlIndexFormat - 1);
        }

        public static void IndexDown(object sender, EventArgs e)
        {
            Swap(indiceControlIndexFormat, indiceControlIndexFormat + 1);
        }

        private static void Swap(int from, int to)
        {
            // Moving the first row up or the last row down does nothing. For example, with 3 rows,
            // IndexDown on position 2 targets 3, which is out of range.
            if (to < 0 || to >= IndexViewList.Count)
            {
                return;
            }
            UserControl row = IndexViewList[from];
            IndexViewList[from] = IndexViewList[to];
            IndexViewList[to] = row;
            current.UpdateControl();
        }

        /// <summary>
        /// Opens frmChoiceTypeOfIndex on a new last row; a cancelled dialog leaves no row.
        /// </summary>
        private void btnAddIndex_Click(object sender, EventArgs e)
        {
            // The null placeholder gives the type dialog and frmEditIndex a slot to write into at
            // indiceControlIndexFormat.
            IndexViewList.Add(null);
            indiceControlIndexFormat = IndexViewList.Count - 1;
            TypeIndex = "";
            frmChoiceTypeOfIndex.controlIndex = this;
            using (frmChoiceTypeOfIndex frm = new frmChoiceTypeOfIndex())
            {
                frm.ShowDialog();
            }
            // This drops the placeholder if the dialog was cancelled, along with any other null
            // row.
            IndexViewList.RemoveAll(row => row == null);
            UpdateControl();
        }

        /// <summary>
        /// Lays the rows out in their order and numbers them.
        /// </summary>
        public void UpdateControl()
        {
            panelIndexes.Controls.Clear();
            for (int i = 0; i < IndexViewList.Count; i++)
            {
                if (IndexViewList[i] == null)
                {
                    continue;
                }
                // Indice is rewritten on every layout so it always equals the row's list position,
                // which the static handlers depend on.
                if (IndexViewList[i] is uctIndexFormat)
                {
                    ((uctIndexFormat)IndexViewList[i]).Indice = i;
                }
                else
                {
                    ((uctListIndex)IndexViewList[i]).Indice = i;
                }
                // Rows are spaced 40 pixels apart, and each row is 32 pixels tall.
                IndexViewList[i].Location = new Point(0, i * 40);
                panelIndexes.Controls.Add(IndexViewList[i]);
            }
        }

        /// <summary>
        /// The index definitions of the rows, as the indexing screen reads them.
        /// </summary>
        public List<Index> GetIndexes()
        {
            var indexes = new List<Index>();
            foreach (UserControl row in IndexViewList.Where(r => r != null))
            {
                var index = new Index { Name = NameOf(row), Value = string.Empty, PluginProducer = OBSConst.ObsPluginProcessingIndexManagerPro, Properties = new XmlSerializableDictionary<string, string>() };
                if (row is uctListIndex)
                {
                    var list = (uctListIndex)row;
                    index.Type = "list";
                    index.IsMandatory = list.MandatoryField;
                    // Convert.ToString turns a null SelectedValue into an empty string.
                    index.Properties["LIST_NAME"] = Convert.ToString(list.listIndex.SelectedValue);
                    index.Properties["INCLUDE_ALL_ITEM"] = list.IncludeAllItem.ToString();
                    index.Properties["INCLUDE_ALL_PATH_INDEX"] = list.IncludeAllPathIndex.ToString();
                    index.Properties["INDEX_SEPARATOR"] = list.Separator ?? string.Empty;
                    index.Properties["FIXED_DEPTH"] = list.FixedDepth.ToString();
                }
                else
                {
                    var format = (uctIndexFormat)row;
                    index.IsMandatory = format.MandatoryField;
                    index.Properties["INDEX_FORMAT"] = format.indexFormat.Text;
                    switch (format.TypeIndex)
                    {
                        case TheIndexTypes.Number:
                            index.Type = "numeric";
                            // The length is read from the bracket of the format, so "N(5)" stores
                            // "5" under the key LENGHT.
                            index.Properties["LENGHT"] = Commons.PartLength(format.indexFormat.Text);
                            break;
                        case TheIndexTypes.Decimal:
                            index.Type = "decimal";
                            break;
                        case TheIndexTypes.Date:
                            index.Type = "date";
                            break;
                        case TheIndexTypes.Formated:
                            index.Type = "formated";
                            break;
                        // Text, and any type not listed above, is written as "text".
                        default:
                            index.Type = "text";
                            break;
                    }
                }
                indexes.Add(index);
            }
            return indexes;
        }
    }
}
