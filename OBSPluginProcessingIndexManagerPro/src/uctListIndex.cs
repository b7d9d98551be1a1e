using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// A list index row of the designer: its name and the list its values come from, with the
    /// list options chosen in frmChoiceTypeOfIndex.
    /// </summary>
    public class uctListIndex : UserControl
    {
        /// <summary>
        /// The sub-list indexes of the list being designed.
        /// </summary>
        public static List<Index> ListOfSubcontrols = new List<Index>();

        public List<Index> SublistIndex;
        public TextBox indexName;
        public ComboBox listIndex;
        public int Indice;
        public bool MandatoryField;
        public bool IncludeAllItem;
        public bool IncludeAllPathIndex;
        public string Separator;
        public bool FixedDepth;
        private Button btnDelete;
        private Button btnUp;
        private Button btnDown;

        public uctListIndex()
        {
            indexName = new TextBox { Location = new Point(0, 5), Size = new Size(200, 21), ReadOnly = true };
            listIndex = new ComboBox { Location = new Point(210, 5), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            btnDelete = new Button { Location = new Point(420, 0), Size = new Size(30, 30), BackgroundImage = Resources.btn_delete_Off_30_30 };
            btnUp = new Button { Location = new Point(455, 0), Size = new Size(30, 30), BackgroundImage = Resources.btn_delete_Off_30_30 };
            btnDown = new Button { Location = new Point(490, 0), Size = new Size(30, 30), BackgroundImage = Resources.btn_delete_Off_30_30 };
            Controls.AddRange(new Control[] { indexName, listIndex, btnDelete, btnUp, btnDown });
            Size = new Size(525, 32);
            // Indice is stored first, so the uctIndex handlers act on this row.
            EventHandler select = (sender, e) => uctIndex.indiceControlIndexFormat = Indice;
            btnDelete.Click += select;
            btnUp.Click += select;
            btnDown.Click += select;
            btnDelete.Click += new EventHandler(uctIndex.RemoveControl);
            btnUp.Click += new EventHandler(uctIndex.IndexUp);
            btnDown.Click += new EventHandler(uctIndex.IndexDown);
        }
    }
}
