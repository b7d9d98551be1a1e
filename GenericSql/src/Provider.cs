using System;
using System.Data;

namespace GenericSql
{
    /// <summary>
    /// An ADO.NET provider by name: it makes the connections, commands and adapters of its engine.
    /// </summary>
    public class Provider
    {
        public string Name { get; private set; }
        private readonly Func<IDbConnection> _connection;
        private readonly Func<IDbDataAdapter> _adapter;

        public Provider(string name, Func<IDbConnection> connection, Func<IDbDataAdapter> adapter)
        {
            Name = name;
            _connection = connection;
            _adapter = adapter;
        }

        public IDbConnection CreateConnection()
        {
            return _connection();
        }

        public IDbDataAdapter CreateDataAdapter()
        {
            return _adapter();
        }
    }
}
