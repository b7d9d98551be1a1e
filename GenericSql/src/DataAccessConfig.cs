/*
 * Keeps a name-keyed table of Provider objects, each pairing a connection factory with a
 * data-adapter factory. The static constructor fills it before first use, and Initialize can be
 * called again to restore the three built-in entries.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.SqlClient;
using Mono.Data.Sqlite;

namespace GenericSql
{
    /// <summary>
    /// The providers the callers name: SQL Server, ODBC, and SQL Compact files (SQLite here).
    /// </summary>
    public static class DataAccessConfig
    {
        public static readonly Dictionary<string, Provider> Providers = new Dictionary<string, Provider>();

        static DataAccessConfig()
        {
            Initialize();
        }

        public static void Initialize()
        {
            lock (Providers)
            {
                // Indexer assignment overwrites rather than adds, so a repeated Initialize never
                // fails on duplicate keys; it resets these three names and leaves any other keys
                // alone.
                Providers["Talvotix.Default.SqlServer"] = new Provider("Talvotix.Default.SqlServer", () => new SqlConnection(), () => new SqlDataAdapter());
                Providers["Talvotix.Default.Odbc"] = new Provider("Talvotix.Default.Odbc", () => new OdbcConnection(), () => new OdbcDataAdapter());
                Providers["Talvotix.Default.SqlCompact"] = new Provider("Talvotix.Default.SqlCompact", () => new SqliteConnection(), () => new SqliteDataAdapter());
            }
        }
    }
}
