/*
 * Base for the SQLite log tables. Each adapter opens its own connection lazily; the first time a
 * connection string is seen in the process, the schema script runs for it. Fill, UpdateRows and
 * Execute open the connection only if it is closed and close it only if they opened it. A caller
 * can therefore keep it open across several calls. Parameters travel as flat lists that alternate
 * name and value, which AddCondition and Where build for search filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// ログDB(smcConnectionString)の表を読み書きするテーブルアダプタの共通部分。
    /// 表は DB\smc.sql (プログラムと共に配布)で作られる。
    /// </summary>
    public abstract class SmcTableAdapter
    {
        private static readonly object m_lock = new object();
        /// <summary>
        /// Records the connection string the schema script last ran for; a different setting makes
        /// the next adapter run the script again.
        /// </summary>
        private static string m_createdFor;

        private readonly string m_table;
        private readonly string m_key;
        /// <summary>
        /// One connection per adapter instance; it is not shared between adapters.
        /// </summary>
        private SqliteConnection m_connection;

        protected SmcTableAdapter(string table, string key)
        {
            m_table = table;
            m_key = key;
        }

        /// <summary>
        /// 接続(初回はDBファイルと表を作る)
        /// </summary>
        public SqliteConnection Connection
        {
            get
            {
                if (m_connection == null)
                {
                    string constr = (string)Properties.Settings.Default["smcConnectionString"];
                    lock (m_lock)
                    {
                        // The script runs under the lock, once per process for each connection
                        // string, including when the database file already exists. It therefore
                        // has to succeed against existing tables.
                        if (m_createdFor != constr)
                        {
                            string path = new SqliteConnectionStringBuilder(constr).DataSource;
                            // Creates the database file's folder so SQLite can create the file; an
                            // existing folder is left as it is.
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            using (SqliteConnection con = new SqliteConnection(constr))
                            using (SqliteCommand cmd = con.CreateCommand())
                            {
                                con.Open();
                                // The script is read from DB\smc.sql under the application base
                                // directory, not the current directory, and runs as one command
                                // text.
                                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("DB", "smc.sql")));
                                cmd.ExecuteNonQuery();
                            }
                            m_createdFor = constr;
                        }
                    }
                    m_connection = new SqliteConnection(constr);
                }
                return m_connection;
            }
        }

        protected SqliteCommand Command(string sql, params object[] nameValues)
        {
            SqliteCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            // Entries pair up: ("@logNo", 5) binds @logNo to 5, and a null value is bound as
            // DBNull.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// 条件に合う行を表に読み込む(countParPage が 0 なら全件)
        /// </summary>
        protected void Fill(DataTable table, string where, List<object> nameValues, string order, int countParPage, int page, out int total)
        {
            object[] args = nameValues.ToArray();
            // Remembers whether the caller had the connection open, so the finally block leaves it
            // in that state.
            bool open = Connection.State == ConnectionState.Open;
            if (!open) Connection.Open();
            try
            {
                // The count uses the same filter and arguments before the paging parameters are
                // added, so total covers every match.
                using (SqliteCommand count = Command("SELECT COUNT(*) FROM " + m_table + where, args))
                {
                    total = Convert.ToInt32(count.ExecuteScalar());
                }
                string sql = "SELECT * FROM " + m_table + where + " ORDER BY " + order;
                if (countParPage > 0)
                {
                    sql += " LIMIT @limit OFFSET @offset";
                    // Example: 20 per page and page 3 give OFFSET 40; page 1 and page 0 or below
                    // both give OFFSET 0.
                    args = args.Concat(new object[] { "@limit", countParPage, "@offset", Math.Max(page - 1, 0) * countParPage }).ToArray();
                }
                using (SqliteCommand cmd = Command(sql, args))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // Load adds the rows as Unchanged, so a later UpdateRows writes only edits
                    // made afterwards.
                    table.Load(reader);
                }
            }
            finally
            {
                if (!open) Connection.Close();
            }
        }

        /// <summary>
        /// 追加・変更・削除された行を書き込む。追加行は採番された番号を受け取る。
        /// </summary>
        protected int UpdateRows(IEnumerable<DataRow> rows)
        {
            int n = 0;
            bool open = Connection.State == ConnectionState.Open;
            if (!open) Connection.Open();
            try
            {
                // The snapshot matters because AcceptChanges removes deleted rows from their
                // table, which would break a live enumeration such as table.Rows.
                foreach (DataRow row in rows.ToArray())
                {
                    DataColumnCollection cols = row.Table.Columns;
                    List<object> args = new List<object>();
                    List<string> names = new List<string>();
                    foreach (DataColumn c in cols)
                    {
                        // Deleted rows need only key values, and their current values cannot be
                        // read. Added rows skip auto-increment columns so the database assigns the
                        // id.
                        if (row.RowState == DataRowState.Deleted || (c.AutoIncrement && row.RowState == DataRowState.Added)) continue;
                        names.Add(c.ColumnName);
                        args.Add("@" + c.ColumnName);
                        args.Add(row[c]);
                    }
                    string sql;
                    DataColumn[] keys = row.Table.PrimaryKey;
                    // Key parameters use an @k_ prefix so they can't collide with the SET values.
                    // For NoticeGroup this gives WHERE "LogNo" = @k_LogNo AND "NoticeGroupId" =
                    // @k_NoticeGroupId.
                    string keyWhere = " WHERE " + string.Join(" AND ", keys.Select(k => "\"" + k.ColumnName + "\" = @k_" + k.ColumnName));
                    foreach (DataColumn k in keys)
                    {
                        args.Add("@k_" + k.ColumnName);
                        // Modified and deleted rows bind their Original key, so a row whose key
                        // changed still finds its stored record. Added rows have no Original
                        // version.
                        args.Add(row[k, row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original]);
                    }
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            sql = "INSERT INTO " + m_table + " (" + string.Join(", ", names.Select(s => "\"" + s + "\"")) + ") VALUES (" + string.Join(", ", names.Select(s => "@" + s)) + ")";
                            break;
                        case DataRowState.Modified:
                            // Every column is written, key columns included, not only the ones
                            // that changed.
                            sql = "UPDATE " + m_table + " SET " + string.Join(", ", names.Select(s => "\"" + s + "\" = @" + s)) + keyWhere;
                            break;
                        case DataRowState.Deleted:
                            sql = "DELETE FROM " + m_table + keyWhere;
                            break;
                        // Unchanged and detached rows are skipped: they are not counted and not
                        // accepted.
                        default:
                            continue;
                    }
                    using (SqliteCommand cmd = Command(sql, args.ToArray()))
                    {
                        n += cmd.ExecuteNonQuery();
                    }
                    // Checked before AcceptChanges while the state is still Added. The rowid is
                    // read on the same connection just after the INSERT, so a local -1 becomes the
                    // database's id.
                    if (row.RowState == DataRowState.Added && row.Table.Columns[m_key].AutoIncrement)
                    {
                        using (SqliteCommand cmd = Command("SELECT last_insert_rowid()"))
                        {
                            row[m_key] = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                    // Added and modified rows become Unchanged, and deleted rows leave the table,
                    // so a repeat call writes nothing. No transaction wraps the loop: if a
                    // statement throws, earlier rows stay written and accepted, and the failing
                    // row and later ones keep their state.
                    row.AcceptChanges();
                }
            }
            finally
            {
                if (!open) Connection.Close();
            }
            // The sum of the affected-row counts reported by each statement.
            return n;
        }

        /// <summary>
        /// Opens the connection only if needed and returns the affected-row count of one statement.
        /// </summary>
        protected int Execute(string sql, params object[] nameValues)
        {
            bool open = Connection.State == ConnectionState.Open;
            if (!open) Connection.Open();
            try
            {
                using (SqliteCommand cmd = Command(sql, nameValues))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!open) Connection.Close();
            }
        }

        /// <summary>
        /// 条件句に「列 演算子 値」を加える(値が null なら加えない)
        /// </summary>
        protected static void AddCondition(List<string> where, List<object> args, string column, string op, object value)
        {
            if (value == null) return;
            // Each condition adds two entries, so the names run @p0, @p2, @p4; the third condition
            // gets @p4.
            string name = "@p" + args.Count;
            where.Add("\"" + column + "\" " + op + " " + name);
            args.Add(name);
            args.Add(value);
        }

        protected static string Where(List<string> where)
        {
            // No conditions yields "", so Fill issues a plain SELECT with only ORDER BY; otherwise
            // the text starts with a space for concatenation.
            return where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where);
        }
    }
}
