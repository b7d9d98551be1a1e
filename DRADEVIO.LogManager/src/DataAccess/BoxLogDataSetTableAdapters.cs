/*
 * Turns a BoxLogCondition into parameterized WHERE fragments and passes them to the shared
 * SmcTableAdapter.Fill, which counts every match and loads one page, newest LogNo first. The other
 * methods write changed rows back, or delete rows by key or by registration cutoff.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DRADEVIO.LogManager.DataAccess.BoxLogDataSetTableAdapters
{
    /// <summary>
    /// BoxLog 表のテーブルアダプタ
    /// </summary>
    public class BoxLogTableAdapter : SmcTableAdapter
    {
        /// <summary>
        /// LogNo is the key column: after an insert, UpdateRows reads the database-assigned id back
        /// into it when that column auto-increments.
        /// </summary>
        public BoxLogTableAdapter() : base("BoxLog", "LogNo") { }

        /// <summary>
        /// AddCondition skips null members, so an empty condition matches every row and is limited
        /// only by paging.
        /// </summary>
        public BoxLogDataSet.BoxLogDataTable FindByCondition(BoxLogCondition condition, out int total)
        {
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            AddCondition(where, args, "FileDate", ">=", condition.FileDateFrom);
            // Adding one day and using "<" makes the To date inclusive: a To of day D matches
            // every time on D, up to midnight of D+1.
            AddCondition(where, args, "FileDate", "<", condition.FileDateTo.HasValue ? condition.FileDateTo.Value.AddDays(1) : (DateTime?)null);
            AddCondition(where, args, "BoxNo", ">=", condition.BoxNoFrom);
            AddCondition(where, args, "BoxNo", "<=", condition.BoxNoTo);
            AddCondition(where, args, "MfpIPAddress", "=", condition.MfpIPAddress);
            AddCondition(where, args, "FileName", "=", condition.FileName);
            AddCondition(where, args, "SaveFilename", "=", condition.SaveFileName);
            // "Retry" also matches the counted "Retry(n)" results.
            AddCondition(where, args, "Result", "LIKE", condition.Result == null ? null : condition.Result + "%");
            // The prefix match excludes a result together with any longer value that starts with
            // it.
            AddCondition(where, args, "Result", "NOT LIKE", condition.NotResult == null ? null : condition.NotResult + "%");
            BoxLogDataSet.BoxLogDataTable table = new BoxLogDataSet.BoxLogDataTable();
            // total is the count of all matching rows, whatever page is loaded.
            Fill(table, Where(where), args, "LogNo DESC", condition.CountParPage, condition.Page, out total);
            return table;
        }

        public int Update(BoxLogDataSet.BoxLogDataTable table)
        {
            // Unchanged rows are left out, so only pending inserts, edits and deletions reach
            // UpdateRows.
            return UpdateRows(table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }

        public int Delete(int logNo)
        {
            return Execute("DELETE FROM BoxLog WHERE LogNo = @logNo", "@logNo", logNo);
        }

        public int DeleteByRegistDate(DateTime registDate)
        {
            // The comparison is strict, so rows registered exactly at registDate are kept.
            return Execute("DELETE FROM BoxLog WHERE RegistDate < @date", "@date", registDate);
        }
    }
}
