// Stand-in for the QuareTix.Drawing.Anlagenbilder library: plant drawings and their editing.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using QuareTix.GeoTSol.Themes;

namespace QuareTix.Drawing.Anlagenbilder
{
    /// <summary>
    /// What lies under a paper position: a port or an intermediate point (design mode only, within
    /// a small tolerance), else a component. At most one of them is set.
    /// </summary>
    public class HitTestInfo
    {
        public HitTestInfo(Point2D position) { Position = position; }
        public Point2D Position { get; }
        public bool ComponentSelected => Component != null;
        public DrawingComponent Component { get; set; }
        public bool PortSelected => Port != null;
        public DrawingPort Port { get; set; }
        public bool IntermediatePointSelected => IntermediatePoint.Item1 != null;
        public (DrawingConnection, int) IntermediatePoint { get; set; } = (null, -1);
    }

    public class DrawingPlant
    {
        private const double Toleranz = 3; // Fangradius in Papiereinheiten
        private (DrawingConnection connection, int pos) _selectedIntermediatePoint = (null, -1);

        public DrawingProperties Properties { get; set; }
        public string AnlageID { get; set; }
        public List<DrawingComponent> Components { get; } = new List<DrawingComponent>();
        public List<DrawingConnection> Connections { get; } = new List<DrawingConnection>();
        public DrawingComponent SelectedComponent { get; set; }
        public DrawingPort SelectedPort { get; set; }

        public (DrawingConnection connection, int pos) SelectedIntermediatePoint
        {
            get => _selectedIntermediatePoint;
            set
            {
                if (_selectedIntermediatePoint.connection != null) _selectedIntermediatePoint.connection.FocusedPoint = -1;
                _selectedIntermediatePoint = value;
                if (value.connection != null) value.connection.FocusedPoint = value.pos;
            }
        }

        private IEnumerable<DrawingComponent> ShownComponents => Components.Where(c => c.Sichtbar);

        /// <summary>
        /// Connections between shown components.
        /// </summary>
        private IEnumerable<DrawingConnection> ShownConnections => Connections.Where(v => v.Von.Component.Sichtbar && v.Nach.Component.Sichtbar);

        #region Anzeige
        /// <summary>
        /// Shows the components whose condition holds for the current properties.
        /// </summary>
        public void PrepareDraw()
        {
            foreach (DrawingComponent c in Components)
                c.Sichtbar = c.Bedingung == "" || c.Bedingung.Split(' ').Any(Gilt);
        }

        private bool Gilt(string bedingung)
        {
            switch (bedingung)
            {
                case "NT": return Properties.AnteilNT > 0;
                case "HT": return Properties.AnteilNT < 100;
                case "PV": return Properties.MitPhotovoltaik;
                default: return bedingung == Properties.WaermequellenTyp;
            }
        }

        public void ReloadResources()
        {
            foreach (DrawingComponent c in Components)
                c.Symbol = Properties.ResourceLoader.LoadSymbol(c.GetType().Name);
        }

        public Rect2D GetBounds()
        {
            List<Point2D> punkte = ShownComponents
                .SelectMany(c => c.Ports.Select(p => p.Position).Concat(new[] { c.Position, new Point2D(c.Bounds.Right, c.Bounds.Bottom) }))
                .Concat(ShownConnections.SelectMany(v => v.IntermediatePoints)).ToList();
            double left = punkte.Min(p => p.X), top = punkte.Min(p => p.Y);
            return new Rect2D(new Point2D(left, top), new Size2D(punkte.Max(p => p.X) - left, punkte.Max(p => p.Y) - top));
        }

        public void Draw(DrawingContext dc)
        {
            Theme t = Properties.Styles;
            foreach (DrawingConnection v in ShownConnections)
                dc.DrawLines(v.Verlauf, t.Leitung, 2);
            foreach (DrawingComponent c in ShownComponents)
            {
                if (c.Symbol == null)
                {
                    dc.DrawRectangle(c.Bounds, t.Linie, t.Fuellung);
                    dc.DrawText(c.GetType().Name, new Point2D(c.Position.X + c.Size.Width / 2, c.Position.Y + c.Size.Height / 2), t.Schrift, t.Text);
                }
                else
                    DrawSymbol(dc, c, t);
            }
            if (Properties.DesignMode)
            {
                foreach (DrawingPort p in ShownComponents.SelectMany(c => c.Ports))
                    dc.DrawMarker(p.Position, p == SelectedPort ? 5 : 3, t.Port, p == SelectedPort ? t.Auswahl : Color.White);
                foreach (DrawingConnection v in ShownConnections)
                    for (int i = 0; i < v.IntermediatePoints.Count; i++)
                        dc.DrawMarker(v.IntermediatePoints[i], i == v.FocusedPoint ? 5 : 3, t.Punkt, i == v.FocusedPoint ? t.Auswahl : t.Punkt);
            }
            if (SelectedComponent != null)
                dc.DrawRectangle(SelectedComponent.Bounds.Inflate(1, 1, 1, 1), t.Auswahl, Color.Transparent, 2);
        }

        /// <summary>
        /// Symbol elements take their coordinates as shares (0..1) of the component's size.
        /// </summary>
        private static void DrawSymbol(DrawingContext dc, DrawingComponent c, Theme t)
        {
            Point2D P(XmlElement e, string x, string y) => new Point2D(c.Position.X + Zahl(e, x) * c.Size.Width, c.Position.Y + Zahl(e, y) * c.Size.Height);
            Rect2D R(XmlElement e) => new Rect2D(P(e, "x", "y"), new Size2D(Zahl(e, "breite") * c.Size.Width, Zahl(e, "hoehe") * c.Size.Height));

            foreach (XmlElement e in c.Symbol.ChildNodes.OfType<XmlElement>())
            {
                switch (e.Name)
                {
                    case "Linie": dc.DrawLines(new[] { P(e, "x1", "y1"), P(e, "x2", "y2") }, t.Linie, 1); break;
                    case "Rechteck": dc.DrawRectangle(R(e), t.Linie, t.Fuellung); break;
                    case "Kreis": dc.DrawEllipse(R(e), t.Linie, t.Fuellung); break;
                    case "Text": dc.DrawText(e.InnerText, P(e, "x", "y"), t.Schrift, t.Text); break;
                }
            }
        }

        private static double Zahl(XmlElement e, string name) => XmlConvert.ToDouble(e.GetAttribute(name));
        #endregion

        #region Auswahl
        public void HitTest(HitTestInfo info)
        {
            bool Nahe(Point2D p) => System.Math.Abs(p.X - info.Position.X) <= Toleranz && System.Math.Abs(p.Y - info.Position.Y) <= Toleranz;

            if (Properties.DesignMode)
            {
                info.Port = ShownComponents.SelectMany(c => c.Ports).FirstOrDefault(p => Nahe(p.Position));
                if (info.PortSelected) return;
                foreach (DrawingConnection v in ShownConnections)
                {
                    int i = v.IntermediatePoints.ToList().FindIndex(Nahe);
                    if (i >= 0)
                    {
                        info.IntermediatePoint = (v, i);
                        return;
                    }
                }
            }
            Point2D q = info.Position;
            info.Component = ShownComponents.LastOrDefault(c => q.X >= c.Bounds.Left && q.X <= c.Bounds.Right && q.Y >= c.Bounds.Top && q.Y <= c.Bounds.Bottom);
        }

        public void DeselectAll()
        {
            SelectedComponent = null;
            SelectedPort = null;
            SelectedIntermediatePoint = (null, -1);
        }
        #endregion
    }
}
