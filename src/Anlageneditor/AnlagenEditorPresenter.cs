/*
 * Connects the plant editor view to a DrawingPlant that is loaded from and saved to XML files in a
 * resource folder. View events arrive as the *Request methods, which change the plant's
 * properties, selection or positions and then redraw through UpdateView, which renders into a
 * bitmap via the DrawingContext and hands it to the view. ViewOpenRequest has to run first,
 * because it creates _dc and the first plant that almost every other method uses. Mouse dragging
 * is a three-step sequence: MouseLeftDownRequest chooses the target and grab offset,
 * MouseMovedRequest moves it, and MouseUpRequest ends the drag.
 */
using QuareTix.Drawing;
using QuareTix.Drawing.Anlagenbilder;
using QuareTix.GeoTSol.Models;
using QuareTix.GeoTSol.Themes;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace QuareTix.GeoTSol.Wartung.Anlageneditor
{
    class AnlagenEditorPresenter
    {
        IAnlagenEditorView _view;
        DrawingPlant _plant;
        /// <summary>
        /// XML snapshot of the plant as last loaded or saved; AskAndSave compares it with the
        /// current serialization to detect unsaved changes.
        /// </summary>
        XmlDocument _savedPlant;
        /// <summary>
        /// Distance from the item's position to the grab point, so a dragged item keeps its place
        /// relative to the cursor: a component at 10/5 grabbed at 12/6 gives 2/1, and moving the
        /// cursor to 20/20 puts the component at 18/19.
        /// </summary>
        private Vector2D _draggingOffset;
        private DrawingComponent _draggedComponent;
        private DrawingPort _draggedPort;
        /// <summary>
        /// Connection plus point index; (null, -1) means no intermediate point is being dragged.
        /// </summary>
        private (DrawingConnection connection, int pos) _draggedIntermediatePoint;
        DrawingContext _dc;
        /// <summary>
        /// Evaluated on every access relative to the process's current directory, so it changes if
        /// the working directory changes.
        /// </summary>
        string _resourceFolder => Path.Combine(Directory.GetCurrentDirectory(), @"..\QuareTix.GeoTSol.Deklarationen\Resources\Anlagen");

        int _expand = 10; // Abstand zum Auf- und Zuziehen des paper-Bereiches

        public AnlagenEditorPresenter(IAnlagenEditorView view)
        {
            _view = view;
            _savedPlant = null;
        }

        #region Ereignisse vom Anlageneditor

        internal void ViewOpenRequest()
        {
            _draggedComponent = null;
            _draggedPort = null;
            _draggedIntermediatePoint = (null, -1);
            // A new context on each open, so a new view starts with fresh paper, view and screen
            // areas.
            _dc = new DrawingContext(YRichtung.Oben);

            // Plant names are the XML file names without extension.
            var plants = from p in Directory.GetFiles(_resourceFolder, "*.xml") select Path.GetFileNameWithoutExtension(p);
            _view.SetAnlagen(plants.ToList());
            // The view options are set before CreatePlant because CreatePlant builds the plant's
            // properties from exactly these view values.
            _view.DesignModus = true;
            _view.ClassicMode = false;
            _view.Waermequelle = WaermequellenTyp.Erdsonden;
            _view.AnteilNT = 100;
            _view.MitPhotovoltaik = false;
            CreatePlant();
            UpdateView();
        }

        internal void SaveRequest() => SavePlant();

        internal void ReloadRequest()
        {
            DialogResult result = MessageBox.Show("Anlage neu laden?", "Anlage neu laden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) return;

            // Reloads from file without AskAndSave, so confirming the dialog discards unsaved
            // edits.
            CreatePlant();
            UpdateView();
        }

        internal void AnlageChangedRequest()
        {
            // Must run before CreatePlant: it compares and saves the previous plant, and SavePlant
            // names the file after that plant's AnlageID.
            AskAndSave();
            CreatePlant();
            UpdateView();
        }

        // Ausgelöst nach Ändern der Optionen für Wärmequelle,
        // Anteil NT und Photovoltaik
        internal void KomponentenChangedRequest()
        {
            _plant.Properties.MitPhotovoltaik = _view.MitPhotovoltaik;
            _plant.Properties.WaermequellenTyp = _view.Waermequelle.ToString();
            _plant.Properties.AnteilNT = _view.AnteilNT;
            // Clears the selection so arrow keys no longer move a component chosen before the
            // options changed.
            _plant.SelectedComponent = null;
            _plant.PrepareDraw();
            AdjustPaperSpace();
            UpdateView();
        }

        // Ausgelöst nach Ändern der Größe des Zeichenbereiches
        internal void PictureSizeChangedRequest()
        {
            AdjustPaperSpace();
            UpdateView();
        }

        // Ausgelöst nach Ändern des Kontrollkästchens Designmodus
        internal void DesignModeChangedRequest()
        {
            _plant.Properties.DesignMode = _view.DesignModus;
            _plant.SelectedComponent = null;
            _plant.SelectedIntermediatePoint = (null, -1);
            AdjustPaperSpace();
            UpdateView();
        }

        // Ausgelöst nach Ändern des klassischen Modus
        internal void ClassicModeChangedRequest()
        {
            _plant.SelectedComponent = null;
            _plant.SelectedIntermediatePoint = (null, -1);
            // The resource subfolder and theme both follow the classic flag; ReloadResources then
            // makes the plant pick up the new loader and styles before layout.
            _plant.Properties.ResourceLoader = new FileResourceLoader(_resourceFolder, _view.ClassicMode ? "TSOL" : "GeoTSOL");
            _plant.Properties.Styles = ThemeRepository.Themes[_view.ClassicMode ? ThemeType.TSOL : ThemeType.GeoTSOL];
            _plant.ReloadResources();
            _plant.PrepareDraw();
            AdjustPaperSpace();
            UpdateView();
        }

        // Ausgelöst beim Schließen der Form bzw. beim Ändern der Anlage
        private void AskAndSave()
        {
            // Identical XML text means nothing changed, so no prompt appears; this relies on
            // CreatePlant having set _savedPlant.
            if (_savedPlant.OuterXml.Equals(DrawingPlantSerializer.GetXml(_plant).OuterXml)) return;
            if (MessageBox.Show("Änderungen speichern?", "Speichern", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SavePlant();
            }
        }

        private void SavePlant()
        {
            // The snapshot is updated before writing, so a later AskAndSave treats this state as
            // saved.
            _savedPlant = DrawingPlantSerializer.GetXml(_plant);
            XmlWriterSettings settings = new()
            {
                Indent = true
            };
            // XmlWriter.Create creates the file at <resource folder>\<AnlageID>.xml, replacing any
            // existing file.
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(_resourceFolder, _plant.AnlageID + ".xml"), settings))
            {
                _savedPlant.WriteContentTo(writer);
            }
        }

        // Mausbewegung über dem Bild
        internal void MouseMovedRequest(Point2D screenPos)
        {
            Point2D paperPos = _dc.ScreenToPaper(screenPos);

            // The status always shows the paper coordinates; hover details are appended only when
            // nothing is being dragged.
            string s = string.Format("X/Y = {0:f2}/{1:f2}", paperPos.X, paperPos.Y);
            // Only one drag field is set at a time; the order here only decides which one is
            // checked first.
            if (_draggedComponent is not null)
            {
                _draggedComponent.Position = paperPos - _draggingOffset;
                UpdateView();
            }
            else if (_draggedIntermediatePoint.connection is not null)
            {
                _draggedIntermediatePoint.connection.IntermediatePoints[_draggedIntermediatePoint.pos] = paperPos - _draggingOffset;
                UpdateView();
            }
            else if (_draggedPort is not null)
            {
                _draggedPort.Position = paperPos - _draggingOffset;
                UpdateView();
            }
            else if (_draggedPort is null)
            { 
                // The hit test fills the info object with whatever lies under the cursor.
                HitTestInfo info = new(paperPos);
                _plant.HitTest(info);
                if (info.ComponentSelected)
                {
                    DrawingComponent c = info.Component;
                    s += string.Format(" Komponente: {0} Pos = {1:f2}/{2:f2}", c.GetType().Name, c.Position.X, c.Position.Y);
                }
                else if (info.PortSelected)
                {
                    DrawingPort p = info.Port;
                    // Port positions are shown with three decimals, components with two.
                    s += string.Format(" Port: {0} Pos = {1:f3}/{2:f3}", p.FullName, p.Position.X, p.Position.Y);
                }
            }
            _view.ShowStatus(s, _dc.Paper);
        }

        // Maus-Taste über dem Bild neu gedrückt
        internal void MouseDownRequest(Point2D pos, MouseButtons button)
        {
            if (button == MouseButtons.Left)
                MouseLeftDownRequest(pos);
            else if (button == MouseButtons.Right)
                MouseRightDownRequest(pos);
        }

        private void MouseLeftDownRequest(Point2D screenPos)
        {
            // Selecting and dragging only work in design mode.
            if (!_plant.Properties.DesignMode)
                return;

            Point2D paperPos = _dc.ScreenToPaper(screenPos);
            HitTestInfo info = new(paperPos);
            _plant.HitTest(info);

            // The drag state and selection are cleared on every press, so clicking empty space
            // deselects everything.
            _draggedComponent = null;
            _draggedPort = null;
            _draggedIntermediatePoint = (null, -1);
            _plant.DeselectAll();

            if (info.ComponentSelected)
            {
                _draggedComponent = info.Component;
                _plant.SelectedComponent = _draggedComponent;
                _draggingOffset = paperPos - _draggedComponent.Position;
            }
            else if (info.PortSelected)
            {
                _draggedPort = info.Port;
                _plant.SelectedPort = _draggedPort;
                _draggingOffset = paperPos - _draggedPort.Position;
            }
            else if (info.IntermediatePointSelected)
            {
                _draggedIntermediatePoint = info.IntermediatePoint;
                _plant.SelectedIntermediatePoint = _draggedIntermediatePoint;
                // The offset for an intermediate point is taken from the point stored in the
                // connection's list, which MouseMovedRequest later overwrites at the same index.
                _draggingOffset = paperPos - _draggedIntermediatePoint.connection.IntermediatePoints[_draggedIntermediatePoint.pos];
            }
        }

        private void MouseRightDownRequest(Point2D screenPos)
        {
            if (!_plant.Properties.DesignMode)
                return;
        }

        // Maus-Taste über dem Bild losgelassen
        internal void MouseUpRequest(Point2D screenPos)
        {
            // Ends the drag but keeps the plant's selection, so the arrow keys can then nudge the
            // item that was just dragged.
            _draggedComponent = null;
            _draggedIntermediatePoint = (null, -1);
            _draggedPort = null;
            UpdateView();
        }

        internal void KeyMoveRequest(Direction direction, bool shiftPressed, bool altPressed)
        {
            // Shift moves in steps of 10, Alt in steps of 0.1, otherwise in steps of 1, all in
            // paper units. Shift wins when both keys are held. North is a negative Y step.
            double d = shiftPressed ? 10 :
                (altPressed ? 0.1 : 1);
            Point2D v;

            switch (direction)
            {
                case Direction.North:
                    v = new Point2D(0, -d);
                    break;
                case Direction.East:
                    v = new Point2D(d, 0);
                    break;
                case Direction.South:
                    v = new Point2D(0, d);
                    break;
                case Direction.West:
                    v = new Point2D(-d, 0);
                    break;
                default:
                    throw new ArgumentException();
            }

            // Keys act on the plant's selection, not on the drag fields. Priority is component,
            // then intermediate point, then port; with nothing selected there is no redraw.
            if (_plant.SelectedComponent is not null)
                _plant.SelectedComponent.Move(v);
            else if (_plant.SelectedIntermediatePoint.connection is not null)
                _plant.SelectedIntermediatePoint.connection.MoveFocusedPoint(v);
            else if (_plant.SelectedPort is not null)
                _plant.SelectedPort.Move(v);
            else return;

            UpdateView();
        }

        // Ausgelöst beim Schließen der Form
        internal bool ViewCloseRequest()
        {
            // Always returns true, so closing is never cancelled; answering No in AskAndSave
            // discards the changes.
            AskAndSave();
            return true;
        }

        /// <summary>
        /// Setzt die Paper-Space-Koordinaten auf die neuen Bounds (Wichtig wenn am Bild etwas
        /// verschoben worden ist).
        /// </summary>
        private void AdjustPaperSpace()
        {
            // PrepareDraw runs first so GetBounds reflects the current layout; setting the view
            // equal to the paper shows the whole plant.
            _plant.PrepareDraw();
            _dc.Paper = _plant.GetBounds();
            _dc.View = _dc.Paper;
        }

        internal void AdjustPaperSpaceRequest()
        {
            AdjustPaperSpace();
            UpdateView();
        }

        internal void ExpandTopRequest()
        {
            // Each Expand method enlarges the paper by _expand on one edge via Inflate and resets
            // the view to match. Any later AdjustPaperSpace recomputes the bounds from the plant
            // and drops these expansions.
            _dc.Paper = _dc.Paper.Inflate(0, 0, _expand, 0);
            _dc.View = _dc.Paper;
            UpdateView();
        }

        internal void ExpandRightRequest()
        {
            _dc.Paper = _dc.Paper.Inflate(0, _expand, 0, 0);
            _dc.View = _dc.Paper;
            UpdateView();
        }

        internal void ExpandBottomRequest()
        {
            _dc.Paper = _dc.Paper.Inflate(0, 0, 0, _expand);
            _dc.View = _dc.Paper;
            UpdateView();
        }

        internal void ExpandLeftRequest()
        {
            _dc.Paper = _dc.Paper.Inflate(_expand, 0, 0, 0);
            _dc.View = _dc.Paper;
            UpdateView();
        }
        #endregion

        #region Drawing
        private void UpdateView()
        {
            // The screen size is read from the view on every redraw, so a resized picture box is
            // picked up here.
            _dc.Screen = _view.PictureSize;
            _dc.BeginDraw();
            _dc.Clear(Color.White);
            // Layout is prepared again on each redraw, so drag or key moves are in place before
            // Draw.
            _plant.PrepareDraw();
            _plant.Draw(_dc);

            Bitmap image = _dc.EndDraw();
            _view.ShowAnlage(image);
        }

        private void CreatePlant()
        {
            // Properties mirror the current view options; the classic flag selects both the TSOL
            // or GeoTSOL resource subfolder and the matching theme.
            DrawingProperties properties = new DrawingProperties()
            {
                ResourceLoader = new FileResourceLoader(_resourceFolder, _view.ClassicMode ? "TSOL" : "GeoTSOL"),
                DesignMode = _view.DesignModus,
                WaermequellenTyp = _view.Waermequelle.ToString(),
                AnteilNT = _view.AnteilNT,
                MitPhotovoltaik = _view.MitPhotovoltaik,
                Styles = ThemeRepository.Themes[_view.ClassicMode ? ThemeType.TSOL : ThemeType.GeoTSOL]
            };
            _plant = DrawingPlantSerializer.Load(_view.SelectedAnlage, properties);
            // The snapshot is taken right after loading, so an untouched plant never triggers the
            // save prompt.
            _savedPlant = DrawingPlantSerializer.GetXml(_plant);
            AdjustPaperSpace();
        }
        #endregion

    }
}
