/*
 * Remote object in the log server process that sets a named event on behalf of the BOX service. It
 * only opens events that already exist and never creates one.
 */
using System;
using System.Threading;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// BOX取得完了イベント(Global\SMC_&lt;IP&gt;_&lt;BOX番号&gt;)をログサーバのプロセスで通知する。
    /// Mono の名前付きイベントはプロセスをまたがないため、BOXサービスはこのリモートオブジェクト経由で
    /// 仕分けサービスの BoxEventManager が待つイベントを名前で開いてセットする。
    /// </summary>
    public class BoxEventSignal : MarshalByRefObject
    {
        /// <summary>
        /// 名前のイベントをセットする。監視されていないBOXのイベントは無いので false
        /// </summary>
        public bool Set(string eventName)
        {
            EventWaitHandle handle;
            // TryOpenExisting returns false when no process has created the event, which means
            // nobody is waiting for that BOX.
            if (!EventWaitHandle.TryOpenExisting(eventName, out handle))
            {
                return false;
            }
            // Disposing closes only this process's handle, not the event itself.
            using (handle)
            {
                return handle.Set();
            }
        }
    }
}
