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

        /// <summary>
        /// Relative deviation (Actual - Verified) / Verified; the flag is true where Verified is 0
        /// and no relative deviation exists (the value is then 0).
        /// </summary>
        public (double, bool) Abweichung => Verified == 0 ? (0, true) : ((Actual - Verified) / Verified, false);

        /// <summary>
        /// Undefined where the deviation is flagged, else graded on its absolute value by the
        /// thresholds of WpaResults.BilanzfehlerStatus.
        /// </summary>
        public ResultState Status
        {
            get
            {
                (double abweichung, bool div0) = Abweichung;
                if (div0)
                    return ResultState.Undefined;

                if (Math.Abs(abweichung) < 0.01)
                    return ResultState.Identical;

                if (Math.Abs(abweichung) < 0.02)
                    return ResultState.SmallError;

                if (Math.Abs(abweichung) < 0.05)
                    return ResultState.MediumError;

                return ResultState.BigError;
            }
        }
    }
}
