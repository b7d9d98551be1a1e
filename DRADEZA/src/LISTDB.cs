/*
 * Opens the SQLite lists database and runs one parameterized statement or query on it. Each public
 * method opens its own connection, uses it once and disposes it. Open builds the folder and the
 * three tables on every call, so queries also work on a new, empty file. Command binds values by
 * position as @p0, @p1 and so on, which the SQL strings of both partial files rely on. New lists
 * and items take their id from the shared NextId subquery, so MaxId can read the new id back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The lists database (OBSConst.SDF_FILE_PATH), an SQLite file here: the tables LIST and ITEM,
    /// and LIST_ITEM joining them.
    /// </summary>
    public static partial class LISTDB
    {
        private static SqliteConnection Open()
        {
            // SQLite makes a missing database file itself, but not a missing folder, so the folder
            // comes first.
            Directory.CreateDirectory(Path.GetDirectoryName(OBSConst.SDF_FILE_PATH));
            var connection = new SqliteConnection("Data Source=" + OBSConst.SDF_FILE_PATH);
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                // These statements run on every open, so any query finds the schema even on a new
                // file; on an existing file they change nothing.
                command.CommandText = "CREATE TABLE IF NOT EXISTS LIST (ID INTEGER PRIMARY KEY, NAME TEXT NOT NULL, ID_PARENT INTEGER);"
                                    + "CREATE TABLE IF NOT EXISTS ITEM (ID INTEGER PRIMARY KEY, NAME TEXT NOT NULL);"
                                    + "CREATE TABLE IF NOT EXISTS LIST_ITEM (ID_ITEM INTEGER NOT NULL, ID_LIST INTEGER NOT NULL);";
                command.ExecuteNonQuery();
            }
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] values)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                // Each name follows the value's position: with values (idItem, idList), idItem
                // binds to @p0 and idList to @p1, so the SQL text must use the names in the order
                // the values are passed.
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        public static bool TestDBConnection()
        {
            try
            {
                // A failure to create the folder, open the file or create the tables is logged and
                // returned as false instead of thrown.
                using (Open())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Lists database", typeof(LISTDB), ex);
                return false;
            }
        }

        public static DBLIST GetListById(int idList)
        {
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT ID, NAME FROM LIST WHERE ID = @p0", idList).ExecuteReader())
            {
                // Null when no list has the id.
                return reader.Read() ? new DBLIST(reader.GetInt32(0), reader.GetString(1)) : null;
            }
        }

        public static List<DBITEM> GetItemsOfList(int idList)
        {
            var items = new List<DBITEM>();
            // Sorting by item id gives the items in the order they were added, since each new id
            // is one above the highest.
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT ITEM.ID, ITEM.NAME FROM ITEM JOIN LIST_ITEM ON LIST_ITEM.ID_ITEM = ITEM.ID WHERE LIST_ITEM.ID_LIST = @p0 ORDER BY ITEM.ID", idList).ExecuteReader())
            {
                while (reader.Read())
                {
                    items.Add(new DBITEM(reader.GetInt32(0), reader.GetString(1)));
                }
            }
            return items;
        }

        /// <summary>
        /// Adds a list; returns the number of rows written (its id is then MaxId("LIST")).
        /// </summary>
        public static int AddList(string name)
        {
            using (var connection = Open())
            {
                return Command(connection, "INSERT INTO LIST (ID, NAME) VALUES (" + NextId + ", @p0)", name).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds an item; returns the number of rows written.
        /// </summary>
        public static int AddItem(string name)
        {
            using (var connection = Open())
            {
                return Command(connection, "INSERT INTO ITEM (ID, NAME) VALUES (" + NextId + ", @p0)", name).ExecuteNonQuery();
            }
        }

        public static int AddListItem(int idItem, int idList)
        {
            using (var connection = Open())
            {
                return Command(connection, "INSERT INTO LIST_ITEM (ID_ITEM, ID_LIST) VALUES (@p0, @p1)", idItem, idList).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The highest id of the table LIST or ITEM, 0 when it is empty.
        /// </summary>
        public static int MaxId(string table)
        {
            using (var connection = Open())
            {
                // Any table name other than LIST reads ITEM, so the argument never enters the SQL
                // text.
                var sql = table == "LIST" ? "SELECT IFNULL(MAX(ID), 0) FROM LIST" : "SELECT IFNULL(MAX(ID), 0) FROM ITEM";
                return Convert.ToInt32(Command(connection, sql).ExecuteScalar());
            }
        }
    }
}
