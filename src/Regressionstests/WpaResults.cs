/*
 * Compares one verified result file with the file of the same name in a comparison folder. The
 * constructor takes the sort identity from the file name. LoadResults reads both tab-separated
 * files into Items, Bilanzfehler and Simulationsdauer, or sets ErrorMessage instead; the status
 * properties and BiggestRelativeError are derived from that state. Before LoadResults runs, Valid
 * is true and Items is empty, so Status reports Identical.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    public class WpaResults : IComparable<WpaResults>
    {
        private readonly int _majorNumber;
        private readonly int _minorNumber;
        private readonly string _quelle;
        private readonly string _betriebsweise;

        public WpaResults(string verifiedFileFullPath, string comparisonFolder)
        {
            ErrorMessage = string.Empty;
            VerifiedFileFullPath = verifiedFileFullPath;
            ActualFileFullPath = Path.Combine(comparisonFolder, Path.GetFileName(verifiedFileFullPath));
            try
            {
                // The file name is split on underscores: "A_12.3_Q_B" gives major 12, minor 3,
                // quelle Q and betriebsweise B, while "A_5_Q" gives major 5, minor 0 and an empty
                // betriebsweise. Fewer than three parts, or a non-numeric number part, ends in the
                // ApplicationException below.
                string[] parts = Path.GetFileNameWithoutExtension(verifiedFileFullPath).Split('_');
                string[] numberParts = parts[1].Split('.');
                _majorNumber = int.Parse(numberParts[0]);
                _minorNumber = numberParts.Length > 1 ? int.Parse(numberParts[1]) : 0;
                _quelle = parts[2];
                _betriebsweise = parts.Length == 4 ? parts[3] : string.Empty;
            }
            catch
            {
                throw new ApplicationException("Im Ordner verified-results dürfen nur gültige Ergebnisdateien liegen.");
            }
        }

        public bool Valid => string.IsNullOrEmpty(ErrorMessage);
        public string ActualFileFullPath { get; private set; }
        public string VerifiedFileFullPath { get; private set; }

        /// <summary>
        /// A minor number of 0 is left out: 12.3 gives "WPA 12.3" and 5 gives "WPA 5".
        /// </summary>
        public string ShortName => $"WPA {_majorNumber}{(_minorNumber != 0 ? "." + _minorNumber : string.Empty)}";

        public string LongName => ShortName + " - " + _quelle + (!string.IsNullOrWhiteSpace(_betriebsweise) ? " - " + _betriebsweise : string.Empty);

        public List<Result> Items { get; private set; } = new List<Result>();

        public double Bilanzfehler { get; private set; }
        public double Simulationsdauer { get; private set; }
        public string ErrorMessage { get; private set; }
    

        public void LoadResults()
        {
            Items.Clear();
            ErrorMessage = string.Empty;

            if (!File.Exists(ActualFileFullPath))
            {
                ErrorMessage = "Keine aktuellen Ergebnisse vorhanden.";
                return;
            }

            string[] lines = File.ReadAllLines(ActualFileFullPath);
            // Rows 0 to 2 are a header: column 2 of row 1 is the balance error and column 2 of row
            // 2 is the simulation time, both taken from the actual file only. Values are parsed
            // with the invariant culture, so the decimal separator is a point.
            if (lines.Length < 3 || lines[1].Split('\t').Length < 3 || lines[2].Split('\t').Length < 3)
            {
                ErrorMessage = "Die Dateien unterscheiden sich in der Struktur (verified <-> actual)";
                return;
            }
            Bilanzfehler = double.Parse(lines[1].Split('\t')[2], CultureInfo.InvariantCulture);
            Simulationsdauer = double.Parse(lines[2].Split('\t')[2], CultureInfo.InvariantCulture);
            string[] verifiedLines = File.ReadAllLines(VerifiedFileFullPath);

            if (lines.Length != verifiedLines.Length)
            {
                ErrorMessage = "Die Dateien unterscheiden sich in der Struktur (verified <-> actual)";
                return;
            }

            // Data rows start at index 3 and are paired by position. At the first mismatch in
            // column count or name, the method stops with Items only partly filled and
            // ErrorMessage set, so Valid becomes false.
            for (int index = 3; index < lines.Length; index++)
            {
                string[] line = lines[index].Split('\t');
                string[] verifiedLine = verifiedLines[index].Split('\t');

                if (line.Length != verifiedLine.Length || line.Length < 3)
                {
                    ErrorMessage = "Die Dateien unterscheiden sich in der Struktur (verified <-> actual)";
                    return;
                }

                if (line[0] != verifiedLine[0])
                {
                    ErrorMessage = "Die Dateien unterscheiden sich in der Struktur (verified <-> actual)";
                    return;
                }

                Items.Add(new Result { Name = line[0], Einheit = line[1], Verified = double.Parse(verifiedLine[2], CultureInfo.InvariantCulture), Actual = double.Parse(line[2], CultureInfo.InvariantCulture) });
            }
        }

        public double BiggestRelativeError
        {
            get
            {
                // Min and max start at 0 and skip items that report a division by zero; an empty
                // list gives 0.
                double min = 0;
                double max = 0;

                foreach (Result result in Items)
                {
                    (double abw, bool div0) = result.Abweichung;
                    if (div0 == false)
                    {
                        min = Math.Min(abw, min);
                        max = Math.Max(abw, max);
                    }
                }
                // Returns the signed deviation with the larger magnitude: deviations of -0.3 and
                // 0.2 give -0.3, and a tie in magnitude returns min.
                return Math.Abs(max) > Math.Abs(min) ? max : min;
            }
        }

        public ResultState BilanzfehlerStatus
        {
            get
            {
                if (!Valid)
                    return ResultState.Invalid;

                // Thresholds apply to the absolute value: below 0.01 is Identical, below 0.02
                // Small, below 0.05 Medium and otherwise Big, so -0.03 gives MediumError.
                if (Math.Abs(Bilanzfehler) < 0.01)
                    return ResultState.Identical;

                if (Math.Abs(Bilanzfehler) < 0.02)
                    return ResultState.SmallError;

                if (Math.Abs(Bilanzfehler) < 0.05)
                    return ResultState.MediumError;

                return ResultState.BigError;
            }
        }

        public ResultState Status
        {
            get
            {
                if (!Valid)
                    return ResultState.Invalid;

                // All on an empty list is true. Otherwise the worst item state wins, and Undefined
                // is returned only when the differing items hold some other state.
                if (Items.All(x => x.Status == ResultState.Identical || x.Status == ResultState.Undefined))
                    return ResultState.Identical;

                if (Items.Any(x => x.Status == ResultState.BigError))
                    return ResultState.BigError;

                if (Items.Any(x => x.Status == ResultState.MediumError))
                    return ResultState.MediumError;

                if (Items.Any(x => x.Status == ResultState.SmallError))
                    return ResultState.SmallError;

                return ResultState.Undefined;
            }

        }

        public int CompareTo(WpaResults other)
        {
            if (_majorNumber != other._majorNumber)
                return _majorNumber.CompareTo(other._majorNumber);

            if (_minorNumber != other._minorNumber)
                return _minorNumber.CompareTo(other._minorNumber);

            // Sorts by major number, then minor number, then quelle and betriebsweise using
            // culture-sensitive string comparison.
            if (! _quelle.Equals(other._quelle))
                return _quelle.CompareTo(other._quelle);

            return _betriebsweise.CompareTo(other._betriebsweise);
        }
    }
}
