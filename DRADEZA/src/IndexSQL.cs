using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Windows.Forms;
using OPI;
using System.Data.OleDb;

namespace DRADEZA
{
    /// <summary>
    /// Represent a dynamic Lookup list connected to a data base.
    /// </summary>
    public class IndexSQL
    {
        public string indexName;

        /// <summary>
        /// Defines the different supported SGBDs
        /// </summary>
        public enum SGBD
        {
            /// <summary>
            /// The following members take 1, 2 and 3. The sgbd field is a string and is separate
            /// from this enum.
            /// </summary>
            SQLServer=0,
            CompactSQL,
            MySQL,
            ODBC,
            SQL_SERVER,
            SQL_COMPACT,
            MYSQL
        }
        //Data Members
        public string sgbd;
        public string Serveur;
        public string BD;
        public string Port;
        public string Login;
        public string Password;
        public string Requete;
        #region Constructors
        //Constructors
        public IndexSQL(string _sgbd, string _Serveur, string _Bd, string _port, string _login, string _password, string _requete)
        {
            this.sgbd = _sgbd;
            this.Serveur = _Serveur;
            this.BD = _Bd;
            this.Port = _port;
            this.Login = _login;
            this.Password = _password;
            this.Requete = _requete;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Every field stays null until it
        /// is set.
        /// </summary>
        public IndexSQL()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexSQL"/> class, which represents a 
        /// dynamic lookup list connected to a data base.
        /// All properties are copied from another instance of the same type.
        /// </summary>
        /// <param name="indexSql">The index SQL model used to intialize all the properties.</param>
        public IndexSQL(IndexSQL indexSql)
        {
            // indexName is not copied, so the copy starts with a null indexName.
            this.sgbd = indexSql.sgbd;
            this.Serveur = indexSql.Serveur;
            this.BD = indexSql.BD;
            this.Port = indexSql.Port;
            this.Login = indexSql.Login;
            this.Password = indexSql.Password;
            this.Requete = indexSql.Requete;
        }

        #endregion

        #region Utils

        #region Conversion to string
        /// <summary>
        /// Builds an ODBC string, with Serveur as the DSN and BD as the database when set. Port and
        /// sgbd are not used. When encrypted is true, Password is passed through
        /// Utility.DecryptString first.
        /// </summary>
        public string GetOdbcConnectionString(bool encrypted)
        {

            string odbcConnectionString;
            if (!string.IsNullOrEmpty(this.Login))
            {

                odbcConnectionString = string.Format("DSN={2};Uid={1};Pwd={0}", encrypted ? Utility.DecryptString(this.Password) : this.Password, this.Login, this.Serveur);

            }
            else
            {
                // With an empty Login, the password is left out even if one is set.
                odbcConnectionString = string.Format("DSN={0}", this.Serveur);
            }
            if (!string.IsNullOrEmpty(this.BD))
            {
                odbcConnectionString += ";Database=" + this.BD;
            }

            return odbcConnectionString;
        }
        #endregion
        #endregion
    }
}
