using System;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>
    /// Access to the product database: one connection per thread, to the database chosen in the
    /// main window.
    /// </summary>
    public static class DatabaseAccess
    {
        public static string ConnectionString { get; set; }

        public static IDatabase Database => throw new NotImplementedException();

        public static void Connect() => throw new NotImplementedException();

        public static void Disconnect() => throw new NotImplementedException();
    }
}
