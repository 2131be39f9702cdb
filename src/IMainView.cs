/*
 * Declares a view that can only be handed the possible database configurations, never read back.
 */
using QuareTix.GeoTSol.Wartung;

namespace QuareTix.GeoTSol.Wartung
{
    interface IMainView
    {
        DatabaseConfig[] PossibleDatabases { set; }
    }
}
