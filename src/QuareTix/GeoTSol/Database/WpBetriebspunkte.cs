using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.GeoTSol.Database
{
    public class WpLeistungspunkt
    {
        /// <summary>
        /// The Max point of the same operating point, the reference of Auslastung.
        /// </summary>
        internal WpLeistungspunkt _max;

        public double P_Heizen { get; set; }
        public double P_Antrieb { get; set; }
        public double COP => P_Heizen / P_Antrieb;
        public double Auslastung => P_Heizen / (_max ?? this).P_Heizen;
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
        private readonly WpBetriebspunkt[,] _punkte;

        public int T_InQuelleCelsius_min { get; } = -5;
        public int T_InQuelleCelsius_max { get; } = 20;
        public int T_OutSenkeCelsius_min { get; } = 25;
        public int T_OutSenkeCelsius_max { get; } = 65;
        public int AnzahlQuellenTemperaturen => T_InQuelleCelsius_max - T_InQuelleCelsius_min + 1;
        public int AnzahlSenkenTemperaturen => T_OutSenkeCelsius_max - T_OutSenkeCelsius_min + 1;

        /// <summary>
        /// Per Leistungsstufe, P_Heizen and P_Antrieb each follow a least-squares plane over that
        /// level's test points; a level without test points takes Nenn's.
        /// </summary>
        public WpBetriebspunkte(IEnumerable<FbPruefpunkt> pruefpunkte)
        {
            var nenn = Ebenen(pruefpunkte.Where(p => p.Leistungsstufe == Leistungsstufe.Nenn).ToList());
            var min  = Ebenen(pruefpunkte.Where(p => p.Leistungsstufe == Leistungsstufe.Min).ToList()) ?? nenn;
            var max  = Ebenen(pruefpunkte.Where(p => p.Leistungsstufe == Leistungsstufe.Max).ToList()) ?? nenn;
            _punkte = new WpBetriebspunkt[AnzahlQuellenTemperaturen, AnzahlSenkenTemperaturen];
            for (int quelle = T_InQuelleCelsius_min; quelle <= T_InQuelleCelsius_max; quelle++)
                for (int senke = T_OutSenkeCelsius_min; senke <= T_OutSenkeCelsius_max; senke++)
                {
                    var punktMax = Leistungspunkt(max, quelle, senke, null);
                    _punkte[quelle - T_InQuelleCelsius_min, senke - T_OutSenkeCelsius_min] = new WpBetriebspunkt
                    {
                        Min  = Leistungspunkt(min, quelle, senke, punktMax),
                        Nenn = Leistungspunkt(nenn, quelle, senke, punktMax),
                        Max  = punktMax,
                    };
                }
        }

        public WpBetriebspunkt Get(int tQuelle, int tSenke)
            => _punkte[tQuelle - T_InQuelleCelsius_min, tSenke - T_OutSenkeCelsius_min];

        public double GetMax(Func<WpBetriebspunkt, double> getValue)
            => _punkte.Cast<WpBetriebspunkt>().Max(getValue);

        #region Ausgleichsebenen

        private static WpLeistungspunkt Leistungspunkt((Func<double, double, double> heizen, Func<double, double, double> antrieb)? ebenen,
            int quelle, int senke, WpLeistungspunkt max)
            => new WpLeistungspunkt
            {
                P_Heizen  = ebenen?.heizen(quelle, senke) ?? 0,
                P_Antrieb = ebenen?.antrieb(quelle, senke) ?? 0,
                _max      = max,
            };

        /// <summary>
        /// The planes of P_Heizen and P_Antrieb over the test points, null without test points.
        /// </summary>
        private static (Func<double, double, double> heizen, Func<double, double, double> antrieb)? Ebenen(List<FbPruefpunkt> punkte)
        {
            if (punkte.Count == 0)
                return null;
            return (Ebene(punkte, p => p.P_Heizen), Ebene(punkte, p => p.P_Antrieb));
        }

        /// <summary>
        /// The least-squares plane a + b * T_Quelle + c * T_Senke. Of the normal equations'
        /// solutions it takes the smallest slope (pseudo-inverse), so a direction the points do
        /// not span stays flat: all points at one T_Quelle give no T_Quelle slope, a single point
        /// a constant.
        /// </summary>
        private static Func<double, double, double> Ebene(List<FbPruefpunkt> punkte, Func<FbPruefpunkt, double> wert)
        {
            double mq = punkte.Average(p => p.T_Quelle), ms = punkte.Average(p => p.T_Senke), mw = punkte.Average(wert);
            double sqq = 0, sss = 0, sqs = 0, sqw = 0, ssw = 0;
            foreach (var p in punkte)
            {
                double dq = p.T_Quelle - mq, ds = p.T_Senke - ms, dw = wert(p) - mw;
                sqq += dq * dq; sss += ds * ds; sqs += dq * ds; sqw += dq * dw; ssw += ds * dw;
            }
            // The eigenvectors of the symmetric matrix [sqq sqs; sqs sss]: a slope only along
            // those with a spread (eigenvalue) above rounding noise.
            var schranke = 1e-9 * (sqq + sss);
            var richtungen = sqs == 0
                ? new[] { (sqq, 1.0, 0.0), (sss, 0.0, 1.0) }
                : Eigenvektoren(sqq, sss, sqs);
            double b = 0, c = 0;
            foreach (var (lambda, vq, vs) in richtungen)
            {
                if (lambda <= schranke || lambda <= 0)
                    continue;
                var anteil = (vq * sqw + vs * ssw) / lambda;
                b += anteil * vq;
                c += anteil * vs;
            }
            return (quelle, senke) => mw + b * (quelle - mq) + c * (senke - ms);
        }

        private static (double, double, double)[] Eigenvektoren(double sqq, double sss, double sqs)
        {
            var mitte = (sqq + sss) / 2;
            var radius = Math.Sqrt((sqq - sss) * (sqq - sss) / 4 + sqs * sqs);
            return new[] { mitte + radius, mitte - radius }.Select(lambda =>
            {
                double vq = lambda - sss, vs = sqs, laenge = Math.Sqrt(vq * vq + vs * vs);
                return (lambda, vq / laenge, vs / laenge);
            }).ToArray();
        }

        #endregion
    }
}
