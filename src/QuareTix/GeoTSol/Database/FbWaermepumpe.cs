using System;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Database
{
    public enum Leistungsstufe { Min, Nenn, Max }

    /// <summary>
    /// A measured test point of a heat pump: temperatures in degC, powers in W.
    /// </summary>
    public class FbPruefpunkt
    {
        public double T_Quelle { get; set; }
        public double T_Senke { get; set; }
        public double P_Heizen { get; set; }
        public double P_Antrieb { get; set; }
        public Leistungsstufe Leistungsstufe { get; set; } = Leistungsstufe.Nenn;
    }

    public class FbWaermepumpe : FbProduct
    {
        public List<FbPruefpunkt> Pruefpunkte { get; set; } = new List<FbPruefpunkt>();
        public string Typ { get; set; }
        public string Kaeltemittel { get; set; }
        public double KaeltemittelMenge { get; set; }
        public WpBetriebspunkte Betriebspunkte => throw new NotImplementedException();
    }
}
