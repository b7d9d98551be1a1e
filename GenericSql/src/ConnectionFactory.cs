using System.Data;

namespace GenericSql
{
    public static class ConnectionFactory
    {
        /// <summary>
        /// A connection of the provider's engine, not yet open.
        /// </summary>
        public static IDbConnection CreateConnection(Provider provider, string connectionString)
        {
            var connection = provider.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }
    }
}
