/*
 * Tests the database access layer against an emptied test database and the operating-point map a
 * heat pump derives from its test points. The first test takes a company and a heat pump through
 * storing, reading, a partial and a full update, and deletion. The second builds a pump in memory
 * only and checks the fitted planes per power stage with worked numbers.
 */
using System;
using System.Linq;
using QuareTix.GeoTSol.Database;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    public class DatabaseTests
    {
        private const FbProductGroup WP = FbProductGroup.Waermepumpen_Wärmepumpen;

        private static FbCompany Hersteller(IDatabase db, string name)
        {
            var company = new FbCompany { ID = Guid.NewGuid(), Name = name, CreatedBy = "test", CreatedAt = DateTime.Now };
            db.UpdateCompany(company);
            return company;
        }

        /// <summary>
        /// Only builds the pump; the first test point has no stage set, and the round trip reads it
        /// back as Nenn.
        /// </summary>
        private static FbWaermepumpe Waermepumpe(FbCompany company, string name) => new FbWaermepumpe
        {
            ID = Guid.NewGuid(), CompanyID = company.ID, ProductGroup = WP, Name = name,
            Datasource = FbDatasource.Keymark, DateOfDatasource = new DateTime(2024, 5, 1),
            Typ = "Brine/Water", Kaeltemittel = "R410A", KaeltemittelMenge = 1.5,
            Pruefpunkte = { new FbPruefpunkt { T_Quelle = 0, T_Senke = 35, P_Heizen = 8000, P_Antrieb = 1800 },
                            new FbPruefpunkt { T_Quelle = 0, T_Senke = 55, P_Heizen = 7200, P_Antrieb = 2600, Leistungsstufe = Leistungsstufe.Max } },
        };

        [Fact]
        public void Rundreise_HerstellerUndWaermepumpe()
        {
            var db = TestDatenbank.Leeren();
            var company = Hersteller(db, "Alpha");
            // The alternate name is added before the rename and must survive it.
            db.AddAlternateCompanyName(company.ID, "Alpha GmbH");
            company.Name = "Alpha Wärme";
            db.UpdateCompany(company);
            var gelesen = db.GetCompanies().Single();
            Assert.Equal(("Alpha Wärme", "Alpha GmbH"), (gelesen.Name, gelesen.AlternateNames.Single()));

            var wp = Waermepumpe(company, "WP 8");
            // Puts the ID into the extended properties, which the read-back below checks.
            wp.SetIdInExtendedProperties();
            db.UpdateProduct(wp, true);
            var ganz = db.GetProduct<FbWaermepumpe>(wp.ID);
            Assert.Equal(("WP 8", FbDatasource.Keymark, new DateTime(2024, 5, 1), "Brine/Water", "R410A", 1.5),
                (ganz.Name, ganz.Datasource, ganz.DateOfDatasource, ganz.Typ, ganz.Kaeltemittel, ganz.KaeltemittelMenge));
            Assert.Equal(wp.ID.ToString(), (string)ganz.ExtendedProperties.Attribute("ID"));
            Assert.Equal(new[] { (0.0, 35.0, 8000.0, 1800.0, Leistungsstufe.Nenn), (0.0, 55.0, 7200.0, 2600.0, Leistungsstufe.Max) },
                ganz.Pruefpunkte.Select(p => (p.T_Quelle, p.T_Senke, p.P_Heizen, p.P_Antrieb, p.Leistungsstufe)));
            Assert.Equal(wp.ID, db.GetProductsHeadPropertiesOnly(WP, company.ID).Single().ID);

            // Without the flag an update keeps the stored extended properties, with it writes them.
            wp.Name = "WP 8 neu";
            wp.Kaeltemittel = "R290";
            db.UpdateProduct(wp, false);
            ganz = db.GetProduct<FbWaermepumpe>(wp.ID);
            // The name is a head property and changes; Kaeltemittel lives in the extended
            // properties, which this update keeps.
            Assert.Equal(("WP 8 neu", "R410A"), (ganz.Name, ganz.Kaeltemittel));
            // The update stamps UpdatedAt with the current time.
            Assert.True(ganz.UpdatedAt > DateTime.Now.AddMinutes(-1));
            db.UpdateProduct(wp, true);
            Assert.Equal("R290", db.GetProduct<FbWaermepumpe>(wp.ID).Kaeltemittel);

            db.DeleteProduct(wp.ID);
            Assert.Null(db.GetProduct<FbWaermepumpe>(wp.ID));
            Assert.Empty(db.GetProductsHeadPropertiesOnly(WP, Guid.Empty));
        }

        /// <summary>
        /// Worked at source 5, sink 45: Nenn heats 8000 + 1000 - 1800 = 7200 and draws 1000 + 1350
        /// = 2350; Max falls from 12000 at 35 to 10000 at 55, so 11000 at 45 for any source
        /// temperature.
        /// </summary>
        [Fact]
        public void Betriebspunkte_AusgleichsebenenJeLeistungsstufe()
        {
            // Nenn: P_Heizen = 8000 + 200 T_Quelle - 40 T_Senke, P_Antrieb = 1000 + 30 T_Senke (exact
            // plane through 4 points); Max: two points at one T_Quelle (no T_Quelle slope); Min: none.
            Func<double, double, FbPruefpunkt> nenn = (q, s) => new FbPruefpunkt { T_Quelle = q, T_Senke = s, P_Heizen = 8000 + 200 * q - 40 * s, P_Antrieb = 1000 + 30 * s };
            var wp = new FbWaermepumpe { Pruefpunkte = { nenn(0, 35), nenn(10, 35), nenn(0, 55), nenn(7, 45),
                new FbPruefpunkt { T_Quelle = 0, T_Senke = 35, P_Heizen = 12000, P_Antrieb = 2000, Leistungsstufe = Leistungsstufe.Max },
                new FbPruefpunkt { T_Quelle = 0, T_Senke = 55, P_Heizen = 10000, P_Antrieb = 3000, Leistungsstufe = Leistungsstufe.Max } } };
            var karte = wp.Betriebspunkte;

            var punkt = karte.Get(5, 45);
            Assert.Equal(7200, punkt.Nenn.P_Heizen, 6);
            Assert.Equal(2350, punkt.Nenn.P_Antrieb, 6);
            Assert.Equal(7200 / 2350.0, punkt.Nenn.COP, 9);
            // With no Min points the Min stage equals Nenn.
            Assert.Equal((punkt.Nenn.P_Heizen, punkt.Nenn.P_Antrieb), (punkt.Min.P_Heizen, punkt.Min.P_Antrieb));
            Assert.Equal(11000, punkt.Max.P_Heizen, 6);
            Assert.Equal(karte.Get(-5, 45).Max.P_Heizen, karte.Get(20, 45).Max.P_Heizen, 6);
            // Auslastung is heating power over the Max stage's, 7200/11000; the Max stage is
            // therefore always 1.
            Assert.Equal(7200 / 11000.0, punkt.Nenn.Auslastung, 9);
            Assert.Equal(1, punkt.Max.Auslastung, 9);
            // The plane grows with the source and falls with the sink, so the expected maximum
            // lies where the map's source is highest and its sink lowest: 8000 + 4000 - 1000 =
            // 11000.
            Assert.Equal(8000 + 200 * 20 - 40 * 25, karte.GetMax(b => b.Nenn.P_Heizen), 6);

            // A single point gives a constant.
            var einzeln = new FbWaermepumpe { Pruefpunkte = { nenn(0, 35) } }.Betriebspunkte;
            // 8000 - 1400 = 6600, the value of the one point, repeated everywhere.
            Assert.Equal(6600, einzeln.Get(20, 65).Nenn.P_Heizen, 6);
        }
    }
}
