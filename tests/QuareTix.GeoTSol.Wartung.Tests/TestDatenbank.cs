/*
 * Empties the test database named "Testdatenbank" in the config, then connects DatabaseAccess to
 * that same database and returns its IDatabase. A PL/pgSQL DO block loops over every table of the
 * public schema and truncates it, quoting each name with quote_ident; CASCADE also empties tables
 * that reference it by foreign key. Connecting only after the truncate leaves the returned
 * database empty.
 */
using System.Configuration;
using Npgsql;
using QuareTix.GeoTSol.Database;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    /// <summary>
    /// The test database of the config ("Testdatenbank"), emptied and connected as the main window
    /// connects it.
    /// </summary>
    static class TestDatenbank
    {
        public static string ConnectionString => ConfigurationManager.ConnectionStrings["Testdatenbank"].ConnectionString;

        public static IDatabase Leeren()
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(
                    "DO $$ DECLARE t text; BEGIN FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'public' LOOP " +
                    "EXECUTE 'TRUNCATE ' || quote_ident(t) || ' CASCADE'; END LOOP; END $$;", connection))
                    command.ExecuteNonQuery();
            }
            DatabaseAccess.ConnectionString = ConnectionString;
            DatabaseAccess.Connect();
            return DatabaseAccess.Database;
        }
    }
}
