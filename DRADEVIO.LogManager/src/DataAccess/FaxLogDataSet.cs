/*
 * A hand-written typed DataSet with two tables: FaxLog keyed by LogNo, and NoticeGroup keyed by
 * LogNo plus NoticeGroupId, linked by a constrained relation. The typed row classes wrap by-name
 * column access with direct casts. New FaxLog rows get negative temporary LogNo values until
 * SmcTableAdapter.UpdateRows replaces them with the database id. The serialization constructor
 * first builds the same schema and then loads a DiffGram, so row states and original values carry
 * across.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// FAX受信ログの型付きデータセット(FaxLog と子の NoticeGroup)
    /// </summary>
    [Serializable]
    public class FaxLogDataSet : DataSet
    {
        public FaxLogDataSet()
        {
            DataSetName = "FaxLogDataSet";
            FaxLog = new FaxLogDataTable();
            NoticeGroup = new NoticeGroupDataTable();
            Tables.Add(FaxLog);
            Tables.Add(NoticeGroup);
            // Passing true creates a unique constraint on FaxLog.LogNo and a foreign key on
            // NoticeGroup.LogNo. A child row whose LogNo has no parent is rejected. The default
            // Cascade rules carry a parent's LogNo change, such as the id UpdateRows writes back,
            // into its child rows.
            Relations.Add(new DataRelation("FaxLog_NoticeGroup", FaxLog.LogNoColumn, NoticeGroup.LogNoColumn, true));
        }

        /// <summary>リモート越しに渡されたデータセットを復元する</summary>
        protected FaxLogDataSet(SerializationInfo info, StreamingContext context) : this()
        {
            // Calling this() first means the tables and relation exist before the DiffGram is
            // read. The serialized info must hold the DiffGram text under the key XmlDiffGram.
            ReadXml(new StringReader(info.GetString("XmlDiffGram")), XmlReadMode.DiffGram);
        }

        /// <summary>
        /// Assigned once in the constructor; the same instance is also in Tables.
        /// </summary>
        public FaxLogDataTable FaxLog { get; private set; }

        public NoticeGroupDataTable NoticeGroup { get; private set; }

        [Serializable]
        public class FaxLogDataTable : DataTable
        {
            public FaxLogDataTable() : base("FaxLog")
            {
                LogNoColumn = Columns.Add("LogNo", typeof(int));
                // With seed -1 and step -1, rows added locally get -1, -2, -3 in turn. UpdateRows
                // leaves auto-increment columns out of the INSERT and then overwrites LogNo with
                // the database's id.
                LogNoColumn.AutoIncrement = true;
                LogNoColumn.AutoIncrementSeed = -1;
                LogNoColumn.AutoIncrementStep = -1;
                // The primary key backs FindByLogNo and gives UpdateRows its WHERE clause for
                // updates and deletes.
                PrimaryKey = new DataColumn[] { LogNoColumn };
                StatusColumn = Columns.Add("Status", typeof(byte));
                ReceivedDateColumn = Columns.Add("ReceivedDate", typeof(DateTime));
                SenderFaxIdColumn = Columns.Add("SenderFaxId", typeof(string));
                SenderCompanyColumn = Columns.Add("SenderCompany", typeof(string));
                SenderNameColumn = Columns.Add("SenderName", typeof(string));
                SenderSectionColumn = Columns.Add("SenderSection", typeof(string));
                ReceiverFaxIdColumn = Columns.Add("ReceiverFaxId", typeof(string));
                ReceiverMfpIPColumn = Columns.Add("ReceiverMfpIP", typeof(string));
                SortFilePathColumn = Columns.Add("SortFilePath", typeof(string));
                FolderUserColumn = Columns.Add("FolderUser", typeof(string));
                FolderPassColumn = Columns.Add("FolderPass", typeof(string));
                OpUserColumn = Columns.Add("OpUser", typeof(string));
                ConfirmDateColumn = Columns.Add("ConfirmDate", typeof(DateTime));
                RegistDateColumn = Columns.Add("RegistDate", typeof(DateTime));
            }

            protected FaxLogDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            public DataColumn LogNoColumn { get; private set; }
            public DataColumn StatusColumn { get; private set; }
            public DataColumn ReceivedDateColumn { get; private set; }
            public DataColumn SenderFaxIdColumn { get; private set; }
            public DataColumn SenderCompanyColumn { get; private set; }
            public DataColumn SenderNameColumn { get; private set; }
            public DataColumn SenderSectionColumn { get; private set; }
            public DataColumn ReceiverFaxIdColumn { get; private set; }
            public DataColumn ReceiverMfpIPColumn { get; private set; }
            public DataColumn SortFilePathColumn { get; private set; }
            public DataColumn FolderUserColumn { get; private set; }
            public DataColumn FolderPassColumn { get; private set; }
            public DataColumn OpUserColumn { get; private set; }
            public DataColumn ConfirmDateColumn { get; private set; }
            public DataColumn RegistDateColumn { get; private set; }

            public FaxLogRow NewFaxLogRow() { return (FaxLogRow)NewRow(); }
            public void AddFaxLogRow(FaxLogRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no row has that LogNo.
            /// </summary>
            public FaxLogRow FindByLogNo(int logNo) { return (FaxLogRow)Rows.Find(logNo); }
            /// <summary>
            /// These overrides make clones, NewRow and Load produce FaxLogRow objects, so the casts
            /// in this class hold.
            /// </summary>
            protected override DataTable CreateInstance() { return new FaxLogDataTable(); }
            protected override Type GetRowType() { return typeof(FaxLogRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FaxLogRow(builder); }
        }

        /// <summary>
        /// Rows are created only through the table's NewRow, since the constructor takes the
        /// builder the table supplies.
        /// </summary>
        public class FaxLogRow : DataRow
        {
            internal FaxLogRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException instead of returning null.
            /// </summary>
            public int LogNo { get { return (int)this["LogNo"]; } set { this["LogNo"] = value; } }
            public byte Status { get { return (byte)this["Status"]; } set { this["Status"] = value; } }
            public DateTime ReceivedDate { get { return (DateTime)this["ReceivedDate"]; } set { this["ReceivedDate"] = value; } }
            public string SenderFaxId { get { return (string)this["SenderFaxId"]; } set { this["SenderFaxId"] = value; } }
            public string SenderCompany { get { return (string)this["SenderCompany"]; } set { this["SenderCompany"] = value; } }
            public string SenderName { get { return (string)this["SenderName"]; } set { this["SenderName"] = value; } }
            public string SenderSection { get { return (string)this["SenderSection"]; } set { this["SenderSection"] = value; } }
            public string ReceiverFaxId { get { return (string)this["ReceiverFaxId"]; } set { this["ReceiverFaxId"] = value; } }
            public string ReceiverMfpIP { get { return (string)this["ReceiverMfpIP"]; } set { this["ReceiverMfpIP"] = value; } }
            public string SortFilePath { get { return (string)this["SortFilePath"]; } set { this["SortFilePath"] = value; } }
            public string FolderUser { get { return (string)this["FolderUser"]; } set { this["FolderUser"] = value; } }
            public string FolderPass { get { return (string)this["FolderPass"]; } set { this["FolderPass"] = value; } }
            public string OpUser { get { return (string)this["OpUser"]; } set { this["OpUser"] = value; } }
            public DateTime ConfirmDate { get { return (DateTime)this["ConfirmDate"]; } set { this["ConfirmDate"] = value; } }
            public DateTime RegistDate { get { return (DateTime)this["RegistDate"]; } set { this["RegistDate"] = value; } }

            /// <summary>
            /// Only OpUser and ConfirmDate have null setters; once cleared, reading the matching
            /// property throws as described above.
            /// </summary>
            public void SetOpUserNull() { this["OpUser"] = DBNull.Value; }
            public void SetConfirmDateNull() { this["ConfirmDate"] = DBNull.Value; }
            /// <summary>
            /// GetChildRows builds its array from the child table's row type, which
            /// NoticeGroupDataTable reports as NoticeGroupRow, so the array cast holds.
            /// </summary>
            public NoticeGroupRow[] GetNoticeGroupRows() { return (NoticeGroupRow[])GetChildRows("FaxLog_NoticeGroup"); }
        }

        [Serializable]
        public class NoticeGroupDataTable : DataTable
        {
            public NoticeGroupDataTable() : base("NoticeGroup")
            {
                LogNoColumn = Columns.Add("LogNo", typeof(int));
                NoticeGroupIdColumn = Columns.Add("NoticeGroupId", typeof(string));
                NoticeGroupColumn = Columns.Add("NoticeGroup", typeof(string));
                // A log can have many groups, but each NoticeGroupId at most once per LogNo.
                PrimaryKey = new DataColumn[] { LogNoColumn, NoticeGroupIdColumn };
            }

            protected NoticeGroupDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            public DataColumn LogNoColumn { get; private set; }
            public DataColumn NoticeGroupIdColumn { get; private set; }
            public DataColumn NoticeGroupColumn { get; private set; }

            public NoticeGroupRow NewNoticeGroupRow() { return (NoticeGroupRow)NewRow(); }
            public void AddNoticeGroupRow(NoticeGroupRow row) { Rows.Add(row); }
            protected override DataTable CreateInstance() { return new NoticeGroupDataTable(); }
            protected override Type GetRowType() { return typeof(NoticeGroupRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new NoticeGroupRow(builder); }
        }

        public class NoticeGroupRow : DataRow
        {
            internal NoticeGroupRow(DataRowBuilder rb) : base(rb) { }

            public int LogNo { get { return (int)this["LogNo"]; } set { this["LogNo"] = value; } }
            public string NoticeGroupId { get { return (string)this["NoticeGroupId"]; } set { this["NoticeGroupId"] = value; } }
            public string NoticeGroup { get { return (string)this["NoticeGroup"]; } set { this["NoticeGroup"] = value; } }
            /// <summary>
            /// Setting the parent through the relation copies the parent's LogNo into this row. It
            /// needs the row's table to belong to a DataSet holding FaxLog_NoticeGroup; a
            /// standalone table has no DataSet.
            /// </summary>
            public void SetParentRow(FaxLogRow row) { SetParentRow(row, Table.DataSet.Relations["FaxLog_NoticeGroup"]); }
        }
    }
}
