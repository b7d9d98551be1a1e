/*
 * Dialog that collects database connection settings and an SQL query, runs the query into a grid,
 * and on validation publishes the result through the static fields ConfigValidated and indexSql,
 * which the caller reads after the form closes. Both constructors build the controls, translate
 * captions and apply colours and images. The second also loads an existing IndexSQL and selects
 * its SGBD, which fires the selection handler that shows the matching controls and restores or
 * clears the boxes. Query placeholders such as <<Name>> come from a right-click menu, and
 * getrequest checks and strips them before TestConnection executes the query.
 */
using DRADEZA;
using OPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OBSPluginProcessingIndexFromSQL
{
    /// <summary>
    ///  Define the form Class for configuration.
    /// </summary>
    public partial class frmConfigIndex : Form
    {
        /// <summary>
        /// Define if the configuration is validated by the user
        /// </summary>
        public static bool ConfigValidated = false;

        /// <summary>
        /// Contains informations about database he configuration has a change to this
        /// informations he sets to null.
        /// </summary>
        public static IndexSQL indexSql = null;

        /// <summary>
        /// The plugin freindlyName
        /// </summary>
        private string FreindlyName;
        /// <summary>
        /// the collection of indexes.
        /// </summary>
        private List<Index> _listIndex;
        
        /// <summary>
        /// Server or datasource (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlServer;

        /// <summary>
        /// Port (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlPort;

        /// <summary>
        /// Login (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlLogin;

        /// <summary>
        /// Password (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlPwd;

        /// <summary>
        /// Replacement request (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlRequest;

        /// <summary>
        /// Database management system (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlSgbd;

        /// <summary>
        /// Database (only for semi-automatic mode)
        /// </summary>
        private string _indexSqlDB;


        /// <summary>
        /// Position of comand when rigth click in richTextBoxReqSemiAuto
        /// </summary>
        private Point Position;

        #region Constructor
        /// <summary>
        /// Used for a new configuration. initialize must run first, because InitializeComponent
        /// creates the controls that tradution and CustomUI write to. FreindlyName and _listIndex
        /// are assigned last; they are read only by event handlers once the form is shown.
        /// </summary>
        public frmConfigIndex(string title, string freindlyName, List<Index> ListIndex)
        {
            // initializations
            initialize(title);
            // translation
            tradution();
            CustomUI();
            FreindlyName = freindlyName;
            _listIndex = ListIndex;
        }


        /// <summary>
        /// Used to edit an existing configuration. The text boxes and the saved fields get the same
        /// values, so InitUI(false) can later put them back after the user switches engines and
        /// returns.
        /// </summary>
        public frmConfigIndex(string title, IndexSQL _indexSql, string freindlyName, List<Index> ListIndex)
        {
            // initializations
            initialize(title);
            // set this for buttonValide_click when use show return _indexSql

            _indexSqlServer = txtBoxServerSemiAuto.Text = _indexSql.Serveur;
            _indexSqlDB = txtBoxDBSemiAuto.Text = _indexSql.BD;
            _indexSqlPort = txtBoxPortSemiAuto.Text = _indexSql.Port;
            _indexSqlLogin = txtBoxUserSemiAuto.Text = _indexSql.Login;
            _indexSqlPwd = txtBoxPwdSemiAuto.Text = _indexSql.Password;

            // translation
            tradution();
            CustomUI();

            // This must be stored before the next line. Setting SelectedItem raises
            // SelectedIndexChanged, whose InitUI call compares against _indexSqlSgbd. A matching
            // name restores the saved values instead of clearing the boxes.
            _indexSqlSgbd = _indexSql.sgbd;
            // Enum.Parse needs sgbd to be a name or number of IndexSQL.SGBD and throws otherwise.
            // If the parsed value is already selected, no change event fires and the boxes keep
            // the values set above.
            comboBoxSgbdSemiAuto.SelectedItem = Enum.Parse(typeof (IndexSQL.SGBD), _indexSql.sgbd);
            // This is written after the selection change, so the stored query replaces whatever
            // the change handler left in the query box.
            _indexSqlRequest = richTextBoxReqSemiAuto.Text = _indexSql.Requete;

            if (_indexSql != null)
            {
                // This publishes the passed settings in the static field. The ODBC branches of
                // TestConnection and btnValidate_Click start from this object.
                indexSql = _indexSql;
            }

            FreindlyName = freindlyName;
            _listIndex = ListIndex;
        }
        #endregion

#region custom Method
        /// <summary>
        /// Initialize of Global Variable and Component
        /// </summary>
        /// <param name="title">title of form</param>
        public void initialize(string title)
        {
            InitializeComponent();
            this.Text = title;
            // Binding the enum values raises SelectedIndexChanged. During construction
            // _indexSqlSgbd is still null, so that first call clears the boxes.
            comboBoxSgbdSemiAuto.DataSource = Enum.GetValues(typeof(IndexSQL.SGBD));
            comboBoxSgbdSemiAuto.SelectedIndex = 0;
            // Only the validation flag is reset here. The static indexSql keeps whatever an
            // earlier instance of the form stored.
            ConfigValidated = false;
        }
        /// <summary>
        /// Translation of controls 
        /// </summary>
        private void tradution()
        {
            // translation of buttons
            btnValidate.Text = I18n._("btnValider.Text");
            btnCancel.Text = I18n._("btnCancel.Text");
            btnfind.Text = I18n._("btnBrowse.Text");
            // The Test button's caption comes from the "buttonExec.Text" key.
            btnTestCnx.Text = I18n._("buttonExec.Text");
            // translation of labels
            lblSGBDSemiAuto.Text = I18n._("LabelSgbd.Text");
            lblServerSemiAuto.Text = I18n._("LabelServeur.Text");
            lblPortSemiAuto.Text = I18n._("LabelPort.Text");
            lblDatabaseAuto.Text = I18n._("LabelDatabase.Text");
            lblUserAuto.Text = I18n._("LabelLogin.Text");
            lblPasswordAuto.Text = I18n._("LabelPwd.Text");
            labelRequete.Text = I18n._("uctAddListAuto.labelRequetes");
            labelResult.Text = I18n._("uctAddListAuto.labelResult");
        }
        /// <summary>
        /// Recovery of the color used in the form
        /// </summary>
        private void CustomUI()
        {
            // The label colours set in the designer are replaced here by the shared OBSConst
            // colour.
            lblDatabaseAuto.ForeColor = OBSConst.gbxForeColor;
            lblPasswordAuto.ForeColor = OBSConst.gbxForeColor;
            lblPortSemiAuto.ForeColor = OBSConst.gbxForeColor;
            lblSGBDSemiAuto.ForeColor = OBSConst.gbxForeColor;
            lblServerSemiAuto.ForeColor = OBSConst.gbxForeColor;
            lblUserAuto.ForeColor = OBSConst.gbxForeColor;
            labelRequete.ForeColor = OBSConst.gbxForeColor;
            labelResult.ForeColor = OBSConst.gbxForeColor;

            //Images setup
            btnValidate.BackgroundImage = Image.FromFile(OBSConst.btnOKBackgroundImage);
            // These background images are loaded from file paths in OBSConst and replace the
            // designer's resource images. Image.FromFile throws if a file is missing, which would
            // fail construction. The MouseLeave handlers reload these same paths.
            btnCancel.BackgroundImage = Image.FromFile(OBSConst.btnCancelBackgroundImage);
            btnTestCnx.BackgroundImage = Image.FromFile(OBSConst.btnTest130BackgroundImage);
            btnfind.BackgroundImage = Image.FromFile(OBSConst.btnSearch130BackgroundImage);
        }
#endregion

#region connection Method
        /// <summary>
        /// Cliclk GO to test connection to bd
        /// </summary>
        private void btnTestCnx_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on for the whole test, including the error box. The boolean
            // from TestConnection is not used here; the visible outcome is the grid content or the
            // error message.
            this.Cursor = Cursors.WaitCursor;

            ///Test connection 
            TestConnection();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// enable or disable Ok valildation
        /// </summary>
        /// <returns></returns>
        private bool TestConnection()
        {
            // If no case below matches the selected engine, server and provider both stay null.
            string server = null;
            GenericSql.Provider provider = null;
            // ToString on the selected enum value gives its member name. Each case accepts two
            // spellings of the engine.
            var servertype = comboBoxSgbdSemiAuto.SelectedItem.ToString();
            switch (servertype)
            {
                case "MySQL":
                case "MYSQL":
                    // This builds an ODBC string for the MySQL 3.51 driver from the server, port,
                    // database, user and password boxes, with OPTION=0.
                    server = "DRIVER={MySQL ODBC 3.51 Driver};" + $" SERVER={txtBoxServerSemiAuto.Text}; PORT={txtBoxPortSemiAuto.Text}; DATABASE={txtBoxDBSemiAuto.Text}; USER={txtBoxUserSemiAuto.Text}; PASSWORD={txtBoxPwdSemiAuto.Text}; OPTION=0;";
                    provider = GenericSql.DataAccessConfig.Providers["Talvotix.Default.Odbc"];
                    break;

                case "SQLServer":
                case "SQL_SERVER":
                    // The SQL Server string uses server, user, password and database, and carries
                    // no port.
                    server = $"Server={txtBoxServerSemiAuto.Text};User ID={txtBoxUserSemiAuto.Text};Password={txtBoxPwdSemiAuto.Text};database={txtBoxDBSemiAuto.Text};Persist Security Info=true";
                    provider = GenericSql.DataAccessConfig.Providers["Talvotix.Default.SqlServer"];
                    break;

                case "CompactSQL":
                case "SQL_COMPACT":
                    // For a Compact .sdf file the server box holds the file path chosen through
                    // btnfind. A password component is added only when the password box is
                    // non-empty.
                    if (string.IsNullOrEmpty(txtBoxPwdSemiAuto.Text))
                    {
                        server = "Data Source=" + txtBoxServerSemiAuto.Text + ";Persist Security Info=False;";
                    }
                    else
                    {
                        server = string.Format("Data Source=" + txtBoxServerSemiAuto.Text + ";Password ={0};Persist Security Info=False;", txtBoxPwdSemiAuto.Text);
                    }
                    provider = GenericSql.DataAccessConfig.Providers["Talvotix.Default.SqlCompact"];
                    break;

                case "ODBC":
                    // The ODBC connection string comes from the static indexSql filled by
                    // btnfind_Click or the constructor. If indexSql is null, server is null.
                    server = indexSql?.GetOdbcConnectionString(false);
                    provider = GenericSql.DataAccessConfig.Providers["Talvotix.Default.Odbc"];
                    break;
            }

            /// Create new database helper to manage command
            var dbHelper = new GenericSql.DBHelper(provider);

            // The connection is created outside the try block below. The using block disposes it
            // on every return path, including the early return when the request is rejected.
            using (IDbConnection conn = GenericSql.ConnectionFactory.CreateConnection(provider, server))
            {
                DataSet dsResult = null;

                // Get query request
                string request = getrequest();

                // Check if request is null
                if (request == null)
                {
                    // A null request means getrequest found an unknown placeholder and already
                    // showed its message.
                    return false;
                }

                try
                {
                    // Browse data set
                    dsResult = dbHelper.ExecuteDataset(conn, CommandType.Text, request);

                    // The grid is bound only on success, so a failed run leaves the previous
                    // result displayed.
                    dataGridViewRtSemiAuto.DataSource = dsResult;
                    // Only the dataset member named "Table" is shown; any further result tables
                    // are not displayed.
                    dataGridViewRtSemiAuto.DataMember = "Table";
                }
                catch (Exception ex)
                {
                    // The log gets the request after placeholder removal, together with the
                    // exception. The user sees only the generic translated message.
                    LogFileManager.Error("Une erreur est survenue lors de l'exécution de la requête: " + request, GetType(), ex);
                    MessageBox.Show(I18n._("OBSPluginProcessingIndexFromSQL.frmConfigIndex.textMsg"), I18n._("OBSPluginProcessingIndexFromSQL.frmConfigIndex.titleMsg"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // True means the placeholders were valid and the query ran without an exception.
                // btnValidate_Click depends on this.
                return true;
            }
        }
#endregion
        /// <summary>
        /// extract request from textbox and remove index name
        /// </summary>
        /// <returns>clean request</returns>
        private string getrequest()
        {
            // Each "<<" becomes "#", so every placeholder starts with "#" and ends with ">>". For
            // example, "WHERE id='<<Client>>'" becomes "WHERE id='#Client>>'". Trim runs after the
            // replacement.
            string request = richTextBoxReqSemiAuto.Text.Replace("<<", "#").Trim();
            // Splitting on '#' leaves each placeholder name at the start of a segment. "WHERE
            // id='#Client>>'" splits into "WHERE id='" and "Client>>'". Any '#' already present in
            // the query text also splits.
            string[] requestArray = request.Split('#');
            List<string> requestIndexList = new List<string>();


            for (int i = 0; i < requestArray.Length; i++)
            {
                if (requestArray[i].Contains(">>"))
                {
                    // Everything from the first ">>" onward is cut off, so "Client>>'" yields the
                    // name "Client". Segments without ">>" are ignored.
                    requestIndexList.Add(requestArray[i].Remove(requestArray[i].IndexOf(">>")));
                }
            }

            // Names are checked in order of appearance. Duplicate names are checked and replaced
            // again, which has no further effect.
            foreach (var indexName in requestIndexList)
            {
                //test to verify that they are indeed existing indexes and to remove them
                if (_listIndex.Find((item => item.Name == indexName)) != null)
                {
                    // The whole placeholder is removed, not substituted. "WHERE id='#Client>>'"
                    // becomes "WHERE id=''", and that text is what the test query executes.
                    request = request.Replace("#" + indexName + ">>", "");
                }
                else
                {
                    MessageBox.Show(I18n._("OBSPluginProcessingIndexFromSQL.frmConfigIndex.InvalidIndexNameOnRequest"), I18n._("OBSPluginProcessingIndexFromSQL.frmConfigIndex.titleMsg"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The first unknown name stops the loop, and null tells TestConnection to skip
                    // execution.
                    request = null;
                    break;
                }
            }
            return request;
        }

#region Event
        /// <summary>
        /// Combosbd change
        /// </summary>
        private void comboBoxSgbdSemiAuto_SelectedIndexChanged(object sender, EventArgs e)
        {
            /// if combobox sgbd exist
            try
            {
                // Any exception in this handler, for example a null SelectedValue during binding,
                // is logged with an empty message and swallowed.
                if (comboBoxSgbdSemiAuto != null)
                {
                    // Picking an engine other than the stored one clears the boxes, and picking
                    // the stored one again restores the saved values. For example, stored "MYSQL"
                    // → choose SQL_SERVER clears the boxes → choose MYSQL restores them. With no
                    // stored configuration, _indexSqlSgbd is null and every change clears.
                    InitUI(!comboBoxSgbdSemiAuto.SelectedValue.ToString().Equals(_indexSqlSgbd));

                    switch ((IndexSQL.SGBD)comboBoxSgbdSemiAuto.SelectedValue)
                    {
                        /// if sgbd = SQL_SERVER
                        case IndexSQL.SGBD.SQL_SERVER:
                            lblDatabaseAuto.Visible = true;
                            lblPasswordAuto.Visible = true;
                            lblPortSemiAuto.Visible = true;
                            lblServerSemiAuto.Visible = true;
                            lblUserAuto.Visible = true;

                            txtBoxDBSemiAuto.Visible = true;
                            txtBoxPortSemiAuto.Visible = true;
                            txtBoxPwdSemiAuto.Visible = true;
                            txtBoxServerSemiAuto.Visible = true;
                            txtBoxUserSemiAuto.Visible = true;

                            txtBoxServerSemiAuto.ReadOnly = false;
                            btnfind.Visible = false;
                            lblServerSemiAuto.Text = I18n._("LabelServeur.Text");

                            // RowCount is 4, so these indexes are row 2 (database and port) and
                            // row 3 (the browse button). Server engines show row 2 at 40 pixels
                            // and collapse the browse row.
                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 2].Height = 40;
                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 1].Height = 0;
                            break;

                        /// if sgbd = MYSQL
                        case IndexSQL.SGBD.MYSQL:
                            lblPortSemiAuto.Visible = false;
                            txtBoxPortSemiAuto.Visible = false;

                            lblDatabaseAuto.Visible = true;
                            lblPasswordAuto.Visible = true;
                            lblServerSemiAuto.Visible = true;
                            lblUserAuto.Visible = true;

                            txtBoxDBSemiAuto.Visible = true;
                            txtBoxPwdSemiAuto.Visible = true;
                            txtBoxServerSemiAuto.Visible = true;
                            txtBoxUserSemiAuto.Visible = true;

                            // The server name is typed here, so the box is editable and the browse
                            // button is hidden.
                            txtBoxServerSemiAuto.ReadOnly = false;
                            btnfind.Visible = false;
                            lblServerSemiAuto.Text = I18n._("LabelServeur.Text");

                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 2].Height = 40;
                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 1].Height = 0;
                            break;

                        /// if sgbd = SQL_COMPACT
                        case IndexSQL.SGBD.SQL_COMPACT:
                            lblDatabaseAuto.Visible = false;
                            lblPortSemiAuto.Visible = false;
                            lblServerSemiAuto.Visible = true;
                            lblUserAuto.Visible = false;

                            txtBoxDBSemiAuto.Visible = false;
                            txtBoxPortSemiAuto.Visible = false;
                            txtBoxServerSemiAuto.Visible = true;
                            lblServerSemiAuto.Text = I18n._("LabelServeurSDF.Text");
                            // The path comes only from the file dialog, so the box is read-only.
                            txtBoxServerSemiAuto.ReadOnly = true;
                            txtBoxUserSemiAuto.Visible = false;

                            // This collapses the database/port row and opens the browse row, which
                            // makes btnfind usable.
                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 2].Height = 0;
                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 1].Height = 40;

                            btnfind.Dock = DockStyle.Left;
                            btnfind.Visible = true;
                            break;

                        /// if sgbd = ODBC
                        case IndexSQL.SGBD.ODBC:
                            lblDatabaseAuto.Visible = false;
                            lblPasswordAuto.Visible = false;
                            lblPortSemiAuto.Visible = false;
                            lblServerSemiAuto.Visible = true;
                            lblUserAuto.Visible = false;

                            txtBoxDBSemiAuto.Visible = false;
                            txtBoxPwdSemiAuto.Visible = false;
                            txtBoxPortSemiAuto.Visible = false;
                            txtBoxServerSemiAuto.Visible = true;
                            // btnfind_Click tests for this exact translated caption to choose the
                            // ODBC branch over the file dialog.
                            lblServerSemiAuto.Text = I18n._("LabelSourceOdbc.Text");
                            // The DSN is filled in by btnfind_Click from the ODBC selection, so
                            // the box is read-only.
                            txtBoxServerSemiAuto.ReadOnly = true;
                            txtBoxUserSemiAuto.Visible = false;

                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 2].Height = 0;
                            tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 1].Height = 40;

                            btnfind.Dock = DockStyle.Left;
                            btnfind.Visible = true;
                            break;

                        /// other sgbd
                        default:
                            // Any other SGBD value only hides the port controls and leaves the
                            // rest of the layout as the previous selection set it.
                            lblPortSemiAuto.Visible = false;
                            txtBoxPortSemiAuto.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }

        /// <summary>
        /// clean textbox when semi autoc mode used
        /// </summary>
        /// <param name="empty">int Value on semi autoc mode</param>
        private void InitUI(bool empty)
        {
            // When true, all connection boxes and the query box are emptied. When false, they get
            // the values captured by the editing constructor, which are null when the form was
            // opened for a new configuration.
            if (empty)
            {
                //// if empty
                txtBoxDBSemiAuto.Text = string.Empty;
                txtBoxPortSemiAuto.Text = string.Empty;
                txtBoxPwdSemiAuto.Text = string.Empty;
                txtBoxServerSemiAuto.Text = string.Empty;
                txtBoxUserSemiAuto.Text = string.Empty;
                richTextBoxReqSemiAuto.Text = string.Empty;
            }
            else
            {
                //// if not empty
                txtBoxDBSemiAuto.Text = _indexSqlDB;
                txtBoxPortSemiAuto.Text = _indexSqlPort;
                txtBoxPwdSemiAuto.Text = _indexSqlPwd;
                txtBoxServerSemiAuto.Text = _indexSqlServer;
                txtBoxUserSemiAuto.Text = _indexSqlLogin;
                richTextBoxReqSemiAuto.Text = _indexSqlRequest;
            }
        }

        /// <summary>
        /// right click for available indexes list in RichTextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">MouseEvent</param>
        private void richTextBoxReqSemiAuto_MouseUp(object sender, MouseEventArgs e)
        {
            ///get rigth cliend
            if (e.Button == MouseButtons.Right)
            {
                // The click point is kept so ItemClicked can insert the chosen name where the user
                // right-clicked.
                Position = new Point(e.X, e.Y);
                // Indexes whose PluginProducer equals this plugin's friendly name are left out of
                // the menu.
                List<Index> listIndexOfOtherPlugin = _listIndex.FindAll(index => index.PluginProducer != FreindlyName);

                // A new menu replaces the form's previous one on each right-click. Each item's
                // text is the full placeholder that getrequest later parses.
                this.ContextMenu = new ContextMenu();

                foreach (var index in listIndexOfOtherPlugin)
                {
                    this.ContextMenu.MenuItems.Add(new MenuItem("<<" + index.Name + ">>", new EventHandler(ItemClicked)));
                }

                // The menu is shown at the click coordinates, relative to the query box.
                this.ContextMenu.Show(richTextBoxReqSemiAuto, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// insert the chosen index name at the clicked position
        /// second fonction to right clique on richTextBoxReqSemiAuto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">MouseEvent</param>
        private void ItemClicked(object sender, EventArgs e)
        {
            // This gives the index of the character nearest the saved click point.
            int pos = richTextBoxReqSemiAuto.GetCharIndexFromPosition(Position);
            // A click past the end of the text maps to the last character. Moving one step appends
            // the name instead of inserting it before that character: with "abc", index 2 becomes
            // 3.
            if (pos == richTextBoxReqSemiAuto.Text.Length - 1)
            {
                pos++;
            }
            // The whole Text is reassigned, so any formatting in the rich text box is replaced by
            // plain text.
            richTextBoxReqSemiAuto.Text = richTextBoxReqSemiAuto.Text.Insert(pos, ((MenuItem)sender).Text);
            // The caret is placed at the start of the inserted placeholder.
            richTextBoxReqSemiAuto.Select(pos, 0);
        }

        /// <summary>
        /// cancel ( disable validatetest )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears only the flag. The static indexSql keeps its current value for the
            // caller to ignore.
            ConfigValidated = false;
            Close();
        }

        /// <summary>
        /// Test before indexSql valide
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            // Validation reruns the full query. On failure the form stays open, and the user has
            // already seen the error or the placeholder message.
            if (!TestConnection())
            {
                return;
            }
            ConfigValidated = true;

            // ODBC settings already live in indexSql, set by btnfind_Click or the constructor, so
            // only the query is updated there.
            if ((IndexSQL.SGBD)comboBoxSgbdSemiAuto.SelectedValue == IndexSQL.SGBD.ODBC)
            {
                if (indexSql != null)
                {
                    // The raw query text is saved with its <<Name>> placeholders intact, not the
                    // stripped text that was tested.
                    indexSql.Requete = richTextBoxReqSemiAuto.Text;
                }
            }
            else
            {
                // The other engines build a fresh IndexSQL from the visible boxes, in the order
                // engine name, server, database, port, login, password, query.
                indexSql = new IndexSQL(comboBoxSgbdSemiAuto.SelectedValue.ToString(), txtBoxServerSemiAuto.Text, txtBoxDBSemiAuto.Text, txtBoxPortSemiAuto.Text, txtBoxUserSemiAuto.Text, txtBoxPwdSemiAuto.Text, richTextBoxReqSemiAuto.Text);
            }
            // The caller reads ConfigValidated and indexSql after the form closes.
            Close();
        }
        
        /// <summary>
        /// mouse over on bumton ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValidate_MouseHover(object sender, EventArgs e)
        {
            // Each hover and leave loads a new image from disk rather than reusing one.
            btnValidate.BackgroundImage = Image.FromFile(OBSConst.btnOKBackgroundImageMouseHover);
        }

        /// <summary>
        /// mouse out on buttton ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValidate_MouseLeave(object sender, EventArgs e)
        {
            btnValidate.BackgroundImage = Image.FromFile(OBSConst.btnOKBackgroundImage);
        }

        /// <summary>
        /// mouse over on button cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_MouseHover(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Image.FromFile(OBSConst.btnCancelBackgroundImageMouseHover);
        }

        /// <summary>
        /// mouse out on button cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = Image.FromFile(OBSConst.btnCancelBackgroundImage);
        }

        /// <summary>
        /// get odbc source or select compact bd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnfind_Click(object sender, EventArgs e)
        {
            // The branch follows the label caption that the SGBD handler set. The ODBC caption
            // asks for a data source, and any other caption opens the .sdf file dialog.
            if (lblServerSemiAuto.Text == I18n._("LabelSourceOdbc.Text"))
            {
                // getting ODBC connection string from DB HELPER
                var connectionString = GenericSql.DBHelper.GetODBCConnection();

                // An empty string from GetODBCConnection leaves everything unchanged. Otherwise
                // the string is split on ';' and '=' into key/value pairs, and the exact,
                // case-sensitive keys DSN, Uid, Pwd and Initial Catalog fill a new IndexSQL. For
                // example, "DSN=Stock;Uid=app" gives Serveur "Stock", Login "app", and empty
                // Password and BD.
                if (string.IsNullOrEmpty(connectionString))
                {
                    return;
                }

                // transforme the string in a dictionary
                var keyVal = connectionString.Split(';').Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]);

                // create a new IndexSQL object
                indexSql = new IndexSQL
                {
                    Password = (keyVal.ContainsKey("Pwd")) ? keyVal["Pwd"] : string.Empty,
                    Login = (keyVal.ContainsKey("Uid")) ? keyVal["Uid"] : string.Empty,
                    Serveur = (keyVal.ContainsKey("DSN")) ? keyVal["DSN"] : string.Empty,
                    BD = (keyVal.ContainsKey("Initial Catalog")) ? keyVal["Initial Catalog"] : string.Empty,
                    sgbd = comboBoxSgbdSemiAuto.SelectedValue.ToString()
                };

                // setup the screen information
                txtBoxServerSemiAuto.Text = indexSql?.Serveur;

            }
            else
            {
                // The dialog's filter, set in the designer, limits the choice to .sdf files.
                // Cancelling the dialog leaves the path box unchanged.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtBoxServerSemiAuto.Text = openFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// mouse over
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnfind_MouseHover(object sender, EventArgs e)
        {
            btnfind.BackgroundImage = Image.FromFile(OBSConst.btnSearch130BackgroundImageMouseHover);
        }
        
        /// <summary>
        /// mouse out
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnfind_MouseLeave(object sender, EventArgs e)
        {
            // This restores the normal image loaded in CustomUI.
            btnfind.BackgroundImage = Image.FromFile(OBSConst.btnSearch130BackgroundImage);

        }

        /// <summary>
        /// mouse out test bd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestCnx_MouseLeave(object sender, EventArgs e)
        {
            btnTestCnx.BackgroundImage = Image.FromFile(OBSConst.btnTest130BackgroundImage);
        }

        /// <summary>
        /// mouse over test bd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestCnx_MouseHover(object sender, EventArgs e)
        {
            btnTestCnx.BackgroundImage = Image.FromFile(OBSConst.btnTest130BackgroundImageMouseHover);
        }
#endregion
    }
}
