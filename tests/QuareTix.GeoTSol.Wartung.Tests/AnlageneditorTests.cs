/*
 * Drives the plant editor's real form and presenter against a throwaway copy of the plant
 * declarations. The constructor copies the Anlagen folder into a temp tree, moves the working
 * directory there, opens the view and picks one plant; Dispose saves, closes and deletes the copy
 * again. Tests send mouse and key events into the picture box by reflection, and read the
 * presenter's private plant and drawing context the same way. Pixel offsets on screen become paper
 * offsets by dividing by the context's Massstab, which is how the expected positions are derived.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using QuareTix.Drawing;
using QuareTix.Drawing.Anlagenbilder;
using QuareTix.GeoTSol.Wartung.Anlageneditor;
using Xunit;

namespace QuareTix.GeoTSol.Wartung.Tests
{
    /// <summary>
    /// Runs the editor on a copy of the plant folder: the working directory is a temp src folder
    /// beside a copied QuareTix.GeoTSol.Deklarationen, so saving leaves the repository alone.
    /// </summary>
    public class AnlageneditorTests : IDisposable
    {
        /// <summary>
        /// The tests rely on this plant having one Waermepumpe component named WP and a connection
        /// starting at port WP.Vorlauf.
        /// </summary>
        private const string Anlage = "Waermepumpe_Heizung";
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the directory
        /// before it is changed and lets Dispose put it back.
        /// </summary>
        private readonly string _altesVerzeichnis = Directory.GetCurrentDirectory();
        /// <summary>
        /// A fresh GUID gives every test instance its own folder, so one test's saved files never
        /// show up in another.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "Anlageneditor_" + Guid.NewGuid().ToString("N"));
        private readonly AnlagenEditorView _view = new AnlagenEditorView();
        private readonly AnlagenEditorPresenter _presenter;
        private readonly Control _box;

        public AnlageneditorTests()
        {
            // Walks up from the test binaries until a folder holds the solution file; past the
            // drive root GetDirectoryName yields null and Path.Combine throws.
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "Wartung.slnx"))) repo = Path.GetDirectoryName(repo);
            string quelle = Path.Combine(repo, "QuareTix.GeoTSol.Deklarationen", "Resources", "Anlagen");
            foreach (string datei in Directory.GetFiles(quelle, "*", SearchOption.AllDirectories))
            {
                // Cutting the source prefix and its separator keeps each file's relative place,
                // e.g. quelle\Sub\a.xml is copied to the same Sub\a.xml under the temp tree.
                string ziel = Path.Combine(_temp, "QuareTix.GeoTSol.Deklarationen", "Resources", "Anlagen", datei.Substring(quelle.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(ziel));
                File.Copy(datei, ziel);
            }
            Directory.CreateDirectory(Path.Combine(_temp, "src"));
            // The editor is created only after this, so any path it resolves from the working
            // directory points into the temp copy.
            Directory.SetCurrentDirectory(Path.Combine(_temp, "src"));

            // View and presenter refer to each other: the presenter takes the view in its
            // constructor and the view receives the presenter afterwards.
            _presenter = new AnlagenEditorPresenter(_view);
            _view.SetPresenter(_presenter);
            _view.Show();
            _box = Find<Control>("BOX_Anlage");
            // The plant is chosen through the combo box as a user would; the _plant and _dc read
            // later belong to this selection.
            Find<ComboBox>("CMB_Anlagen").SelectedItem = Anlage;
        }

        public void Dispose()
        {
            // Saved first, so closing finds no change and asks nothing.
            _presenter.SaveRequest();
            _view.Close();
            Directory.SetCurrentDirectory(_altesVerzeichnis);
            // The current directory was restored first, because Windows cannot delete a folder
            // that is some process's working directory.
            Directory.Delete(_temp, true);
        }

        #region Hilfen
        /// <summary>
        /// Searches nested controls too; Single throws if the name is missing or appears twice, so
        /// a renamed control fails the test at once.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)_view.Controls.Find(name, true).Single();

        /// <summary>
        /// A renamed or removed field makes GetField return null, and the test then fails with a
        /// NullReferenceException.
        /// </summary>
        private T Feld<T>(string name) => (T)typeof(AnlagenEditorPresenter).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_presenter);

        private DrawingPlant Plant => Feld<DrawingPlant>("_plant");
        private DrawingContext Dc => Feld<DrawingContext>("_dc");
        /// <summary>
        /// Matches the runtime class name only; Single requires exactly one component of that type
        /// in the plant.
        /// </summary>
        private DrawingComponent Komponente(string typ) => Plant.Components.Single(c => c.GetType().Name == typ);

        /// <summary>
        /// Raises a protected On... method of the picture box, so the view's handlers get the event.
        /// </summary>
        private void Raise(string methode, EventArgs e)
            => typeof(Control).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_box, new object[] { e });

        /// <summary>
        /// Rounds the screen position to whole pixels and sends a single left-button click with no
        /// wheel delta.
        /// </summary>
        private void Maus(string methode, Point2D screen)
            => Raise(methode, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(screen.X), (int)Math.Round(screen.Y), 0));

        /// <summary>
        /// Press and release at one spot without a move, which the tests use to select what lies
        /// under that paper point.
        /// </summary>
        private void Klick(Point2D paper)
        {
            Point2D screen = Dc.PaperToScreen(paper);
            Maus("OnMouseDown", screen);
            Maus("OnMouseUp", screen);
        }
        #endregion

        /// <summary>
        /// Dragging 40/20 pixels must move the heat pump by 40/Massstab and 20/Massstab paper
        /// units, e.g. Massstab 2 gives +20/+10, and saving must write that into the temp copy's
        /// XML.
        /// </summary>
        [Fact]
        public void Verschieben_und_Speichern_schreibt_die_neue_Position_in_die_Datei()
        {
            DrawingComponent wp = Komponente("Waermepumpe");
            Point2D vorher = wp.Position;
            // The press lands 20/30 paper units from the component's position, which must hit the
            // component for the drag to move it.
            Point2D start = Dc.PaperToScreen(new Point2D(vorher.X + 20, vorher.Y + 30));
            // Read before the drag; the expected values assume the scale does not change while
            // dragging.
            double massstab = Dc.Massstab;

            Maus("OnMouseDown", start);
            Maus("OnMouseMove", new Point2D(start.X + 40, start.Y + 20));
            Maus("OnMouseUp", new Point2D(start.X + 40, start.Y + 20));
            Find<Button>("BT_Save").PerformClick();

            var doc = new XmlDocument();
            doc.Load(Path.Combine(_temp, "QuareTix.GeoTSol.Deklarationen", "Resources", "Anlagen", Anlage + ".xml"));
            var e = (XmlElement)doc.SelectSingleNode("/Anlage/Komponente[@name='WP']");
            Assert.Equal(vorher.X + 40 / massstab, XmlConvert.ToDouble(e.GetAttribute("x")), 0.001);
            Assert.Equal(vorher.Y + 20 / massstab, XmlConvert.ToDouble(e.GetAttribute("y")), 0.001);
            Assert.StartsWith("X/Y = ", Find<Label>("LBL_Status").Text);
        }

        /// <summary>
        /// A press exactly on the port's position picks the port, and a 30-pixel drag moves it by
        /// 30/Massstab; only X is checked.
        /// </summary>
        [Fact]
        public void Ziehen_verschiebt_einen_Port()
        {
            DrawingPort port = Plant.Connections.Single(v => v.Von.FullName == "WP.Vorlauf").Von;
            Point2D vorher = port.Position;
            Point2D start = Dc.PaperToScreen(vorher);

            Maus("OnMouseDown", start);
            Maus("OnMouseMove", new Point2D(start.X + 30, start.Y));
            Maus("OnMouseUp", new Point2D(start.X + 30, start.Y));

            Assert.Equal(vorher.X + 30 / Dc.Massstab, port.Position.X, 3);
        }

        /// <summary>
        /// Rows cover a plain arrow (1 unit), Shift (10), Alt (0.1), Shift with Alt (10, so Shift
        /// wins) and an intermediate point instead of the component.
        /// </summary>
        [Theory]
        [InlineData(false, Keys.Up, 0, -1)]
        [InlineData(false, Keys.Right | Keys.Shift, 10, 0)]
        [InlineData(false, Keys.Down | Keys.Alt, 0, 0.1)]
        [InlineData(false, Keys.Left | Keys.Shift | Keys.Alt, -10, 0)]
        [InlineData(true, Keys.Down, 0, 1)]
        public void Pfeiltasten_verschieben_die_Auswahl(bool zwischenpunkt, Keys taste, double dx, double dy)
        {
            // The WP's heating flow goes through one intermediate point at 150/50.
            DrawingConnection verbindung = Plant.Connections.Single(v => v.Von.FullName == "WP.Vorlauf");
            DrawingComponent wp = Komponente("Waermepumpe");
            // A delegate so the position is read again after the key press; the cast gives both
            // branches of the conditional one type.
            Func<Point2D> position = zwischenpunkt ? () => verbindung.IntermediatePoints[0] : (Func<Point2D>)(() => wp.Position);
            Point2D vorher = position();
            Klick(zwischenpunkt ? vorher : new Point2D(vorher.X + 20, vorher.Y + 30));

            Raise("OnKeyDown", new KeyEventArgs(taste));

            // Six decimals absorb rounding from steps such as 0.1, which is not exact in binary.
            Assert.Equal(vorher.X + dx, position().X, 6);
            Assert.Equal(vorher.Y + dy, position().Y, 6);
        }

        /// <summary>
        /// Each row names the switch to turn on, the type hidden afterwards (or none) and the
        /// space-separated types shown afterwards.
        /// </summary>
        [Theory]
        [InlineData("RB_QuelleLuft", "Erdsonde", "Luftwaermetauscher")]
        [InlineData("RB_HeizungHT", "Fussbodenheizung", "Heizkoerper")]
        [InlineData("RB_HeizungHTundNT", null, "Heizkoerper Fussbodenheizung")]
        [InlineData("CHK_MitPhotovoltaik", null, "Photovoltaik")]
        public void Optionen_zeigen_und_verbergen_Komponenten(string schalter, string verborgen, string gezeigt)
        {
            // Opened with Erdsonden, NT only and no PV.
            string[] typen = gezeigt.Split(' ');
            // The first shown type starts hidden, so the assertions below prove the switch changed
            // it.
            Assert.False(Komponente(typen[0]).Sichtbar);

            if (Find<Control>(schalter) is RadioButton knopf) knopf.Checked = true;
            else Find<CheckBox>(schalter).Checked = true;

            Assert.All(typen, typ => Assert.True(Komponente(typ).Sichtbar));
            if (verborgen != null) Assert.False(Komponente(verborgen).Sichtbar);
        }

        /// <summary>
        /// One click adds 10 paper units on one side: top and left move the origin by -10 and grow
        /// the size by 10, right and bottom only grow; two clicks double it, e.g. BT_ExpandLeft
        /// gives Left -20, Width +20.
        /// </summary>
        [Theory]
        [InlineData("BT_ExpandTop", 0, -10, 0, 10)]
        [InlineData("BT_ExpandRight", 0, 0, 10, 0)]
        [InlineData("BT_ExpandBottom", 0, 0, 0, 10)]
        [InlineData("BT_ExpandLeft", -10, 0, 10, 0)]
        public void Erweitern_vergroessert_das_Papier_und_Einpassen_nimmt_es_zurueck(string knopf, double dLinks, double dOben, double dBreite, double dHoehe)
        {
            Rect2D vorher = Dc.Paper;
            // At the start the paper equals the plant's bounds, which is what fitting is expected
            // to restore.
            Assert.Equal(Plant.GetBounds(), vorher);

            Find<Button>(knopf).PerformClick();
            Find<Button>(knopf).PerformClick();

            Rect2D paper = Dc.Paper;
            // Compared as four numbers so a failure shows which edge or size differs.
            Assert.Equal(new[] { vorher.Left + 2 * dLinks, vorher.Top + 2 * dOben, vorher.Size.Width + 2 * dBreite, vorher.Size.Height + 2 * dHoehe },
                new[] { paper.Left, paper.Top, paper.Size.Width, paper.Size.Height });
            Assert.Equal(paper, Dc.View);

            Find<Button>("BT_AdjustPaperSpace").PerformClick();
            Assert.Equal(vorher, Dc.Paper);
        }
    }
}
