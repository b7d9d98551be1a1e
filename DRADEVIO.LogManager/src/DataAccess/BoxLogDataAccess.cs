/*
 * BOX log data access through one BoxLogTableAdapter. It covers three operations: a paged search,
 * deletion either by registration age or by a list of log numbers, and saving new rows.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

using DRADEVIO.LogManager.DataAccess.BoxLogDataSetTableAdapters;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// ログ種類BOXのための処理
    /// </summary>
    [Log]
    public class BoxLogDataAccess : ContextBoundObject, IBoxLogDataAccess
    {
        private BoxLogTableAdapter m_adapter = new BoxLogTableAdapter();

        public PageResult Find(string host, BoxLogCondition condition)
        {
            PageResult pageResult = new PageResult();
            pageResult.CountParPage = condition.CountParPage;
            pageResult.Page = condition.Page;

            int total;
            BoxLogDataSet boxLogDataSet = new BoxLogDataSet();
            // FindByCondition returns the matching rows and gives the total match count through
            // the out parameter. Merge copies those rows into a fresh BoxLogDataSet.
            boxLogDataSet.Merge(m_adapter.FindByCondition(condition, out total));
            pageResult.Total = total;
            pageResult.DataSet = boxLogDataSet;
            return pageResult;
        }

        public void Delete(string host, int days)
        {
            // The cutoff is today's midnight minus the given days; for example, days 7 gives
            // midnight seven days ago.
            m_adapter.DeleteByRegistDate(DateTime.Now.Date.Subtract(new TimeSpan(days, 0, 0, 0)));
        }

        public void Delete(string host, List<int> logNos)
        {
            // All deletes share one transaction. Complete is reached only when every Delete
            // succeeds; otherwise disposing the scope rolls them all back.
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    // The connection is opened once, inside the scope, so every Delete runs on the
                    // same connection.
                    m_adapter.Connection.Open();
                    foreach (int logNo in logNos)
                    {
                        m_adapter.Delete(logNo);
                    }
                }
                finally
                {
                    m_adapter.Connection.Close();
                }

                scope.Complete();
            }
        }

        public void Insert(string host, BoxLogDataSet log)
        {
            // Update saves each row according to its RowState, so rows in the Added state are
            // inserted.
            m_adapter.Update(log.BoxLog);
        }
    }
}
