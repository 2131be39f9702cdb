// Stand-in for the QuareTix.GeoTSol.Models library: the heat source types.
namespace QuareTix.GeoTSol.Models
{
    public enum WaermequellenTyp { Luft, Erdsonden, Erdkollektor, Grundwasser }
}
