/*
 * Checks the regression test view against verified and current result files written into a random
 * temporary folder, which the RegressionstestsFolder setting points to. Schreibe writes a header
 * of result, balance error and a simulation time of 12.5 s, followed by tab-separated kWh rows.
 * The test then expects one row per verified file, ordered by its number rather than by file name,
 * and the item rows of the selected file. Expected numbers are built with ToString and Prozent in
 * the current culture, so they match the view under any decimal separator.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.GeoTSol.Wartung.Properties;
using QuareTix.GeoTSol.Wartung.Regressionstests;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    public class RegressionstestsTests
    {
        private static void Schreibe(string datei, double bilanzfehler, params (string name, double wert)[] zeilen)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(datei));
            // The header's third line carries 12.5 s, which every compared row shows in its fifth
            // column; each following row is name, unit kWh and value.
            File.WriteAllLines(datei, new[] { "Ergebnis\t\t", $"Bilanzfehler\t-\t{bilanzfehler}", "Simulationsdauer\ts\t12.5" }
                .Concat(zeilen.Select(z => $"{z.name}\tkWh\t{z.wert}")));
        }

        private static string[] Zeile(ListViewItem item) => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        /// <summary>
        /// Formats with two decimals and a trailing " %", for example 1.5 as "1.50 %" with a point
        /// as separator.
        /// </summary>
        private static string Prozent(double wert) => $"{wert:0.00} %";

        [Fact]
        public void ViewOpenRequest_ListsEachVerifiedFileComparedAndSorted_SelectionShowsItsItems()
        {
            // GetRandomFileName gives a unique folder name, so runs do not collide.
            string ordner = Path.Combine(Path.GetTempPath(), "Regressionstests_" + Path.GetRandomFileName());
            string verified = Path.Combine(ordner, "verified-results");
            string results = Path.Combine(ordner, "results");
            try
            {
                // Identical, small, medium (negative) and big deviations, a verified 0, no current
                // file, a different row name; lexical file order differs from WpaResults' order.
                Schreibe(Path.Combine(verified, "x_10_Luft_Mono.txt"), 0, ("Q", 100));
                Schreibe(Path.Combine(results, "x_10_Luft_Mono.txt"), 0.001, ("Q", 100.5));
                Schreibe(Path.Combine(verified, "x_2_Luft.txt"), 0, ("Q", 100));
                Schreibe(Path.Combine(results, "x_2_Luft.txt"), 0.015, ("Q", 101.5));
                Schreibe(Path.Combine(verified, "x_2_Erdsonden.txt"), 0, ("Q", 100));
                Schreibe(Path.Combine(results, "x_2_Erdsonden.txt"), -0.03, ("Q", 97));
                // Each of A to D deviates by one threshold step: 0.5 %, 1.5 %, 3 % and 10 %. E is
                // 0 in the verified file, so it has no percentage.
                Schreibe(Path.Combine(verified, "x_2.1_Luft.txt"), 0, ("A", 100), ("B", 100), ("C", 100), ("D", 100), ("E", 0));
                Schreibe(Path.Combine(results, "x_2.1_Luft.txt"), 0.1, ("A", 100.5), ("B", 101.5), ("C", 103), ("D", 110), ("E", 5));
                // x_1 has no current file and x_3 has a different row name; both are expected as
                // Invalid, each with its own message.
                Schreibe(Path.Combine(verified, "x_1_Wasser.txt"), 0, ("Q", 100));
                Schreibe(Path.Combine(verified, "x_3_Luft.txt"), 0, ("Q", 100));
                Schreibe(Path.Combine(results, "x_3_Luft.txt"), 0, ("R", 100));
                Settings.Default["RegressionstestsFolder"] = ordner;

                using (var view = new RegressionstestsView())
                {
                    view.SetPresenter(new RegressionstestsPresenter(view));
                    view.Show();

                    var ergebnisse = (ListView)view.Controls.Find("LST_Ergebnisse", true).Single();
                    string struktur = "Die Dateien unterscheiden sich in der Struktur (verified <-> actual)";
                    Assert.Equal(new[]
                    {
                        new[] { "WPA 1 - Wasser", "Invalid", "Invalid", "", "", "Keine aktuellen Ergebnisse vorhanden." },
                        new[] { "WPA 2 - Erdsonden", "MediumError", "MediumError", Prozent(-3), 12.5.ToString(), "" },
                        new[] { "WPA 2 - Luft", "SmallError", "SmallError", Prozent(1.5), 12.5.ToString(), "" },
                        new[] { "WPA 2.1 - Luft", "BigError", "BigError", Prozent(10), 12.5.ToString(), "" },
                        new[] { "WPA 3 - Luft", "Invalid", "Invalid", "", "", struktur },
                        new[] { "WPA 10 - Luft - Mono", "Identical", "Identical", Prozent(0.5), 12.5.ToString(), "" },
                    }, ergebnisse.Items.Cast<ListViewItem>().Select(Zeile).ToArray());

                    // Index 3 is "WPA 2.1 - Luft" in the sorted list; selecting it fills LST_Items
                    // with its five rows.
                    ergebnisse.Items[3].Selected = true;

                    var items = (ListView)view.Controls.Find("LST_Items", true).Single();
                    Assert.Equal(new[]
                    {
                        new[] { "A", "kWh", "100", 100.5.ToString(), Prozent(0.5), "Identical" },
                        new[] { "B", "kWh", "100", 101.5.ToString(), Prozent(1.5), "SmallError" },
                        new[] { "C", "kWh", "100", "103", Prozent(3), "MediumError" },
                        new[] { "D", "kWh", "100", "110", Prozent(10), "BigError" },
                        new[] { "E", "kWh", "0", "5", "-", "Undefined" },
                    }, items.Items.Cast<ListViewItem>().Select(Zeile).ToArray());
                }
            }
            finally
            {
                // The finally block deletes the temporary folder whether or not an assertion
                // failed.
                Directory.Delete(ordner, true);
            }
        }
    }
}
