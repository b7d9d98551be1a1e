/*
 * FaxLogTableAdapter filters FaxLog by its own columns and by a subquery on NoticeGroup, then
 * loads one page, newest received first. Its deletes remove matching NoticeGroup rows before the
 * FaxLog rows they belong to. NoticeGroupTableAdapter writes the child rows. If a FaxLog row is
 * written before its groups, UpdateRows gives it the database id first, and the dataset relation
 * carries that id into the child rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRADEVIO.LogManager.DataAccess.FaxLogDataSetTableAdapters
{
    /// <summary>
    /// FaxLog 表のテーブルアダプタ
    /// </summary>
    public class FaxLogTableAdapter : SmcTableAdapter
    {
        public FaxLogTableAdapter() : base("FaxLog", "LogNo") { }

        public FaxLogDataSet.FaxLogDataTable FindByCondition(FaxLogCondition condition, out int total)
        {
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            AddCondition(where, args, "ReceivedDate", ">=", condition.ReceivedDataFrom);
            // Adding one day makes the To date inclusive, as in the BOX log search.
            AddCondition(where, args, "ReceivedDate", "<", condition.ReceivedDateTo.HasValue ? condition.ReceivedDateTo.Value.AddDays(1) : (DateTime?)null);
            AddCondition(where, args, "Status", "=", condition.Status);
            AddCondition(where, args, "ReceiverFaxId", "=", condition.ReceiverFaxId);
            AddCondition(where, args, "SenderFaxId", "=", condition.SenderFaxId);
            AddCondition(where, args, "ReceiverMfpIP", "=", condition.ReceiverMfpIP);
            // Added by hand because it is a subquery. The fixed name @group cannot clash with the
            // @p<n> names AddCondition generates.
            if (condition.NoticeGroup != null)
            {
                where.Add("LogNo IN (SELECT LogNo FROM NoticeGroup WHERE NoticeGroup = @group)");
                args.Add("@group");
                args.Add(condition.NoticeGroup);
            }
            FaxLogDataSet.FaxLogDataTable table = new FaxLogDataSet.FaxLogDataTable();
            // Rows with the same ReceivedDate are ordered by LogNo, highest first.
            Fill(table, Where(where), args, "ReceivedDate DESC, LogNo DESC", condition.CountParPage, condition.Page, out total);
            return table;
        }

        public FaxLogDataSet.FaxLogDataTable GetDataByLogNo(int logNo)
        {
            FaxLogDataSet.FaxLogDataTable table = new FaxLogDataSet.FaxLogDataTable();
            int total;
            // A countParPage of 0 turns off LIMIT, so every match is loaded; the count is
            // discarded.
            Fill(table, " WHERE LogNo = @logNo", new List<object> { "@logNo", logNo }, "LogNo", 0, 0, out total);
            return table;
        }

        public int Update(FaxLogDataSet.FaxLogRow row)
        {
            // The row's state decides between INSERT, UPDATE and DELETE; an unchanged row writes
            // nothing and returns 0.
            return UpdateRows(new[] { row });
        }

        public int Delete(int logNo)
        {
            // Child rows go first. The return value counts only the FaxLog rows deleted.
            Execute("DELETE FROM NoticeGroup WHERE LogNo = @logNo", "@logNo", logNo);
            return Execute("DELETE FROM FaxLog WHERE LogNo = @logNo", "@logNo", logNo);
        }

        public int DeleteByRegistDate(DateTime registDate)
        {
            // The children are found through the same cutoff before the parents go; after the
            // parents were deleted, the subquery would find none.
            Execute("DELETE FROM NoticeGroup WHERE LogNo IN (SELECT LogNo FROM FaxLog WHERE RegistDate < @date)", "@date", registDate);
            return Execute("DELETE FROM FaxLog WHERE RegistDate < @date", "@date", registDate);
        }

        /// <summary>
        /// この接続で最後に登録したログ番号
        /// </summary>
        public int? SelectLastLogNo()
        {
            // Command does not open the connection, so the caller must keep Connection open from
            // the insert to this call. SQLite reports the last rowid per open connection, and 0
            // when nothing was inserted on it.
            using (var cmd = Command("SELECT last_insert_rowid()"))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }

    /// <summary>
    /// NoticeGroup 表のテーブルアダプタ
    /// </summary>
    public class NoticeGroupTableAdapter : SmcTableAdapter
    {
        /// <summary>
        /// NoticeGroup.LogNo does not auto-increment, so UpdateRows never reads an id back for
        /// these rows.
        /// </summary>
        public NoticeGroupTableAdapter() : base("NoticeGroup", "LogNo") { }

        public int Update(FaxLogDataSet.NoticeGroupRow[] rows)
        {
            return UpdateRows(rows);
        }
    }
}
