using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GenericSql
{
    /// <summary>
    /// Runs commands through a provider.
    /// </summary>
    public class DBHelper
    {
        private readonly Provider _provider;

        public DBHelper(Provider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// Runs the command on the connection, opening it when needed; the rows land in the
        /// DataSet's table "Table". The values go as its parameters @p0, @p1... in order (ODBC binds
        /// them in order to its ? markers).
        /// </summary>
        public DataSet ExecuteDataset(IDbConnection connection, CommandType commandType, string commandText, params string[] values)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandType = commandType;
                command.CommandText = commandText;
                for (int i = 0; i < values.Length; i++)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i];
                    command.Parameters.Add(parameter);
                }
                var adapter = _provider.CreateDataAdapter();
                adapter.SelectCommand = command;
                var dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>
        /// Lets the user pick one of the ODBC data sources (unixODBC's odbc.ini files) and returns
        /// its connection string, "DSN=name"; empty when none is chosen.
        /// </summary>
        public static string GetODBCConnection()
        {
            using (var form = new Form { Text = "ODBC", Width = 320, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var sources = new ComboBox { Name = "comboBoxDsn", Left = 10, Top = 10, Width = 280, DropDownStyle = ComboBoxStyle.DropDownList };
                sources.Items.AddRange(DataSourceNames().Cast<object>().ToArray());
                var ok = new Button { Name = "btnOk", Text = "OK", Left = 130, Top = 50, DialogResult = DialogResult.OK };
                var cancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 215, Top = 50, DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { sources, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK || sources.SelectedItem == null)
                {
                    return string.Empty;
                }
                return "DSN=" + sources.SelectedItem;
            }
        }

        private static List<string> DataSourceNames()
        {
            var home = Environment.GetEnvironmentVariable("HOME") ?? string.Empty;
            var files = new[]
            {
                Environment.GetEnvironmentVariable("ODBCINI"),
                Path.Combine(home, ".odbc.ini"),
                Path.Combine(Environment.GetEnvironmentVariable("ODBCSYSINI") ?? "/etc", "odbc.ini")
            };
            return files.Where(f => !string.IsNullOrEmpty(f) && File.Exists(f))
                        .SelectMany(File.ReadAllLines)
                        .Select(l => l.Trim())
                        .Where(l => l.StartsWith("[") && l.EndsWith("]") && l != "[ODBC Data Sources]" && l != "[ODBC]")
                        .Select(l => l.Substring(1, l.Length - 2))
                        .Distinct().ToList();
        }
    }
}
