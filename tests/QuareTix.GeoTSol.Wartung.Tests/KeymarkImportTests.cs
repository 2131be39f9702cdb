/*
 * Tests the Keymark import view and presenter against the emptied test database and CSV folders
 * written under a fresh temporary base folder. The Csv helper writes model files in the scan's row
 * layout, Firma and Produkt insert companies and heat pumps whose values match the Csv defaults,
 * and Oeffnen opens the real view. The tests call the presenter's request methods directly and
 * read the outcome from the view's list controls and from the KeymarkHeatpumpList objects kept in
 * the list items' Tag. The base folder setting is set in the constructor, before any view is
 * opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Wartung;
using QuareTix.GeoTSol.Wartung.Properties;
using QuareTix.GeoTSol.Wartung.WaermepumpenKeymark;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    /// <summary>
    /// The Keymark import as the main window opens it: real view and presenter, a CSV folder
    /// written here and the emptied test database.
    /// </summary>
    public class KeymarkImportTests : IDisposable
    {
        private readonly string _base = Path.Combine(Path.GetTempPath(), "keymark_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run when xUnit creates the instance for each test, so every test
        /// starts with all tables truncated.
        /// </summary>
        private readonly IDatabase _db = TestDatenbank.Leeren();
        private KeymarkImportView _view;
        private KeymarkImportPresenter _presenter;

        public KeymarkImportTests()
        {
            Settings.Default["KeymarkBaseFolder"] = _base;
        }

        public void Dispose()
        {
            // Not every test opens the view, so it may still be null here.
            _view?.Dispose();
            Directory.Delete(_base, true);
        }

        #region Hilfen

        /// <summary>A model CSV as the scan writes it; 35 degC values for a point, mass and names optional.</summary>
        private void Csv(string hersteller, string datei, string typ, string heizen = "6.1", string antrieb = "1.4",
            string kaeltemittel = "R410A", string masse = "1.5 kg", string titel = null)
        {
            // Each manufacturer gets its own folder under CSV in the base folder, named after the
            // manufacturer passed in.
            string ordner = Path.Combine(_base, "CSV", hersteller);
            Directory.CreateDirectory(ordner);
            // The second line is a timestamp with a UTC offset; the tests compare the dates read
            // from it in UTC.
            File.WriteAllText(Path.Combine(ordner, "Hersteller.txt"), hersteller + "\n2024-05-01T10:00:00.0000000+02:00\n");
            // Each row has eight quoted cells: an empty one, the key, the value, c3, and four
            // zeros. For example, Zeile("ves_type", "Air/Water") gives "", "ves_type",
            // "Air/Water", "0", then "0" four times.
            string Zeile(string key, string value, string c3 = "0") => $"\"\",\"{key}\",\"{value}\",\"{c3}\",\"0\",\"0\",\"0\",\"0\"\n";
            // Heating and driving rows come in pairs at c3 4 and 5. The lone c3 3 heating row has
            // no driving row and does not appear among the points the first test expects. A null
            // typ leaves out the ves_type row, and titel defaults to the file name.
            string text = Zeile("EN14511_2_001", heizen, "4") + Zeile("EN14511_2_002", antrieb, "4")
                + Zeile("EN14511_2_001", "5.5", "5") + Zeile("EN14511_2_002", "1.9", "5") + Zeile("EN14511_2_001", "9", "3")
                + (typ == null ? "" : Zeile("ves_type", typ)) + Zeile("ves_refrigerant", kaeltemittel)
                + Zeile("ves_refrigerant_mass", masse) + Zeile("ves_subtype_title", titel ?? datei);
            File.WriteAllText(Path.Combine(ordner, datei + ".csv"), text);
        }

        private FbCompany Firma(string name, params string[] andereNamen)
        {
            // Saves a new company with a fresh ID through UpdateCompany, then registers each
            // alternate name under that ID.
            var company = new FbCompany { ID = Guid.NewGuid(), Name = name, CreatedAt = DateTime.Now, UpdatedAt = DateTime.Now };
            _db.UpdateCompany(company);
            foreach (string andererName in andereNamen)
                _db.AddAlternateCompanyName(company.ID, andererName);
            return company;
        }

        /// <summary>A database heat pump with the values Csv writes by default.</summary>
        private void Produkt(FbCompany company, string name, FbDatasource quelle, double heizen = 6100)
        {
            // The defaults mirror Csv's: Brine/Water, R410A and 1.5 kg, with the test points below
            // in W where the CSV has kW. For example, 6.1 kW becomes 6100 W and 1.4 becomes 1400.
            var wp = new FbWaermepumpe
            {
                ID = Guid.NewGuid(), CompanyID = company.ID, ProductGroup = FbProductGroup.Waermepumpen_Wärmepumpen, Name = name,
                Datasource = quelle, Typ = "Brine/Water", Kaeltemittel = "R410A", KaeltemittelMenge = 1.5, CreatedAt = DateTime.Now,
            };
            wp.Pruefpunkte.Add(new FbPruefpunkt { T_Quelle = 0, T_Senke = 35, P_Heizen = heizen, P_Antrieb = 1400 });
            wp.Pruefpunkte.Add(new FbPruefpunkt { T_Quelle = 0, T_Senke = 55, P_Heizen = 5500, P_Antrieb = 1900 });
            // Called before the product is saved.
            wp.SetIdInExtendedProperties();
            _db.UpdateProduct(wp, true);
        }

        private void Oeffnen()
        {
            _view = new KeymarkImportView();
            _presenter = new KeymarkImportPresenter(_view);
            _view.SetPresenter(_presenter);
            _view.Show();
            // Handles the messages queued while the form is shown, before the test reads its
            // lists.
            Application.DoEvents();
        }

        private ObjectListView Liste(string name) => (ObjectListView)_view.Controls.Find(name, true).Single();

        /// <summary>The texts of the row whose first cell is the name.</summary>
        private string[] Zeile(string liste, string name) => Liste(liste).Items.Cast<ListViewItem>()
            .Single(i => i.Text == name).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        /// <summary>
        /// Each manufacturer row keeps its KeymarkHeatpumpList in Tag; the name used is
        /// Herstellername, or the company name when that is null.
        /// </summary>
        private KeymarkHeatpumpList Hersteller(string name) => Liste("LST_Hersteller").Items.Cast<ListViewItem>()
            .Select(i => (KeymarkHeatpumpList)i.Tag).Single(h => (h.Herstellername ?? h.Company.Name) == name);

        private void Auswaehlen(string name) => _view.SelectManufacturer(Hersteller(name));

        /// <summary>Runs a request that pumps the message loop itself; one that has not ended after 30 s fails.</summary>
        private void OhneHaenger(Action request)
        {
            // A Windows Forms timer raises Tick only while the message loop runs, which the
            // request does itself. After 30000 ms the handler throws a TimeoutException, and
            // disposing the timer at the end of the using block stops it.
            using (var uhr = new Timer { Interval = 30000 })
            {
                uhr.Tick += (sender, e) => throw new TimeoutException("Die Anfrage endet nicht.");
                uhr.Start();
                request();
            }
        }

        #endregion

        [Fact]
        public void AlleCsvDateienEinlesen_GibtImportstatusUndHerstellerstatus()
        {
            // Alpha's seven files each trigger one outcome: Sole is complete, an empty refrigerant
            // or mass gives a warning, and a missing type, a value such as "6,1 kW" or a mass
            // without a leading number give an error. Air/Air is ignored.
            Csv("Alpha", "Sole", "Brine/Water");
            Csv("Alpha", "Wasser", "Water/Water", kaeltemittel: "");
            Csv("Alpha", "Luft", "Air/Water", masse: "");
            Csv("Alpha", "OhneTyp", null);
            Csv("Alpha", "KeineZahl", "Brine/Water", heizen: "6,1 kW");
            Csv("Alpha", "KeineMenge", "Brine/Water", masse: "unbekannt");
            Csv("Alpha", "LuftLuft", "Air/Air");
            // Gamma's CSV folder matches the company "Gamma GmbH" only through its alternate name;
            // Omega's type is ignored, and Delta exists only in the database.
            Csv("Gamma", "G1", "Brine/Water");
            Csv("Omega", "O1", "Exhaust air/Water");
            Firma("Gamma GmbH", "Gamma");
            Produkt(Firma("Delta"), "D1", FbDatasource.Datenblatt);
            Oeffnen();

            _presenter.ReadAllCsvFilesRequest();

            var alpha = Hersteller("Alpha");
            // Both sides are sorted, so only the set of name and status pairs counts, not the
            // order the presenter reads the files in.
            Assert.Equal(new[] { "Sole:Ok", "Wasser:Warnung", "Luft:Warnung", "OhneTyp:Fehler", "KeineZahl:Fehler", "KeineMenge:Fehler", "LuftLuft:Ignoriert" }
                .OrderBy(s => s), alpha.Select(wp => wp.Name + ":" + wp.ImportStatus).OrderBy(s => s));
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), alpha.KeymarkDate.ToUniversalTime());

            // Quelle nach Typ, Senke 35/55 aus c3 4/5, Leistungen in W, die Menge aus der führenden Zahl
            string Punkte(string name) => string.Join(" ", alpha.Single(wp => wp.Name == name).Pruefpunkte
                .Select(p => $"{p.T_Quelle}/{p.T_Senke}:{p.P_Heizen:0}/{p.P_Antrieb:0}/{p.Leistungsstufe}"));
            // The source temperature follows the type: 0 for brine, 10 for water and 7 for air. c3
            // 4 and 5 give sinks of 35 and 55, and kW values become W, so 6.1 gives 6100.
            Assert.Equal("0/35:6100/1400/Nenn 0/55:5500/1900/Nenn", Punkte("Sole"));
            Assert.Equal("10/35:6100/1400/Nenn 10/55:5500/1900/Nenn", Punkte("Wasser"));
            Assert.Equal("7/35:6100/1400/Nenn 7/55:5500/1900/Nenn", Punkte("Luft"));
            // "1.5 kg" yields 1.5 from its leading number.
            Assert.Equal(1.5, alpha.Single(wp => wp.Name == "Sole").KaeltemittelMenge);

            // Name, Status, ignoriert, Fehler, Warnungen
            string[] HerstellerZeile(string name) => Zeile("LST_Hersteller", name).Take(5).ToArray();
            // The counts match the statuses above: one ignored (LuftLuft), three errors and two
            // warnings.
            Assert.Equal(new[] { "Alpha", "neu", "1", "3", "2" }, HerstellerZeile("Alpha"));
            // Gamma's row shows "!=" with dashes for its counts.
            Assert.Equal(new[] { "Gamma", "!=", "-", "-", "-" }, HerstellerZeile("Gamma"));
            Assert.Equal("ignoriert", HerstellerZeile("Omega")[1]);
            Assert.Equal("---", HerstellerZeile("Delta")[1]);
            // The row is found by Herstellername "Gamma", while its Company is the one saved as
            // "Gamma GmbH".
            Assert.Equal("Gamma GmbH", Hersteller("Gamma").Company.Name);
        }

        [Fact]
        public void ProdukteVergleichen_GibtJedemProduktSeinenStatus_NeueUndGeaenderteWerdenUebernommen()
        {
            FbCompany beta = Firma("Beta");
            Csv("Beta", "Gleich", "Brine/Water");
            // The title "Name WP" should match the database name "name  wp", which differs in case
            // and spacing; that pair is expected as "!=" with a name difference.
            Csv("Beta", "Umbenannt", "Brine/Water", titel: "Name WP");
            // Heating 7 kW differs from the database's 6100 W, and that product's source is
            // Datenblatt; the expected status is "K&D" with Pruefpunkte as the only difference.
            Csv("Beta", "Anders", "Brine/Water", heizen: "7");
            Csv("Beta", "Neu", "Brine/Water");
            Csv("Beta", "LuftLuft", "Air/Air");
            Csv("Beta", "Kaputt", null);
            Produkt(beta, "Gleich", FbDatasource.Keymark);
            Produkt(beta, "name  wp", FbDatasource.Keymark);
            Produkt(beta, "Anders", FbDatasource.Datenblatt);
            // "Alt" exists only in the database and is expected as a row whose first cell is
            // "---".
            Produkt(beta, "Alt", FbDatasource.Datenblatt);
            Oeffnen();
            Auswaehlen("Beta");

            // Reading the manufacturer's CSVs comes before comparing, which works on the models
            // just read.
            _presenter.ReadCsvFilesForManufacturerRequest();
            _presenter.CompareProductsRequest();

            // Skip(3) keeps the cells from the fourth on: the status and the difference text.
            string Status(string keymark) => string.Join("|", Zeile("LST_Products", keymark).Skip(3));
            Assert.Equal("==|", Status("Gleich"));
            Assert.Equal("!=|Name unterschiedlich", Status("Name WP"));
            Assert.Equal("K&D|", Status("Anders"));
            Assert.Equal("neu|", Status("Neu"));
            Assert.Equal("-|", Status("LuftLuft"));
            Assert.Equal("-|", Status("Kaputt"));
            Assert.Equal(new[] { "---", "Alt", "", "alt", "---" }, Zeile("LST_Products", "---"));
            var produkte = Hersteller("Beta").Produkte;
            Assert.Equal(ProduktvergleichStatus.Ignoriert, produkte.Single(p => p.KeymarkWp?.Name == "LuftLuft").Status);
            Assert.Equal(ProduktvergleichStatus.CsvFehler, produkte.Single(p => p.KeymarkWp?.Name == "Kaputt").Status);
            Assert.Equal("Pruefpunkte", produkte.Single(p => p.KeymarkWp?.Name == "Anders").Differences.Single().PropertyName);

            // Adding the new products and updating the changed ones, then comparing again, should
            // turn both "Neu" and "Name WP" to "==".
            _presenter.AddNewProductsRequest();
            _presenter.UpdateProductsRequest();
            _presenter.CompareProductsRequest();

            Assert.Equal("==|", Status("Neu"));
            Assert.Equal("==|", Status("Name WP"));
            // The new product is loaded back from the database through the ID of the DatenbankWp
            // the comparison attached to it.
            var neu = _db.GetProduct<FbWaermepumpe>(produkte.Single(p => p.KeymarkWp?.Name == "Neu").DatenbankWp.ID);
            // Comparing as object arrays checks company, source Keymark, not visible and two test
            // points in one assertion.
            Assert.Equal(new object[] { beta.ID, FbDatasource.Keymark, false, 2 }, new object[] { neu.CompanyID, neu.Datasource, neu.Visible, neu.Pruefpunkte.Count });
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), neu.DateOfDatasource.ToUniversalTime());
        }

        [Fact]
        public void AlleEinlesenUndAlleVergleichen_MeldenDenFehlerEinesHerstellersUndEnden()
        {
            Csv("Alpha", "A1", "Brine/Water");
            Csv("Beta", "B1", "Brine/Water");
            Produkt(Firma("Beta"), "B1", FbDatasource.Keymark);
            Oeffnen();
            string Status() => _view.Controls.Find("LBL_Status", true).Single().Text;

            // The folder of a manufacturer is gone since the window opened, e.g. by a new scan.
            Directory.Delete(Path.Combine(_base, "CSV", "Alpha"), true);
            // Either the request ends and the label shows the error, or the timer throws after 30
            // s.
            OhneHaenger(_presenter.ReadAllCsvFilesRequest);
            Assert.StartsWith("Fehler aufgetreten: ", Status());

            // A database product whose extended properties were cut off.
            using (var connection = new Npgsql.NpgsqlConnection(TestDatenbank.ConnectionString))
            {
                connection.Open();
                // Every product's extended properties become an unclosed XML fragment, so
                // comparing all manufacturers hits a product it cannot load.
                new Npgsql.NpgsqlCommand("UPDATE products SET extended_properties = '<ExtendedProperties>'", connection).ExecuteNonQuery();
            }
            OhneHaenger(_presenter.CompareAllProductsRequest);
            Assert.StartsWith("Fehler aufgetreten: ", Status());
        }
    }
}
