using System;
using Npgsql;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>
    /// Access to the product database: one connection per thread, to the database chosen in the
    /// main window.
    /// </summary>
    public static class DatabaseAccess
    {
        [ThreadStatic]
        private static NpgsqlConnection _connection;

        public static string ConnectionString { get; set; }

        /// <summary>
        /// The database over the connection of the calling thread (opened there by Connect).
        /// </summary>
        public static IDatabase Database => new PostgresDatabase(_connection);

        /// <summary>
        /// Opens the calling thread's connection to ConnectionString; a previous one of this
        /// thread is closed first.
        /// </summary>
        public static void Connect()
        {
            Disconnect();
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            _connection = connection;
        }

        public static void Disconnect()
        {
            _connection?.Dispose();
            _connection = null;
        }
    }
}
