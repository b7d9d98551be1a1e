/*
 * Serializable data holder for one external authentication server entry: a name, a default flag
 * and the server type, each kept in a private field behind a plain property.
 */
using System;

namespace DRADEVIO.Box.BoxConnector
{
    /// <summary>
    ///  BOX連携情報に認証情報を付与するかどうかで使い分けます。
    /// </summary>
    [Serializable]
    public class ExAuthServerInfo
    {
        private string _name;
        private bool _default;
        /// <summary>
        /// Starts as 0 when never set, which is none of the named ExAuthServerType values (they run
        /// 1 to 5); the setter does no range check.
        /// </summary>
        private ExAuthServerType _type;

        public string name { get { return _name; } set { _name = value; } }
        public bool defaultFlag { get { return _default; } set { _default = value; } }
        public ExAuthServerType type { get { return _type; } set { _type = value; } }
    }
}
