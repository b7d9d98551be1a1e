/*
 * Edits the workflow's index list in place. The form adds, configures and removes entries directly
 * on the list it is given, so changes reach the caller whether or not btnValider is pressed. Only
 * IndexFromSql indexes produced under this plugin's friendly name are shown and changed, but new
 * names are checked against the whole list. Configuration passes through frmConfigIndex's static
 * indexSql and ConfigValidated, which are read after its dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEZA;
using OPI;
using OBSPluginProcessingIndexFromSQL.Properties;

namespace OBSPluginProcessingIndexFromSQL
{
    /// <summary>
    /// The plugin's admin screen: the workflow's SQL indexes, which are added, removed and
    /// configured here (frmConfigIndex). The plugin marks itself configured on btnValider.
    /// </summary>
    public class frmListIndex : Form
    {
        /// <summary>
        /// Serves as the form title and as the PluginProducer that marks this plugin's indexes.
        /// </summary>
        private readonly string _friendlyName;
        private readonly List<Index> _listIndex;
        public ListBox listBoxIndexes;
        public TextBox txtBoxIndexName;
        public CheckBox checkBoxMandatory;
        public Button btnNew;
        public Button btnConfigure;
        public Button btnDelete;
        public Button btnValider;

        public frmListIndex(string friendlyName, List<Index> listIndex)
        {
            _friendlyName = friendlyName;
            // Kept by reference, so every add and remove acts on the caller's list.
            _listIndex = listIndex;
            InitializeComponent();
            Text = friendlyName;
            ShowIndexes();
        }

        /// <summary>
        /// Recomputed on each call, so the list box and lookups follow the current contents of the
        /// shared list.
        /// </summary>
        private List<Index> SqlIndexes()
        {
            return _listIndex.FindAll(index => index.PluginProducer == _friendlyName && index.Type == "IndexFromSql");
        }

        private void ShowIndexes()
        {
            listBoxIndexes.Items.Clear();
            foreach (var index in SqlIndexes())
            {
                listBoxIndexes.Items.Add(index.Name);
            }
        }

        private Index SelectedIndex()
        {
            // Returns null when nothing is selected; otherwise Find returns the first of this
            // plugin's SQL indexes with the shown name.
            return listBoxIndexes.SelectedItem == null ? null : SqlIndexes().Find(index => index.Name == (string)listBoxIndexes.SelectedItem);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            var name = txtBoxIndexName.Text.Trim();
            // Refuses a name that is blank after trimming or already used by any index in the
            // list, including indexes of other plugins.
            if (name.Length == 0 || _listIndex.Exists(index => index.Name == name))
            {
                MessageBox.Show(I18n._("OBSPluginProcessingIndexFromSQL.frmListIndex.InvalidName"), I18n._("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _listIndex.Add(new Index { Name = name, Type = "IndexFromSql", PluginProducer = _friendlyName, IsMandatory = checkBoxMandatory.Checked });
            txtBoxIndexName.Text = string.Empty;
            ShowIndexes();
            // Selects the new entry so it can be configured right away.
            listBoxIndexes.SelectedItem = name;
        }

        /// <summary>
        /// Opens frmConfigIndex on the selected index; a validated configuration is stored in the
        /// index's properties, the password encrypted.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            var index = SelectedIndex();
            if (index == null)
            {
                return;
            }
            frmConfigIndex form;
            // An index with an sgbd property counts as configured. The other six property keys are
            // then read directly and must exist.
            if (index.Properties.ContainsKey("sgbd"))
            {
                var password = index.Properties["Password"];
                form = new frmConfigIndex(index.Name, new IndexSQL(index.Properties["sgbd"], index.Properties["Serveur"], index.Properties["BD"], index.Properties["Port"], index.Properties["Login"],
                    string.IsNullOrEmpty(password) ? password : Utility.DecryptString(password), index.Properties["Requete"]), _friendlyName, _listIndex);
            }
            else
            {
                // Clears the static result so that one left by an earlier dialog is not taken as
                // this index's configuration.
                frmConfigIndex.indexSql = null;
                form = new frmConfigIndex(index.Name, _friendlyName, _listIndex);
            }
            form.ShowDialog(this);
            // Nothing is written unless the dialog validated and left a configuration; cancelling
            // keeps the old properties.
            if (frmConfigIndex.ConfigValidated && frmConfigIndex.indexSql != null)
            {
                var sql = frmConfigIndex.indexSql;
                index.Properties["sgbd"] = sql.sgbd;
                index.Properties["Serveur"] = sql.Serveur;
                index.Properties["BD"] = sql.BD;
                index.Properties["Port"] = sql.Port;
                index.Properties["Login"] = sql.Login;
                // A null or empty password is stored as is and only a non-empty one is encrypted,
                // matching the decrypt check used when reopening.
                index.Properties["Password"] = string.IsNullOrEmpty(sql.Password) ? sql.Password : Utility.EncryptString(sql.Password);
                index.Properties["Requete"] = sql.Requete;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var index = SelectedIndex();
            if (index != null)
            {
                // The removal stands even if the form is then closed without btnValider.
                _listIndex.Remove(index);
                ShowIndexes();
            }
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            // Only sets the dialog result; the other buttons have already changed the list.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            listBoxIndexes = new ListBox { Name = "listBoxIndexes", Left = 10, Top = 10, Width = 260, Height = 200 };
            txtBoxIndexName = new TextBox { Name = "txtBoxIndexName", Left = 280, Top = 10, Width = 130 };
            checkBoxMandatory = new CheckBox { Name = "checkBoxMandatory", Left = 280, Top = 40, Width = 130, Text = I18n._("OBSPluginProcessingIndexFromSQL.frmListIndex.Mandatory") };
            btnNew = Button("btnNew", 70, I18n._("btnNew.Text"), Resources.btn_vista_new_Off_130_30, btnNew_Click);
            btnConfigure = Button("btnConfigure", 110, I18n._("btnConfigure.Text"), Resources.btn_vista_select_Off_130_30, btnConfigure_Click);
            btnDelete = Button("btnDelete", 150, I18n._("btnDelete.Text"), Resources.btn_vista_delete_Off_130_30, btnDelete_Click);
            btnValider = Button("btnValider", 190, I18n._("btnValider.Text"), Resources.btn_vista_ok_Off_130_30, btnValider_Click);
            Controls.AddRange(new Control[] { listBoxIndexes, txtBoxIndexName, checkBoxMandatory, btnNew, btnConfigure, btnDelete, btnValider });
            ClientSize = new System.Drawing.Size(420, 225);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmListIndex";
        }

        /// <summary>
        /// Builds a button in the right-hand column at the given top, with fixed left and size and
        /// a stretched background image, and wires its click handler.
        /// </summary>
        private static Button Button(string name, int top, string text, System.Drawing.Image image, EventHandler click)
        {
            var button = new Button { Name = name, Left = 280, Top = top, Width = 130, Height = 30, Text = text, BackgroundImage = image, BackgroundImageLayout = ImageLayout.Stretch };
            button.Click += click;
            return button;
        }
    }
}
