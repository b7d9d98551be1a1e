/*
 * Typed DataSet for the BoxLog table, used to carry BOX log rows to and from the log server. The
 * parameterless constructor builds the one table and adds it to the set. The nested table defines
 * the columns and the primary key. The row class reads and writes each column by name with a cast.
 * The deserializing constructor builds the empty schema through this() first and then loads the
 * rows from a DiffGram string.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// BOXログの型付きデータセット
    /// </summary>
    [Serializable]
    public class BoxLogDataSet : DataSet
    {
        public BoxLogDataSet()
        {
            DataSetName = "BoxLogDataSet";
            // BoxLog is set only here; the deserializing constructor chains to this(), so it gets
            // the same table.
            BoxLog = new BoxLogDataTable();
            Tables.Add(BoxLog);
        }

        /// <summary>リモート越しに渡されたデータセットを復元する</summary>
        protected BoxLogDataSet(SerializationInfo info, StreamingContext context) : this()
        {
            // Reads the "XmlDiffGram" entry into the schema already built. A DiffGram keeps each
            // row's current and original values and its RowState, so rows that arrive as Added
            // stay Added for Insert.
            ReadXml(new StringReader(info.GetString("XmlDiffGram")), XmlReadMode.DiffGram);
        }

        public BoxLogDataTable BoxLog { get; private set; }

        [Serializable]
        public class BoxLogDataTable : DataTable
        {
            public BoxLogDataTable() : base("BoxLog")
            {
                LogNoColumn = Columns.Add("LogNo", typeof(int));
                // A negative seed and step number locally added rows -1, -2, -3 and so on.
                LogNoColumn.AutoIncrement = true;
                LogNoColumn.AutoIncrementSeed = -1;
                LogNoColumn.AutoIncrementStep = -1;
                // With LogNo as the primary key, Rows.Find works by LogNo, and adding a second row
                // with the same LogNo throws ConstraintException.
                PrimaryKey = new DataColumn[] { LogNoColumn };
                // Status, ProtocolType and FtpPassive are byte columns; values written to them are
                // converted to byte.
                StatusColumn = Columns.Add("Status", typeof(byte));
                BoxNoColumn = Columns.Add("BoxNo", typeof(int));
                MfpIPAddressColumn = Columns.Add("MfpIPAddress", typeof(string));
                FileNameColumn = Columns.Add("FileName", typeof(string));
                ResultColumn = Columns.Add("Result", typeof(string));
                SaveFilenameColumn = Columns.Add("SaveFilename", typeof(string));
                FileDateColumn = Columns.Add("FileDate", typeof(DateTime));
                FileSizeColumn = Columns.Add("FileSize", typeof(long));
                RegistDateColumn = Columns.Add("RegistDate", typeof(DateTime));
                ProtocolTypeColumn = Columns.Add("ProtocolType", typeof(byte));
                HostNameColumn = Columns.Add("HostName", typeof(string));
                UserColumn = Columns.Add("User", typeof(string));
                PasswordColumn = Columns.Add("Password", typeof(string));
                PortColumn = Columns.Add("Port", typeof(int));
                FtpPassiveColumn = Columns.Add("FtpPassive", typeof(byte));
            }

            protected BoxLogDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            public DataColumn LogNoColumn { get; private set; }
            public DataColumn StatusColumn { get; private set; }
            public DataColumn BoxNoColumn { get; private set; }
            public DataColumn MfpIPAddressColumn { get; private set; }
            public DataColumn FileNameColumn { get; private set; }
            public DataColumn ResultColumn { get; private set; }
            public DataColumn SaveFilenameColumn { get; private set; }
            public DataColumn FileDateColumn { get; private set; }
            public DataColumn FileSizeColumn { get; private set; }
            public DataColumn RegistDateColumn { get; private set; }
            public DataColumn ProtocolTypeColumn { get; private set; }
            public DataColumn HostNameColumn { get; private set; }
            public DataColumn UserColumn { get; private set; }
            public DataColumn PasswordColumn { get; private set; }
            public DataColumn PortColumn { get; private set; }
            public DataColumn FtpPassiveColumn { get; private set; }

            /// <summary>
            /// NewRow builds its row through NewRowFromBuilder, so this cast holds. The row is not
            /// in the table until AddBoxLogRow adds it.
            /// </summary>
            public BoxLogRow NewBoxLogRow() { return (BoxLogRow)NewRow(); }
            public void AddBoxLogRow(BoxLogRow row) { Rows.Add(row); }
            /// <summary>
            /// Lets DataTable make further instances of this table type, as Clone and Copy do,
            /// instead of a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new BoxLogDataTable(); }
            /// <summary>
            /// Together with NewRowFromBuilder this makes the table's rows BoxLogRow, so rows
            /// created through NewRow or ImportRow can be cast to it.
            /// </summary>
            protected override Type GetRowType() { return typeof(BoxLogRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BoxLogRow(builder); }
        }

        public class BoxLogRow : DataRow
        {
            /// <summary>
            /// Internal, so rows are created only by the table through NewRowFromBuilder.
            /// </summary>
            internal BoxLogRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each property unboxes the stored value with a cast. A column holding DBNull throws
            /// InvalidCastException on read, so a column that may be empty has to be checked with
            /// IsNull first.
            /// </summary>
            public int LogNo { get { return (int)this["LogNo"]; } set { this["LogNo"] = value; } }
            public int BoxNo { get { return (int)this["BoxNo"]; } set { this["BoxNo"] = value; } }
            public string MfpIPAddress { get { return (string)this["MfpIPAddress"]; } set { this["MfpIPAddress"] = value; } }
            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
            public string Result { get { return (string)this["Result"]; } set { this["Result"] = value; } }
            public string SaveFilename { get { return (string)this["SaveFilename"]; } set { this["SaveFilename"] = value; } }
            public DateTime FileDate { get { return (DateTime)this["FileDate"]; } set { this["FileDate"] = value; } }
            public long FileSize { get { return (long)this["FileSize"]; } set { this["FileSize"] = value; } }
            public DateTime RegistDate { get { return (DateTime)this["RegistDate"]; } set { this["RegistDate"] = value; } }
            /// <summary>
            /// ProtocolType and FtpPassive are unboxed as byte to match their byte columns.
            /// </summary>
            public byte ProtocolType { get { return (byte)this["ProtocolType"]; } set { this["ProtocolType"] = value; } }
            public string HostName { get { return (string)this["HostName"]; } set { this["HostName"] = value; } }
            public string User { get { return (string)this["User"]; } set { this["User"] = value; } }
            public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
            public int Port { get { return (int)this["Port"]; } set { this["Port"] = value; } }
            public byte FtpPassive { get { return (byte)this["FtpPassive"]; } set { this["FtpPassive"] = value; } }
        }
    }
}
