using System;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    /// <summary>
    /// One value of a result file: the verified and the current value.
    /// </summary>
    public class Result
    {
        public string Name { get; set; }
        public string Einheit { get; set; }
        public double Verified { get; set; }
        public double Actual { get; set; }
        public (double, bool) Abweichung => throw new NotImplementedException();
        public ResultState Status => throw new NotImplementedException();
    }
}
