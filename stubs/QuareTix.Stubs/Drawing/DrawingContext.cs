// Stand-in for the QuareTix.Drawing library: the drawing context that maps paper space onto a bitmap.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace QuareTix.Drawing
{
    /// <summary>
    /// Maps View (a part of the paper) onto Screen (the bitmap) keeping the aspect ratio, centred
    /// with a small border; the drawing calls take paper coordinates.
    /// </summary>
    public class DrawingContext
    {
        private const double Rand = 8; // Bildrand in Pixeln
        private Bitmap _bitmap;
        private Graphics _graphics;

        public DrawingContext(YRichtung yRichtung) { YRichtung = yRichtung; }

        public YRichtung YRichtung { get; }
        public Rect2D Paper { get; set; }
        public Rect2D View { get; set; }
        public Size2D Screen { get; set; }

        #region Abbildung
        /// <summary>
        /// Pixels per paper unit.
        /// </summary>
        public double Massstab => Math.Min((Screen.Width - 2 * Rand) / View.Size.Width, (Screen.Height - 2 * Rand) / View.Size.Height);

        private Point2D Ursprung => new Point2D((Screen.Width - View.Size.Width * Massstab) / 2, (Screen.Height - View.Size.Height * Massstab) / 2);

        public Point2D PaperToScreen(Point2D paper)
        {
            return new Point2D(Ursprung.X + (paper.X - View.Left) * Massstab, Ursprung.Y + (paper.Y - View.Top) * Massstab);
        }

        public Point2D ScreenToPaper(Point2D screen)
        {
            return new Point2D(View.Left + (screen.X - Ursprung.X) / Massstab, View.Top + (screen.Y - Ursprung.Y) / Massstab);
        }

        private RectangleF ToScreen(Rect2D r)
        {
            PointF a = (PointF)PaperToScreen(r.TopLeft), b = (PointF)PaperToScreen(new Point2D(r.Right, r.Bottom));
            return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }
        #endregion

        #region Zeichnen
        public void BeginDraw()
        {
            _bitmap = new Bitmap((int)Screen.Width, (int)Screen.Height);
            _graphics = Graphics.FromImage(_bitmap);
            _graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Clear(Color color) => _graphics.Clear(color);

        public Bitmap EndDraw()
        {
            _graphics.Dispose();
            return _bitmap;
        }

        public void DrawLines(IEnumerable<Point2D> punkte, Color farbe, float breite)
        {
            using (var pen = new Pen(farbe, breite))
                _graphics.DrawLines(pen, punkte.Select(p => (PointF)PaperToScreen(p)).ToArray());
        }

        public void DrawRectangle(Rect2D r, Color linie, Color fuellung, float breite = 1)
        {
            RectangleF s = ToScreen(r);
            using (var brush = new SolidBrush(fuellung))
            using (var pen = new Pen(linie, breite))
            {
                _graphics.FillRectangle(brush, s);
                _graphics.DrawRectangle(pen, s.X, s.Y, s.Width, s.Height);
            }
        }

        public void DrawEllipse(Rect2D r, Color linie, Color fuellung)
        {
            RectangleF s = ToScreen(r);
            using (var brush = new SolidBrush(fuellung))
            using (var pen = new Pen(linie))
            {
                _graphics.FillEllipse(brush, s);
                _graphics.DrawEllipse(pen, s);
            }
        }

        /// <summary>
        /// A circle of a fixed size in pixels, for ports and intermediate points.
        /// </summary>
        public void DrawMarker(Point2D mitte, float radius, Color linie, Color fuellung)
        {
            PointF m = (PointF)PaperToScreen(mitte);
            var s = new RectangleF(m.X - radius, m.Y - radius, 2 * radius, 2 * radius);
            using (var brush = new SolidBrush(fuellung))
            using (var pen = new Pen(linie))
            {
                _graphics.FillEllipse(brush, s);
                _graphics.DrawEllipse(pen, s);
            }
        }

        public void DrawText(string text, Point2D mitte, Font font, Color farbe)
        {
            using (var brush = new SolidBrush(farbe))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                _graphics.DrawString(text, font, brush, (PointF)PaperToScreen(mitte), format);
        }
        #endregion
    }
}
