/*
 * Holds the data objects for the database configuration. DBLIST carries one connection entry:
 * engine, server, port, database, credentials, request text and an automatic flag. DBITEM pairs an
 * identifier with a name. Both expose public settable properties and a parameterless constructor,
 * so XML serialization can rebuild them.
 */
namespace DRADEZA
{
    /// <summary>
    /// classe utilisé pour la sérialisation XML pour la configuration de la base de donnée
    /// </summary>
    public class DBLIST
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public string SGBD { get; set; }
        public string PORT { get; set; }
        public string SERVER { get; set; }
        public string DATABASE { get; set; }
        public string USER { get; set; }
        public string PASSWORD { get; set; }
        public string REQUEST { get; set; }
        public bool AUTO { get; set; }


        /// <summary>
        /// XmlSerializer needs this constructor: it creates the object empty and then assigns each
        /// public property it reads.
        /// </summary>
        public DBLIST()
        {
        }

        /// <summary>
        /// Every other property keeps its default value, which means null strings and AUTO false.
        /// </summary>
        public DBLIST(int id,string name)
        {
            ID = id;
            NAME = name;
        }
        public DBLIST(int id, string name,bool auto)
        {
            ID = id;
            NAME = name;
            AUTO = auto;
        }
        /// <summary>
        /// AUTO is not among these parameters, so it stays false.
        /// </summary>
        public DBLIST(int id,string name,string sgbd,string port,string server,string database,string user,string password,string request)
        {
            ID = id;
            NAME = name;
            SGBD = sgbd;
            PORT = port;
            SERVER = server;
            DATABASE = database;
            USER = user;
            PASSWORD = password;
            REQUEST = request;
        }
    }

    public class DBITEM
    {
        public int ID { get; set; }
        public string NAME { get; set; }

        public DBITEM()
        {
        }
        public DBITEM(int id,string name)
        {
            ID = id;
            NAME = name;
        }

    }


}
