/*
 * Reads, updates, deletes and inserts fax log records through table adapters, and lists the notice
 * groups whose popup hosts include the caller's host. Each database operation except the day-based
 * delete opens the adapter's shared connection, works inside a TransactionScope and closes the
 * connection in a finally block. Confirm moves a record between unread, in-progress and read
 * states. CreateStatus picks one of three nested state objects, which first decides whether the
 * change is allowed and then writes the new owner, date and status into the row before it is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

using DRADEVIO.LogManager.DataAccess.FaxLogDataSetTableAdapters;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Notice;
using System.IO;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// ログ種類FAXのための処理
    /// </summary>
    [Log]
    public class FaxLogDataAccess : ContextBoundObject, IFaxLogDataAccess
    {
        /// <summary>
        /// ログデータアクセス
        /// </summary>
        private FaxLogTableAdapter m_adapter;

        /// <summary>
        /// 通知グループデータアクセス
        /// </summary>
        private NoticeGroupTableAdapter m_noticeGroupAdapter;

        /// <summary>
        /// 通知データアクセス
        /// </summary>
        private NoticeDataAccess m_noticeDataAccess;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaxLogDataAccess()
        {
            // Both adapters and the notice data access are created once per instance and reused by
            // every call, so calls on one instance share the same connection object.
            m_adapter = new FaxLogTableAdapter();
            m_noticeGroupAdapter = new NoticeGroupTableAdapter();

            m_noticeDataAccess = new NoticeDataAccess();
            // The notice settings are read from Data\NoticeSetting.xml under the application base
            // directory, not the working directory, so the file must be deployed next to the
            // binaries.
            m_noticeDataAccess.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\NoticeSetting.xml"));
        }

        /// <summary>
        /// ログを検索する
        /// </summary>
        /// <param name="host">接続元のホスト名(IPアドレス)</param>
        /// <param name="condition">検索条件</param>
        /// <returns>PageResult</returns>
        /// <exception cref="System.Exception">
        /// その他の例外
        /// </exception>
        public PageResult Find(string host, FaxLogCondition condition)
        {
            // Paging values are copied from the condition before the query, so the result reports
            // the requested page even when the query returns fewer rows.
            PageResult pageResult = new PageResult();
            pageResult.CountParPage = condition.CountParPage;
            pageResult.Page = condition.Page;

            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    m_adapter.Connection.Open();

                    int total;
                    FaxLogDataSet faxLogDataSet = new FaxLogDataSet();
                    // The adapter fills total through the out parameter alongside the page of
                    // rows, so Total can exceed the number of rows in DataSet.
                    faxLogDataSet.Merge(m_adapter.FindByCondition(condition, out total));
                    pageResult.Total = total;
                    pageResult.DataSet = faxLogDataSet;
                }
                finally
                {
                    m_adapter.Connection.Close();
                }

                // Complete runs only if the query did not throw; an exception leaves the scope
                // uncompleted and the connection is still closed by the finally block.
                scope.Complete();
            }

            return pageResult;
        }

        /// <summary>
        /// 通知グループ一覧を取得する。本手法座クラス名文字列一覧を返しているのはすでに画面基盤のコントロール群がAppDomainが分離されているため、
        /// クロスドメインによってクラス情報が使用不可となってしまっているためである。
        /// </summary>
        /// <param name="host">接続元のホスト名(IPアドレス)</param>
        /// <param name="user">ログインユーザー</param>
        /// <returns>通知グループ一覧</returns>
        /// <exception cref="System.Exception">
        /// その他の例外
        /// </exception>
        public List<string> FindNoticeGroup(string host, string user)
        {
            List<string> r = new List<string>();

            List<NoticeGroupInfo> noticeGroupInfos = m_noticeDataAccess.GetNoticeGroupList();
            foreach (NoticeGroupInfo info in noticeGroupInfos)
            {
                foreach(string popupHost in info.PopupList)
                {
                    // The host comparison ignores case. A group name is added once for every
                    // matching popup entry, so a host listed twice in one group yields that name
                    // twice, and no match gives an empty list.
                    if (string.Compare(host, popupHost, true) == 0)
                    {
                        r.Add(info.GroupName);
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// 未読,確認中,既読状態を更新する
        /// </summary>
        /// <param name="host">接続元のホスト(IPアドレス)</param>
        /// <param name="user">動作ユーザー名</param>
        /// <param name="logNo">ログ番号</param>
        /// <param name="status">ステータス</param>
        /// <exception cref="System.Exception">
        /// その他の例外
        /// </exception>
        public ConfirmResult Confirm(string host, string user, int logNo, int status)
        {
            // The result is built inside the scope. Every early return skips Complete, so nothing
            // written so far is committed.
            using (TransactionScope scope = new TransactionScope())
            {
                ConfirmResult confirmResult = new ConfirmResult();

                try
                {
                    m_adapter.Connection.Open();

                    confirmResult.FaxLogDataSet = new FaxLogDataSet();
                    // The row is loaded by number and then looked up again in the merged table; a
                    // null lookup means no record exists and DataNone is returned.
                    confirmResult.FaxLogDataSet.Merge(m_adapter.GetDataByLogNo(logNo));
                    FaxLogDataSet.FaxLogRow row = confirmResult.FaxLogDataSet.FaxLog.FindByLogNo(logNo);
                    if (row == null)
                    {
                        confirmResult.Result = (int)EnumConfirmResult.DataNone;
                        return confirmResult;
                    }

                    // An unknown status makes CreateStatus throw ArgumentException inside the try
                    // block, so the connection is still closed and nothing is committed.
                    IConfirmStatus confirm = CreateStatus(status);
                    int reason = 0;
                    // When the check fails, reason carries the specific refusal code, for example
                    // NG_HandlingUndergoing, and it is returned as the result instead of Success.
                    if (confirm.CanUpdateStatus(user, row, ref reason) == false)
                    {
                        confirmResult.Result = reason;
                        return confirmResult;
                    }

                    // Setup only changes the in-memory row. Update writes it, and Complete commits
                    // only after the write succeeds.
                    confirm.Setup(user, row);
                    m_adapter.Update(row);
                    confirmResult.Result = (int)EnumConfirmResult.Success;
                    scope.Complete();
                }
                finally
                {
                    m_adapter.Connection.Close();
                }

                return confirmResult;
            }
        }

        /// <summary>
        /// ログを削除する
        /// </summary>
        /// <param name="host">接続元のホスト(IPアドレス)</param>
        /// <param name="days">保存日数</param>
        /// <exception cref="System.Exception">
        /// その他の例外
        /// </exception>
        public void Delete(string host, int days)
        {
            DateTime lastDay;

            DateTime current = DateTime.Now;
            // The cutoff is midnight today minus days. For example, at 15:30 with days = 7 it is
            // midnight seven days earlier, and with days = 0 it is midnight today.
            lastDay = current.Date.Subtract(new TimeSpan(days, 0, 0, 0));

            // This delete runs without an explicit scope or connection open, so it depends on the
            // adapter managing its own connection.
            m_adapter.DeleteByRegistDate(lastDay.Date);
        }

        /// <summary>
        /// ログを削除する
        /// </summary>
        /// <param name="host">接続元のホスト名(IPアドレス)</param>
        /// <param name="logNo">ログ番号</param>
        /// <exception cref="System.Exception">
        /// その他の例外
        /// </exception>
        public void Delete(string host, List<int> logNos)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    m_adapter.Connection.Open();

                    // All numbers are deleted in one transaction. If any delete throws, Complete
                    // is skipped and none of the deletions are committed. An empty list deletes
                    // nothing and still completes.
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

        /// <summary>
        /// ログを登録する
        /// </summary>
        /// <param name="host">接続元のホスト名(IPアドレス)</param>
        /// <param name="log">ログデータセット</param>
        /// <exception cref="System.Exception">
        /// その他の例外
        /// </exception>
        public void Insert(string host, FaxLogDataSet log)
        {
            try
            {
                // Here the connection is opened before the TransactionScope is created, unlike the
                // other methods, which open it inside the scope.
                m_adapter.Connection.Open();

                using (TransactionScope scope = new TransactionScope())
                {
                    foreach (FaxLogDataSet.FaxLogRow row in log.FaxLog.Rows)
                    {
                        // Update writes the new row first; its number is assigned by the database,
                        // not by the caller.
                        m_adapter.Update(row);
                        // The last generated log number is read back and stored on the row. If the
                        // query returns no value, accessing Value throws and the whole insert is
                        // not committed.
                        row.LogNo = (int)m_adapter.SelectLastLogNo().Value;

                        // The notice group child rows are saved only after the parent row has been
                        // written and its LogNo set.
                        m_noticeGroupAdapter.Update(row.GetNoticeGroupRows());
                    }

                    // Rows are inserted in order within one scope, so a failure on any row
                    // prevents every row in the set from being committed.
                    scope.Complete();
                }
            }
            finally
            {
                m_adapter.Connection.Close();
            }
        }

        /// <summary>
        /// ステータスのファクトリーメソッドを実装するクラス
        /// </summary>
        /// <param name="status">ステータス</param>
        /// <returns>ステータスのインスタンス</returns>
        private IConfirmStatus CreateStatus(int status)
        {
            // The integer status is cast to the enum and mapped 0 to NotRead, 1 to ConfirmA and 2
            // to AlreadyRead.
            switch ((EnumFaxConfirmStatus)status)
            {
                case EnumFaxConfirmStatus.NotRead:
                    return new NotRead();
                case EnumFaxConfirmStatus.Confirm:
                    return new ConfirmA();
                case EnumFaxConfirmStatus.AlreadyRead:
                    return new AlreadyRead();
            }

            // Any other value falls through the switch and is rejected here.
            throw new ArgumentException("Invalid status = " + status);
        }

        /// <summary>
        /// 未読ステータスを実装する
        /// </summary>
        private class NotRead : IConfirmStatus
        {
            /// <summary>
            /// Reverting to unread is allowed from every state.
            /// </summary>
            public bool CanUpdateStatus(string user, FaxLogDataSet.FaxLogRow row, ref int reason)
            {
                reason = (int)EnumConfirmResult.Success;
                return true;
            }

            public void Setup(string user, FaxLogDataSet.FaxLogRow row)
            {
                // Clearing the owner and confirmation date returns the record to its initial
                // unread form, so any user can then claim it again.
                row.SetOpUserNull();
                row.SetConfirmDateNull();
                row.Status = (int)EnumFaxConfirmStatus.NotRead;
            }
        }

        /// <summary>
        /// 確認中ステータスを実装する
        /// </summary>
        private class ConfirmA : IConfirmStatus
        {
            public bool CanUpdateStatus(string user, FaxLogDataSet.FaxLogRow row, ref int reason)
            {
                // Starting work is refused only for a record that is already read, with a reason
                // that tells the caller whether they or another user finished it. An unread or
                // in-progress record can be claimed, which overwrites its current owner.
                if (row.Status == (int)EnumFaxConfirmStatus.AlreadyRead)
                {
                    if (row.OpUser.Equals(user))
                    {
                        reason = (int)EnumConfirmResult.NG_SelfConfirm;
                    }
                    else
                    {
                        reason = (int)EnumConfirmResult.NG_OtherConfirmA;
                    }

                    return false;
                }

                reason = (int)EnumConfirmResult.Success;
                return true;
            }

            /// <summary>
            /// The owner becomes the calling user, but ConfirmDate is left unchanged.
            /// </summary>
            public void Setup(string user, FaxLogDataSet.FaxLogRow row)
            {
                row.OpUser = user;
                row.Status = (int)EnumFaxConfirmStatus.Confirm;
            }
        }

        /// <summary>
        /// Marks a record as read; only the user currently working on it may finish it.
        /// </summary>
        private class AlreadyRead : IConfirmStatus
        {
            public bool CanUpdateStatus(string user, FaxLogDataSet.FaxLogRow row, ref int reason)
            {
                // The only allowed transition is from Confirm, and only when the stored OpUser
                // equals the caller. Because the comparison uses Equals, it is case-sensitive.
                if (row.Status == (int)EnumFaxConfirmStatus.Confirm && row.OpUser.Equals(user))
                {
                    reason = (int)EnumConfirmResult.Success;
                    return true;
                }

                // Refusals are classified by the current state: unread means the record was never
                // claimed, in progress means another user holds it, and already read distinguishes
                // between the caller and someone else.
                if (row.Status == (int)EnumFaxConfirmStatus.NotRead)
                {
                    reason = (int)EnumConfirmResult.NG_NotTakenOver;
                }
                else if (row.Status == (int)EnumFaxConfirmStatus.Confirm)
                {
                    reason = (int)EnumConfirmResult.NG_HandlingUndergoing;
                }
                else if (row.Status == (int)EnumFaxConfirmStatus.AlreadyRead)
                {
                    if (row.OpUser.Equals(user))
                    {
                        reason = (int)EnumConfirmResult.NG_AlreadyProcessedSelf;
                    }
                    else
                    {
                        reason = (int)EnumConfirmResult.NG_AlreadyProcessedOther;
                    }
                }

                return false;
            }

            /// <summary>
            /// The confirmation time uses the local clock, and the owner set when the record was
            /// claimed is kept.
            /// </summary>
            public void Setup(string user, FaxLogDataSet.FaxLogRow row)
            {
                row.ConfirmDate = DateTime.Now;
                row.Status = (int)EnumFaxConfirmStatus.AlreadyRead;
            }
        }

        /// <summary>
        /// ステータスの実装を定める
        /// </summary>
        private interface IConfirmStatus
        {
            /// <summary>
            /// ステータスを更新可能かチェックする
            /// </summary>
            /// <param name="user">動作ユーザー名</param>
            /// <param name="row">ログデータ行</param>
            /// <param name="reason">更新不可能だった理由</param>
            /// <returns>更新可能の場合はtrue</returns>
            bool CanUpdateStatus(string user, FaxLogDataSet.FaxLogRow row, ref int reason);

            /// <summary>
            /// ステータスを更新するために必要な情報を設定する
            /// </summary>
            /// <param name="user">動作ユーザー名</param>
            /// <param name="row">ログデータ行</param>
            void Setup(string user, FaxLogDataSet.FaxLogRow row);
        }
    }
}
