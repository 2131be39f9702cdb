/*
 * Tests the heat-pump operating-point form on the test database: each test empties it, stores
 * companies with synthetic heat pumps, opens the form and inspects list rows, the drawn bitmap or
 * check results. Rows are flattened to text joined by "|", whose last two columns count errors and
 * warnings as the COP tests show. Mouse events reach the picture box through reflection, and hover
 * is detected as OrangeRed pixels in the rendered image.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Wartung.Waermepumpen;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    public class BetriebspunkteTests
    {
        /// <summary>
        /// A company with one heat pump per COP rise: the test points at 35 and 55 degC sink give a
        /// plane whose COP grows by the rise per K of sink temperature.
        /// </summary>
        private static void Hersteller(IDatabase db, string name, params double[] copAnstiege)
        {
            var company = new FbCompany { ID = Guid.NewGuid(), Name = name };
            db.UpdateCompany(company);
            for (int i = 0; i < copAnstiege.Length; i++)
                db.UpdateProduct(new FbWaermepumpe
                {
                    ID = Guid.NewGuid(), CompanyID = company.ID, ProductGroup = FbProductGroup.Waermepumpen_Wärmepumpen,
                    Name = $"{name} WP {i + 1}",
                    Pruefpunkte = { new FbPruefpunkt { T_Quelle = 0, T_Senke = 35, P_Heizen = 5000, P_Antrieb = 1000 },
                                    new FbPruefpunkt { T_Quelle = 0, T_Senke = 55, P_Heizen = 5000 + 20 * 1000 * copAnstiege[i], P_Antrieb = 1000 } },
                }, true);
        }

        /// <summary>
        /// Presenter and view are linked before Show; callers dispose the form through using.
        /// </summary>
        private static BetriebspunkteView Oeffnen()
        {
            var view = new BetriebspunkteView();
            view.SetPresenter(new BetriebspunktePresenter(view));
            view.Show();
            return view;
        }

        private static T Element<T>(Form view, string name) where T : Control
            => (T)view.Controls.Find(name, true).Single();

        /// <summary>
        /// SubItems starts with the item's own text, so each row reads like "Alpha|0|0".
        /// </summary>
        private static string[] Zeilen(Form view, string liste)
            => Element<ListView>(view, liste).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();

        [Fact]
        public void Oeffnen_ListetDieHerstellerUndZeichnetDasErsteProdukt()
        {
            var db = TestDatenbank.Leeren();
            Hersteller(db, "Beta", 0.1);
            Hersteller(db, "Alpha", 0.1, 0.2);
            using (var view = Oeffnen())
            {
                // Alpha comes first although stored after Beta, and only the first company's
                // products are listed; counts are 0 before any check.
                Assert.Equal(new[] { "Alpha|0|0", "Beta|0|0" }, Zeilen(view, "LST_Hersteller"));
                Assert.Equal(new[] { "Alpha WP 1|0|0", "Alpha WP 2|0|0" }, Zeilen(view, "LST_Produkte"));
                Assert.Equal("Alpha WP 1", Element<ListView>(view, "LST_Produkte").SelectedItems.Cast<ListViewItem>().Single().Text);
                var bild = Element<PictureBox>(view, "PIC_Grafik");
                // The image is rendered at exactly the picture box's size.
                Assert.Equal(bild.Size, bild.Image.Size);
            }
        }

        /// <summary>
        /// A rise above 1 counts as error, above 0.5 as warning, and -0.1 as neither; every point
        /// pair of the one product shares the same rise.
        /// </summary>
        [Theory]
        [InlineData(1.2, "1040|0")]     // 26 source temperatures x 40 neighbouring sink pairs
        [InlineData(0.6, "0|1040")]
        [InlineData(-0.1, "0|0")]
        public void COP_Pruefen_MeldetAnstiegUeber1AlsFehlerUeber05AlsWarnung(double anstieg, string fehlerUndWarnungen)
        {
            Hersteller(TestDatenbank.Leeren(), "Alpha", anstieg);
            using (var view = Oeffnen())
            {
                Element<Button>(view, "BT_TestCOP").PerformClick();

                Assert.Equal("Alpha WP 1|" + fehlerUndWarnungen, Zeilen(view, "LST_Produkte").Single());
                // The company row counts products, not point pairs: one failing product gives 1,
                // not 1040.
                Assert.Equal("Alpha|" + (anstieg > 1 ? "1|0" : anstieg > 0.5 ? "0|1" : "0|0"), Zeilen(view, "LST_Hersteller").Single());
            }
        }

        /// <summary>
        /// Alpha has one product above 1 and one between 0.5 and 1, hence 1|1; Beta and Gamma each
        /// get one warning or one error.
        /// </summary>
        [Fact]
        public void AllePruefen_AktualisiertJedenHersteller()
        {
            var db = TestDatenbank.Leeren();
            Hersteller(db, "Alpha", 1.5, 0.7);
            Hersteller(db, "Beta", 0.7);
            Hersteller(db, "Gamma", 1.5);
            using (var view = Oeffnen())
            {
                Element<Button>(view, "BT_TestAlleCOP").PerformClick();

                // The workers post their results back to the UI thread.
                var erwartet = new[] { "Alpha|1|1", "Beta|0|1", "Gamma|1|0" };
                var uhr = Stopwatch.StartNew();
                // Polls for up to 10 seconds, pumping messages so posted results are applied; the
                // final Assert then reports the actual rows on timeout.
                while (!Zeilen(view, "LST_Hersteller").SequenceEqual(erwartet) && uhr.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Assert.Equal(erwartet, Zeilen(view, "LST_Hersteller"));
            }
        }

        [Fact]
        public void Hover_HebtDieZelleUnterDerMausHervor()
        {
            Hersteller(TestDatenbank.Leeren(), "Alpha", 0.1);
            using (var view = Oeffnen())
            {
                var bild = Element<PictureBox>(view, "PIC_Grafik");
                // Scans the whole image: before any mouse move no cell is highlighted.
                Assert.False(HatHover(bild, new Rectangle(Point.Empty, bild.Size)));

                // The default camera's centre ray meets the map: the cell is filled at the mouse.
                var mitte = new Point(bild.Width / 2, bild.Height / 2);
                Maus(bild, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, mitte.X, mitte.Y, 0));
                // A 5x5 window around the centre tolerates the rounding of the cell edge near the
                // mouse.
                Assert.True(HatHover(bild, new Rectangle(mitte.X - 2, mitte.Y - 2, 5, 5)));

                var vorher = bild.Image;
                // One wheel notch (delta 120) must render a new Image object, not redraw the old
                // one.
                Maus(bild, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, mitte.X, mitte.Y, 120));
                Assert.NotSame(vorher, bild.Image);
            }
        }

        private static void Maus(Control control, string ereignis, MouseEventArgs e)
            => typeof(Control).GetMethod(ereignis, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        /// <summary>
        /// Compares exact ARGB values, so blended edge pixels do not count; returns at the first
        /// match found.
        /// </summary>
        private static bool HatHover(PictureBox bild, Rectangle bereich)
        {
            var bitmap = (Bitmap)bild.Image;
            var orangeRed = Color.OrangeRed.ToArgb();
            for (int x = bereich.Left; x < bereich.Right; x++)
                for (int y = bereich.Top; y < bereich.Bottom; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == orangeRed)
                        return true;
            return false;
        }
    }
}
