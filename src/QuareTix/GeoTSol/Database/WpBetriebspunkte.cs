using System;

namespace QuareTix.GeoTSol.Database
{
    public class WpLeistungspunkt
    {
        public double P_Heizen { get; set; }
        public double P_Antrieb { get; set; }
        public double COP => throw new NotImplementedException();
        public double Auslastung => throw new NotImplementedException();
    }

    public class WpBetriebspunkt
    {
        public WpLeistungspunkt Min { get; set; }
        public WpLeistungspunkt Nenn { get; set; }
        public WpLeistungspunkt Max { get; set; }
    }

    /// <summary>
    /// The operating map of a heat pump on an integer temperature grid.
    /// </summary>
    public class WpBetriebspunkte
    {
        public int T_InQuelleCelsius_min { get; } = -5;
        public int T_InQuelleCelsius_max { get; } = 20;
        public int T_OutSenkeCelsius_min { get; } = 25;
        public int T_OutSenkeCelsius_max { get; } = 65;
        public int AnzahlQuellenTemperaturen => T_InQuelleCelsius_max - T_InQuelleCelsius_min + 1;
        public int AnzahlSenkenTemperaturen => T_OutSenkeCelsius_max - T_OutSenkeCelsius_min + 1;

        public WpBetriebspunkt Get(int tQuelle, int tSenke) => throw new NotImplementedException();
        public double GetMax(Func<WpBetriebspunkt, double> getValue) => throw new NotImplementedException();
    }
}
