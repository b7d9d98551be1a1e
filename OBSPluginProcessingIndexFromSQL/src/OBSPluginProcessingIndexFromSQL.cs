/*
 * Fills document indexes of type "IndexFromSql" by running each index's own SQL query against the
 * database it names, and keeping the first cell of the result as the index value. start takes
 * every document off the queue, and for each such index builds an IndexSQL from the index
 * properties (GetIndexParameters). It turns the <<Name>> placeholders into parameters filled from
 * the document's other indexes (ReplaceValueOnRequest), runs the query (getValue), and then puts
 * the document back on the queue. On the admin side, createAdminUI builds the index form, and its
 * validate button checks that the portal output maps every index this plugin produces.
 */
using DRADEZA;
using OBSPluginOutputOBPortal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using GenericSql;
using OPI;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace OBSPluginProcessingIndexFromSQL
{
    class OBSPluginProcessingIndexFromSQL : DRADEZA.PluginProcessing
    {
        #region Fields
        /// <summary>
        /// Holds the admin form cast from AdminUI so that its btnValider can be wired up; it is set
        /// only in createAdminUI.
        /// </summary>
        private frmListIndex frmListIndex;

        #endregion
        #region Constructors
        /// <summary>
        ///     Constructeur qui initialise un nouveau traitement PluginProcessingIndexFromSQL
        /// </summary>
        public OBSPluginProcessingIndexFromSQL()
        {
            this.Config = new OPI.XmlSerializableDictionary<string, string>();
            this.IsConfigured = false;
            isAdministrable = false;
            this.isFree = false;
            this.FriendlyName = "Index From SQL";
            this.OBS_ProductID = 27;
            // The assembly name is also used by getLastModificationDate to find this plugin's DLL
            // in the bin folder.
            this.OBS_ProductName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            this.OBS_ProductMajorVersion = 5;
            this.OBS_ProductMinorVersion = 0;
            this.OBS_ProductBuildVersion = 0;
            this.OBS_ProductEncryptionKey = "<product-encryption-key>";
            this.OBS_ProductPersistenceKey = "{AD675D6C-2CEB-4D8A-B229-55F9BB941FC7}";
        }
        #endregion
        #region Methods
        #region Gets
        public override string getInfo()
        {
            return OPI.I18n._("OBSPluginProcessingIndexFromSQL.PluginInfo");
        }

        public override string getVersion()
        {
            // With the constructor's values this gives "5.0.0".
            return this.OBS_ProductMajorVersion + "." + this.OBS_ProductMinorVersion + "." + this.OBS_ProductBuildVersion;
        }

        public override string getLastModificationDate()
        {
            return DRADEZA.Utility.GetLastModificationDate(new FileInfo(DRADEZA.OBSConst.BIN_FOLDER + Assembly.GetExecutingAssembly().GetName().Name + ".dll"));
        }


        public override XmlSerializableDictionary<string, string> GetSpecificInformation()
        {
            return new XmlSerializableDictionary<string, string>();
        }

        /// <summary>
        /// Any failure is logged and reported as false, so an error reads as "not administrated".
        /// </summary>
        public override bool isAdministrated()
        {
            try
            {
                return PluginAPI.isAdministrated(this);
            }
            catch (Exception ex)
            {
                LogFileManager.Error("isAdministrated", GetType(), ex);
                return false;
            }
        }
        #endregion
        #region Default Methods
        public override bool configure()
        {
            return true;
        }
        public override void finalizePlugin(params object[] ParamCollection)
        {

        }
        #endregion
        #region Avatar Methods

        public override void FillAdminUI()
        {
            // The form is built only once; later calls keep the existing AdminUI and its handler.
            if (AdminUI == null)
            {
                createAdminUI();
            }
        }
        private void btnValider_Click(object sender, EventArgs e)
        {
            // IsConfigured is set before the portal check, and that check never clears it.
            IsConfigured = true;
            ValidateObsPluginOutputObPortal();

        }
        /// <summary>
        /// Marks each portal output valid only when every "Index From SQL" index in the global list
        /// has a same-named index mapped in that output and the two counts match. For example,
        /// global {A,B} against mapped {A,B} is valid; mapped {A} fails the name test; mapped
        /// {A,B,C} fails the count test.
        /// </summary>
        public override void ValidateObsPluginOutputObPortal()
        {
            try
            {
                Plugin pluginOutputOBPortal = PluginAPI.PluginOutputOBPortal;
                // The exact type is compared, so a subclass of the portal plugin is not checked.
                if (pluginOutputOBPortal != null && pluginOutputOBPortal.GetType() == typeof(OBSPluginOutputOBPortal.OBSPluginOutputOBPortal) &&
                    pluginOutputOBPortal.Outputs != null && pluginOutputOBPortal.Outputs.Any())
                {
                    foreach (PortalOutput output in pluginOutputOBPortal.Outputs)
                    {
                        List<Index> lstOfMappedIndexFromSql = output.Indexes.FindAll(index => index.PluginProducer == "Index From SQL");
                        List<Index> lstOfIndexFromSql = PluginAPI.ListIndex.FindAll(index => index.PluginProducer == "Index From SQL");
                        bool isValid = lstOfIndexFromSql.All(y => lstOfMappedIndexFromSql.Any(z => z.Name == y.Name))
                             && lstOfIndexFromSql.Count() == lstOfMappedIndexFromSql.Count();

                        output.IsValide = isValid;
                    }

                    // A single invalid output makes the whole portal plugin unconfigured; nothing
                    // here sets it back to true.
                    if (pluginOutputOBPortal.Outputs.Any(o => o.IsValide == false))
                    {
                        pluginOutputOBPortal.IsConfigured = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la validation du plugin portal", GetType(), ex);
            }
        }
        public override void ValidateObsPluginOutputWindows()
        {
        }

        public override void createInfoUI()
        {

        }
        #region UI
        public override void createAdminUI()
        {
            this.AdminUI = new frmListIndex(FriendlyName, base.ListIndex);
            this.frmListIndex = (frmListIndex)AdminUI;

            // Each new form gets its own handler, which is why createAdminUI is guarded in
            // FillAdminUI.
            this.frmListIndex.btnValider.Click += (btnValider_Click);
        }

        public override void createExecutionUI()
        {
        }
        #endregion
        #endregion
        #region Processing specifics Methods

        public override void start()
        {
        }

        public override void start(ref DRADEZA.DocumentQueue documentQueue)
        {
            // The queue is copied first, because a Queue cannot be modified while it is being
            // enumerated; the loop below then dequeues exactly the starting count, which leaves it
            // empty.
            List<Document> lst = new List<Document>();
            foreach (DRADEZA.Document doc in documentQueue.Queue)
            {
                lst.Add(doc);
            }
            for (int i = documentQueue.Queue.Count; i > 0; i--)
            {
                documentQueue.Queue.Dequeue();
            }

            foreach (Document doc in lst)
            {
                // Work is done on a new Document built from the queued one, and that copy is what
                // is re-enqueued.
                Document localDoc = new Document(doc);
                for (int i = 0; i < localDoc.Indexes.Count; i++)
                {
                    // Indexes are resolved in list order and each value is written back at once. A
                    // later query can therefore use an earlier SQL index's value as a placeholder.
                    if (localDoc.Indexes[i].Type == "IndexFromSql")
                    {

                        IndexSQL index = GetIndexParameters(localDoc.Indexes[i]);
                        // recup stays null when placeholder replacement fails or the query yields
                        // nothing, so the old value is overwritten with null.
                        string recup = null;
                        List<string> values = new List<string>();
                        // values is filled by ReplaceValueOnRequest in the order the parameters
                        // appear, and getValue binds them in that same order.
                        if (ReplaceValueOnRequest(ref index, localDoc, values))
                        {
                            getValue(ref recup, index, values);
                        }
                        localDoc.Indexes[i].Value = recup;                       

                        // A mandatory index left empty makes the whole document ignored; the
                        // document is still put back on the queue below.
                        if (String.IsNullOrEmpty(localDoc.Indexes[i].Value) && localDoc.Indexes[i].IsMandatory)
                        {
                            localDoc.IsIgnored = true;
                            localDoc.MSQErrorMsg = "";
                        }
                    }
                }

                // The index list is replaced by new Index copies before the document goes back on
                // the queue.
                List<Index> localListDoc = new List<Index>();
                for (int i = 0; i < localDoc.Indexes.Count; i++)
                {
                    Index temp = new Index(localDoc.Indexes[i]);
                    localListDoc.Add(temp);
                }
                localDoc.Indexes = localListDoc;
                documentQueue.Queue.Enqueue(localDoc);
            }
        }
        private void getValue(ref string value, IndexSQL indexSql, List<string> values)
        {

            // Data access is initialised on every query, not once per run.
            DataAccessConfig.Initialize();
            String connectString = null;
            Provider provider = null;
            try
            {
                // Stored passwords are decrypted only when non-empty; a null or empty one is
                // passed through as it is.
                string passwordEncrypt = String.IsNullOrEmpty(indexSql.Password) ? indexSql.Password : Utility.DecryptString(indexSql.Password);

                // Each engine accepts two spellings of sgbd. Any other value leaves both the
                // provider and the connection string null.
                switch (indexSql.sgbd)
                {
                    case "MySQL":
                    case "MYSQL":
                        // MySQL goes through the ODBC provider, which is why ReplaceValueOnRequest
                        // uses ? markers for MySQL as well as ODBC.
                        connectString = "DRIVER={MySQL ODBC 3.51 Driver};" +
                     String.Format(" SERVER={0}; PORT={1}; DATABASE={2}; USER={3}; PASSWORD={4}; OPTION=0;",
                         indexSql.Serveur, indexSql.Port, indexSql.BD, indexSql.Login, passwordEncrypt);
                        provider = DataAccessConfig.Providers["Talvotix.Default.Odbc"];
                        break;

                    case "SQLServer":
                    case "SQL_SERVER":
                        // Port is not used for SQL Server.
                        connectString = String.Format("Server={0};User ID={1};Password={2};database={3};Persist Security Info=true",
                      indexSql.Serveur, indexSql.Login, passwordEncrypt, indexSql.BD);
                        provider = DataAccessConfig.Providers["Talvotix.Default.SqlServer"];
                        break;

                    case "CompactSQL":
                    case "SQL_COMPACT":
                        // For the compact engine, Serveur is the data source, and a password
                        // clause is added only when one is stored.
                        if (String.IsNullOrEmpty(indexSql.Password))
                        {
                            connectString = "Data Source=" + indexSql.Serveur + ";Persist Security Info=False;";
                        }
                        else
                        {
                            connectString = String.Format("Data Source=" + indexSql.Serveur + ";Password ={0};Persist Security Info=False;", passwordEncrypt);
                        }
                        provider = DataAccessConfig.Providers["Talvotix.Default.SqlCompact"];
                        break;

                    case "ODBC":
                        connectString = indexSql.GetOdbcConnectionString(true);
                        provider = DataAccessConfig.Providers["Talvotix.Default.Odbc"];
                        break;
                }

                DBHelper connection = new DBHelper(provider);

                using (IDbConnection conn = ConnectionFactory.CreateConnection(provider, connectString))
                {
                    LogFileManager.Info("Requete sql : " + indexSql.Requete, GetType(), null);
                    // values supplies the parameters matching the @p0, @p1… or ? markers written
                    // into Requete.
                    DataSet ds = connection.ExecuteDataset(conn, System.Data.CommandType.Text, indexSql.Requete, values.ToArray());

                    try
                    {
                        // Only the first column of the first row is kept. An empty result throws
                        // here, is logged, and leaves value unchanged.
                        value = ds.Tables[0].Rows[0][0].ToString();
                    }
                    catch (Exception ex)
                    {
                        LogFileManager.Error("", GetType(), ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
        }

        private bool ReplaceValueOnRequest(ref IndexSQL indexSql, Document doc, List<string> values)
        {
            bool isOk = true;
            try
            {
                // <<Name>> becomes #Name>>, so a name is whatever lies between a # and the next
                // >>. For example, "WHERE id=<<Num>>" becomes "WHERE id=#Num>>", which splits into
                // "WHERE id=" and "Num>>", giving the name "Num".
                indexSql.Requete = indexSql.Requete.Replace("<<", "#").Trim();
                string[] FieldInSQL = indexSql.Requete.Split(new char[] { '#' });

                List<string> fieldsName = new List<string>();
                for (int i = 0; i < FieldInSQL.Length; i++)
                {
                    if (FieldInSQL[i].Contains(">>"))
                    {
                        fieldsName.Add(FieldInSQL[i].Remove(FieldInSQL[i].IndexOf(">>")));
                    }
                }
                Dictionary<string, string> fieldValues = new Dictionary<string, string>();
                foreach (string indexName in fieldsName)
                {
                    // Names are matched case-sensitively. If no index has the name, Find returns
                    // null, the access throws, and the method returns false, so the query is not
                    // run.
                    string fieldValue = doc.Indexes.Find(idx => idx.Name.Equals(indexName)).Value;
                    fieldValues[indexName] = fieldValue == null ? "" : fieldValue;
                }
                // Each value goes to the database as a parameter, in the order of the text: a
                // placeholder alone, or the whole quoted text that holds it ('' in it read as '),
                // with the values in its place. ODBC marks a parameter with ?, the others with @p0...
                bool odbc = indexSql.sgbd == "ODBC" || indexSql.sgbd.ToUpper() == "MYSQL";
                // For example, with Num=12 and Nom="O'K", "a=#Num>> AND b='x#Nom>>y'" gives values
                // ["12","xO'Ky"] and becomes "a=@p0 AND b=@p1", or "a=? AND b=?" for ODBC and
                // MySQL.
                indexSql.Requete = Regex.Replace(indexSql.Requete, "'((?:[^']|'')*)'|#([^#]*?)>>", m =>
                {
                    if (!m.Groups[2].Success && !Regex.IsMatch(m.Value, "#[^#]*?>>"))
                    {
                        return m.Value;
                    }
                    values.Add(m.Groups[2].Success ? fieldValues[m.Groups[2].Value] : Regex.Replace(m.Groups[1].Value.Replace("''", "'"), "#([^#]*?)>>", f => fieldValues[f.Groups[1].Value]));
                    // Numbering follows values.Count, so a placeholder used twice becomes two
                    // separate parameters.
                    return odbc ? "?" : "@p" + (values.Count - 1);
                });
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors du remplacement des valeurs des index dans la requete SQL", GetType(), ex);
                // Returning false stops start from calling getValue for this index.
                isOk = false;
            }
            return isOk;
        }

        private IndexSQL GetIndexParameters(Index index)
        {
            // The seven connection and query settings are read from the index properties by fixed
            // keys, and the index name is carried along.
            return new IndexSQL(index.Properties["sgbd"], index.Properties["Serveur"], index.Properties["BD"], index.Properties["Port"], index.Properties["Login"], index.Properties["Password"], index.Properties["Requete"]) { indexName = index.Name };
        }
        #endregion

        public override void stop()
        {
        }

        public override void afterActivation()
        {
        }

        public override void afterDesactivation()
        {
        }

        public override List<string> getInputTypes()
        {
            return new List<string>();
        }

        public override List<string> getOutputTypes()
        {
            return new List<string>();
        }

        /// <summary>
        /// Builds a plain text index that keeps the name, value and mandatory flag, with a fixed
        /// length property. If this throws, an empty Index is returned instead.
        /// </summary>
        public override Index getIndexPro(Index index)
        {
            try
            {
                Index idx = new Index
                {
                    Name = index.Name,
                    PluginProducer = "OBSPLUGINPROCESSINGINDEXMANAGERPRO",
                    Value = index.Value,
                    IsMandatory = index.IsMandatory,
                    Type = "text",
                    Properties = new XmlSerializableDictionary<string, string>()
                };
                // The key is spelled "LENGHT" here and must stay that way wherever it is read.
                idx.Properties.Add("LENGHT", "500");
                return idx;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", GetType(), ex);
            }
            return new Index();
        }

        public override void setInputTypes(List<string> liste)
        {
        }

        public override void setOutputTypes(List<string> liste)
        {
        }
        #endregion
    }
}
