/*
 * Runs the Keymark CSV form end to end through its buttons and checks the files it writes. The
 * constructor writes a site folder of manufacturers and model CSVs, serves that folder over HTTP
 * on a loopback port, and sets the base folder and base URL settings. Only then does it create the
 * presenter and show the view. Each test clicks a button, then pumps the message loop until a
 * status label shows the finished or error text, and afterwards reads the CSV or archive folder.
 * Dispose closes the view, stops the server and deletes the whole temporary tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using KeymarkSite;
using QuareTix.GeoTSol.Database.Wartung;
using QuareTix.GeoTSol.Wartung.Properties;
using QuareTix.GeoTSol.Wartung.WaermepumpenKeymark;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    /// <summary>
    /// The Keymark CSV form with its presenter against the site stand-in, started here on a free
    /// port and serving a small folder written here, into a temporary base folder.
    /// </summary>
    public class KeymarkCsvTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own GUID-named tree;
        /// "N" formats the GUID as 32 digits without hyphens.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "KeymarkCsvTests_" + Guid.NewGuid().ToString("N"));
        private readonly string _site;
        private readonly KeymarkSiteServer _server;
        private readonly KeymarkCsvView _view = new KeymarkCsvView();

        public KeymarkCsvTests()
        {
            _site = Path.Combine(_folder, "Site");
            // Alpha has one model whose CSV carries the type.
            Hersteller("Alpha Wärme", "Alpha Wärme", ("AW 8", Csv("AW 8", true)));
            // The folder name differs from the name written into Hersteller.txt, and BK 5's
            // subtype title "BK 5/1" differs from its file name. BK 7 has no type row. The scan
            // test checks how each of these ends up in the written files.
            Hersteller("Beta_ Kälte", "Beta: Kälte", ("BK 5", Csv("BK 5/1", true)), ("BK 7", Csv("BK 7", false)));

            // Binding to port 0 lets the system pick a free port; the probe is stopped again so
            // the server can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new KeymarkSiteServer(port, _site);
            _server.Start();

            // The base folder is set to a subfolder of the test tree, so Dispose removes whatever
            // the scan or archive writes there.
            Settings.Default["KeymarkBaseFolder"] = Path.Combine(_folder, "Keymark");
            Settings.Default["KeymarkBaseUrl"] = "http://127.0.0.1:" + port;
            _view.SetPresenter(new KeymarkCsvPresenter(_view));
            _view.Show();
        }

        public void Dispose()
        {
            // The view is disposed before the server stops and before the folder is deleted
            // recursively.
            _view.Dispose();
            _server.Stop();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void Scan_WritesManufacturersCsvFilesWithTheirVesRowsAndTheLog()
        {
            // The click returns at once, and the label changes only when the message loop runs the
            // worker's reports; Warte pumps the loop until that happens.
            Klicke("BT_ScanCsvFiles");
            Warte("LBL_ScanHerstellerStatus", "Scan abgeschlossen.");

            string csv = KeymarkCsvHelper.CsvFolder;
            Assert.Equal("Alpha Wärme", File.ReadLines(Path.Combine(csv, "Alpha Wärme", "Hersteller.txt")).First());
            Assert.Equal("Beta: Kälte", File.ReadLines(Path.Combine(csv, "Beta_ Kälte", "Hersteller.txt")).First());
            // Assert.Equal compares the expected array and the file's lines element by element, so
            // row order and count must match exactly.
            Assert.Equal(Csv("AW 8", true), File.ReadAllLines(Path.Combine(csv, "Alpha Wärme", "AW 8.csv")));
            Assert.Equal(Csv("BK 5/1", true), File.ReadAllLines(Path.Combine(csv, "Beta_ Kälte", "BK 5.csv")));
            // The page of BK 7 lacks the heat pump type: the file keeps only the downloaded rows,
            // and the log names it on its own line below the date.
            Assert.Equal(Csv("BK 7", false).Take(2), File.ReadAllLines(Path.Combine(csv, "Beta_ Kälte", "BK 7.csv")));
            // The log must have exactly three lines: the keep-files setting, the date line, and
            // one line for the model without a type.
            string[] log = File.ReadAllLines(Path.Combine(csv, "scan_logfile.txt"));
            Assert.Equal("Keep existing files = False", log[0]);
            Assert.StartsWith("Datum: ", log[1]);
            Assert.StartsWith("Beta_ Kälte: BK 7 (", log[2]);
            Assert.Equal(3, log.Length);
        }

        [Fact]
        public void Scan_KeepsAPresentCsvOnlyWithExistierendeDateienBehalten()
        {
            // A CSV with the one line "alt" is placed where the scan would write AW 8 before the
            // scan starts.
            string vorhanden = Path.Combine(KeymarkCsvHelper.CsvFolder, "Alpha Wärme", "AW 8.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(vorhanden));
            File.WriteAllText(vorhanden, "alt\n");
            _view.ExistierendeDateienBehalten = true;

            Klicke("BT_ScanCsvFiles");
            Warte("LBL_ScanHerstellerStatus", "Scan abgeschlossen.");

            // With the flag set, AW 8 still holds "alt", while BK 5, which did not exist before,
            // is written normally.
            Assert.Equal(new[] { "alt" }, File.ReadAllLines(vorhanden));
            Assert.Equal(Csv("BK 5/1", true), File.ReadAllLines(Path.Combine(KeymarkCsvHelper.CsvFolder, "Beta_ Kälte", "BK 5.csv")));
        }

        [Fact]
        public void Archivieren_CopiesTheCsvFolderIntoTodaysArchiveFolder()
        {
            string csv = KeymarkCsvHelper.CsvFolder;
            // A file in the CSV root, a file in a manufacturer folder and one in a nested
            // subfolder check that archiving copies the whole tree.
            Directory.CreateDirectory(Path.Combine(csv, "Alpha Wärme", "Unter"));
            File.WriteAllText(Path.Combine(csv, "scan_logfile.txt"), "log");
            File.WriteAllText(Path.Combine(csv, "Alpha Wärme", "AW 8.csv"), "csv");
            File.WriteAllText(Path.Combine(csv, "Alpha Wärme", "Unter", "x.txt"), "x");

            Klicke("BT_CsvDateienArchivieren");
            Warte("LBL_ArchivierenStatus", "Archivierung abgeschlossen.");

            string archiv = KeymarkCsvHelper.ArchiveTodayFolder;
            Assert.Equal("log", File.ReadAllText(Path.Combine(archiv, "scan_logfile.txt")));
            Assert.Equal("csv", File.ReadAllText(Path.Combine(archiv, "Alpha Wärme", "AW 8.csv")));
            Assert.Equal("x", File.ReadAllText(Path.Combine(archiv, "Alpha Wärme", "Unter", "x.txt")));
        }

        [Fact]
        public void ArchiveAndScan_ShowTheirErrorAndEnableTheButtonsAgain()
        {
            // Before any scan there is no CSV folder to copy.
            Klicke("BT_CsvDateienArchivieren");
            // anfang is true because the label goes on with the error message after this prefix.
            Warte("LBL_ArchivierenStatus", "Fehler aufgetreten: ", true);

            // The site does not answer: the manufacturers page fails to load.
            _server.Stop();
            Directory.CreateDirectory(KeymarkCsvHelper.CsvFolder);
            Klicke("BT_ScanCsvFiles");
            Warte("LBL_ScanHerstellerStatus", "Fehler aufgetreten: ", true);
            // After the failed scan the button must be enabled again; Find searches child controls
            // recursively and Single requires exactly one match.
            Assert.True(_view.Controls.Find("BT_ScanCsvFiles", true).Single().Enabled);
        }

        #region Hilfsmethoden

        /// <summary>
        /// A model CSV as the scan writes it: two data rows, then the four ves_ rows (without the
        /// type when mitTyp is false).
        /// </summary>
        private static string[] Csv(string titel, bool mitTyp)
        {
            // A null value marks a row to leave out: with mitTyp false the ves_type row is
            // filtered out below, giving 5 lines instead of 6.
            var ves = new[] { ("ves_type", mitTyp ? "Brine/Water" : null), ("ves_refrigerant", "R410A"), ("ves_refrigerant_mass", "1.5 kg"), ("ves_subtype_title", titel) };
            return new[] { "\"\",\"EN14511_2_001\",\"8.2\",\"4\",\"0\",\"0\",\"0\",\"0\"", "\"\",\"EN14511_2_002\",\"1.8\",\"4\",\"0\",\"0\",\"0\",\"0\"" }
                .Concat(ves.Where(v => v.Item2 != null).Select(v => $"\"\",\"{v.Item1}\",\"{v.Item2}\",\"0\",\"0\",\"0\",\"0\",\"0\""))
                .ToArray();
        }

        /// <summary>
        /// Writes one manufacturer folder under the site: Hersteller.txt with the display name on
        /// its first line and a timestamp on its second, then one CSV per model, named after the
        /// model.
        /// </summary>
        private void Hersteller(string ordner, string name, params (string Modell, string[] Zeilen)[] modelle)
        {
            string path = Path.Combine(_site, ordner);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "Hersteller.txt"), name + "\n2026-12-01T09:30:00\n");
            foreach (var modell in modelle)
            {
                File.WriteAllLines(Path.Combine(path, modell.Modell + ".csv"), modell.Zeilen);
            }
        }

        /// <summary>
        /// Finds the button by its Name anywhere in the form and raises its Click as a user would.
        /// </summary>
        private void Klicke(string button) => ((Button)_view.Controls.Find(button, true).Single()).PerformClick();

        /// <summary>
        /// Pumps the message loop, which runs the workers' reports, until the label shows the text
        /// (with anfang, a text that starts with it).
        /// </summary>
        private void Warte(string label, string text, bool anfang = false)
        {
            Control control = _view.Controls.Find(label, true).Single();
            // A 30-second deadline keeps a label that never reaches the text from hanging the run;
            // the Assert then reports the label's current text.
            DateTime ende = DateTime.Now.AddSeconds(30);
            while (anfang ? !control.Text.StartsWith(text) : control.Text != text)
            {
                Assert.True(DateTime.Now < ende, $"{label} zeigt \"{control.Text}\" statt \"{text}\"");
                // DoEvents runs the queued reports from the worker, and the short sleep keeps the
                // wait loop from spinning the CPU.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        #endregion
    }
}
