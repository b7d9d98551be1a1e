/*
 * Passes the name "Log" to ContextAttribute, which uses it for the context property it adds when a
 * marked context-bound object is created.
 */
using System;
using System.Runtime.Remoting.Contexts;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// ログデータアクセスを専用のコンテキストで動かす属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LogAttribute : ContextAttribute
    {
        public LogAttribute() : base("Log") { }
    }
}
