/*
 * Turns a heat pump's operating-point grid into a 3D surface, with source temperature on X, sink
 * temperature on Z and a chosen value on Y, scaled so the maximum reaches height 10.
 * CalculateScene must run before GetHeightMap or SetHover, because both walk _quads. GetHeightMap
 * paints axes, the camera-facing cells and then the hovered cell onto a new bitmap. SetHover picks
 * the cell a screen ray hits by testing each cell as two triangles.
 */
using QuareTix.Drawing;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Wartung;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    class HeightMapGenerator
    {
        private readonly List<FbPruefpunkt>         _pruefpunkte;
        private readonly WpBetriebspunkte           _betriebspunkte;
        /// <summary>
        /// One quadrilateral per grid cell between adjacent temperatures, rebuilt by every
        /// CalculateScene.
        /// </summary>
        private          Quadrilateral[]            _quads;
        private          Quadrilateral              _hovered;
        private          Pen                        _border;
        private          Pen                        _hoveredBorder;
        private          Brush                      _fill;
        private          Brush                      _hoveredFill;
        private readonly double _X_min;
        private readonly double _X_max;
        private readonly double _Z_min;
        private readonly double _Z_max;
        /// <summary>
        /// Fixed drawing height. Values are scaled into 0..10 whatever their units.
        /// </summary>
        private const    double _Y_min = 0;
        private const    double _Y_max = 10;

        /// <summary>
        /// Midpoint of the X and Z ranges at height 0. The presenter aims the camera at it and
        /// rotates about it.
        /// </summary>
        public Point3D Center { get; }

        public HeightMapGenerator(List<FbPruefpunkt> pruefpunkte, WpBetriebspunkte betriebspunkte)
        {
            _betriebspunkte = betriebspunkte;
            _pruefpunkte    = pruefpunkte;
            _X_min          = _betriebspunkte.T_InQuelleCelsius_min;
            _X_max          = _betriebspunkte.T_InQuelleCelsius_max;
            _Z_min          = _betriebspunkte.T_OutSenkeCelsius_min;
            _Z_max          = _betriebspunkte.T_OutSenkeCelsius_max;
            Center          = new Point3D((_X_min + _X_max) / 2, 0, (_Z_min + _Z_max) / 2);
            // The system's shared pens and brushes: nothing to dispose per generator.
            _border         = Pens.Gray;
            _hoveredBorder  = Pens.LightGoldenrodYellow;
            _fill           = Brushes.Transparent;
            _hoveredFill    = Brushes.OrangeRed;
        }

        public void CalculateScene(Func<WpBetriebspunkt, double> getValue)
        {
            // The loops make (Quelle_max−Quelle_min)×(Senke_max−Senke_min) cells, so this size
            // holds when each Anzahl equals max−min+1. For example, sources −5..5 and sinks 35..65
            // give 10×30 = 300.
            _quads = new Quadrilateral[(_betriebspunkte.AnzahlQuellenTemperaturen - 1) * (_betriebspunkte.AnzahlSenkenTemperaturen - 1)];
            var maxValue        = _betriebspunkte.GetMax(getValue);
            // The maximum maps to 10. With a maximum COP of 5 the factor is 2, so COP 4 stands at
            // height 8.
            var yScaleFactor    = _Y_max / maxValue;
            var index = 0;
            for (int quellenTemperatur = _betriebspunkte.T_InQuelleCelsius_min; quellenTemperatur < _betriebspunkte.T_InQuelleCelsius_max; quellenTemperatur++)
            {
                var nextX = quellenTemperatur + 1;
                for (int senkenTemperatur = _betriebspunkte.T_OutSenkeCelsius_min; senkenTemperatur < _betriebspunkte.T_OutSenkeCelsius_max; senkenTemperatur++)
                {
                    var nextZ           = senkenTemperatur + 1;
                    var yQuad           = getValue(_betriebspunkte.Get(quellenTemperatur, senkenTemperatur)) * yScaleFactor;
                    var yZnext          = getValue(_betriebspunkte.Get(quellenTemperatur, nextZ)) * yScaleFactor;
                    var yXnext          = getValue(_betriebspunkte.Get(nextX, senkenTemperatur)) * yScaleFactor;
                    var yBoth           = getValue(_betriebspunkte.Get(nextX, nextZ)) * yScaleFactor;

                    // Corners go 00, 01, 11, 10 around the cell's edge, so the polygon never
                    // crosses itself.
                    var quad00      = new Point3D(quellenTemperatur, yQuad, senkenTemperatur);
                    var quad01      = new Point3D(quellenTemperatur, yZnext, nextZ);
                    var quad11      = new Point3D(nextX, yBoth, nextZ);
                    var quad10      = new Point3D(nextX, yXnext, senkenTemperatur);
                    _quads[index++] = new Quadrilateral(new[] { quad00, quad01, quad11, quad10 });
                }
            }
            // A new scene has no hovered cell; the next mouse move over the graphic sets it.
            _hovered = null;
        }

        /// <summary>
        /// Returns a new bitmap at the film's resolution for the caller to keep. Errors while
        /// drawing the surface are written in red at (200,200) instead of being thrown, while
        /// DrawBase is outside that guard.
        /// </summary>
        public Bitmap GetHeightMap(Camera camera)
        {
            var resolution = (System.Drawing.Size)camera.Film.Resolution;
            var bitmap = new Bitmap(resolution.Width, resolution.Height);
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                DrawBase(g, camera);
                try
                {
                    DrawHeightMap(g, camera);
                }
                catch (Exception ex)
                {
                    using (var font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular))
                        g.DrawString("Exception: " + ex.Message, font, Brushes.Red, 200, 200);
                }
            }
            return bitmap;
        }

        private void DrawHeightMap(System.Drawing.Graphics g, Camera camera)
        {
            foreach (var quad in _quads)
            {
                // Equal weights average the four corner normals and positions. Cells whose normal
                // faces away from the camera, a dot product ≤ 0, are skipped.
                var qv = Vector3D.Average(quad.Normals, new[] { 0.25, 0.25, 0.25, 0.25 });
                var qp = Point3D.Average(quad.Vertices, new[] { 0.25, 0.25, 0.25, 0.25 });

                var wv = camera.Position - qp;

                if (qv.Dot(wv) <= 0)
                    continue;

                DrawQuad(quad, _border, _fill, g, camera);
            }
            // The hovered cell is drawn last, facing or not, so it sits on top.
            if (_hovered != null)
                DrawQuad(_hovered, _hoveredBorder, _hoveredFill, g, camera);
        }

        private void DrawQuad(Quadrilateral quad, Pen pen, Brush brush, System.Drawing.Graphics g, Camera camera)
        {
            // Projects each corner to screen space and keeps X and Y. The fill comes first so the
            // outline stays visible.
            var screenSpace   = quad.Vertices.Select(v => camera.WorldToScreen.Apply(v)).ToArray();
            PointF screenPoint00 = (PointF)new Point2D(screenSpace[0].X, screenSpace[0].Y);
            PointF screenPoint01 = (PointF)new Point2D(screenSpace[1].X, screenSpace[1].Y);
            PointF screenPoint11 = (PointF)new Point2D(screenSpace[2].X, screenSpace[2].Y);
            PointF screenPoint10 = (PointF)new Point2D(screenSpace[3].X, screenSpace[3].Y);
            g.FillPolygon(brush, new[] { screenPoint00, screenPoint01, screenPoint11, screenPoint10 });
            g.DrawPolygon(pen, new[] { screenPoint00, screenPoint01, screenPoint11, screenPoint10 });
        }

        /// <summary>
        /// Axes run along the world axes, with each other coordinate 0, from each range's minimum
        /// to its maximum. Y runs 0..10 and only the X and Z ends are labelled.
        /// </summary>
        private void DrawBase(System.Drawing.Graphics g, Camera camera)
        {
            using (var pen = new Pen(Color.Black, 3))
            using (var font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold))
            {
                var xWorldMin = new Point3D(_X_min, 0, 0);
                var xWorldMax = new Point3D(_X_max, 0, 0);
                var xScreenMin = (PointF)camera.WorldToScreen.Apply(xWorldMin).IgnoreZ;
                var xScreenMax = (PointF)camera.WorldToScreen.Apply(xWorldMax).IgnoreZ;
                g.DrawLine(pen, xScreenMin, xScreenMax);
                g.DrawString($"{_X_max}{Environment.NewLine}T_Quelle", font, Brushes.Black, xScreenMax);
                g.DrawString($"{_X_min}", font, Brushes.Black, xScreenMin);

                var yWorldMin = new Point3D(0, 0, 0);
                var yWorldMax = new Point3D(0, _Y_max, 0);
                var yScreenMin = (PointF)camera.WorldToScreen.Apply(yWorldMin).IgnoreZ;
                var yScreenMax = (PointF)camera.WorldToScreen.Apply(yWorldMax).IgnoreZ;
                g.DrawLine(pen, yScreenMin, yScreenMax);

                var zWorldMin = new Point3D(0, 0, _Z_min);
                var zWorldMax = new Point3D(0, 0, _Z_max);
                var zScreenMin = (PointF)camera.WorldToScreen.Apply(zWorldMin).IgnoreZ;
                var zScreenMax = (PointF)camera.WorldToScreen.Apply(zWorldMax).IgnoreZ;
                g.DrawLine(pen, zScreenMin, zScreenMax);
                g.DrawString($"{_Z_max}{Environment.NewLine}T_Senke", font, Brushes.Black, zScreenMax);
                g.DrawString($"{_Z_min}", font, Brushes.Black, zScreenMin);
            }
        }

        public void SetHover(Ray ray) 
            => _hovered = IntersectRayQuad(ray);

        /// <summary>
        /// Splits each cell along diagonal 0–2 into triangles (0,1,2) and (0,2,3). Returns the
        /// first hit in array order, or null, which clears the hover.
        /// </summary>
        private Quadrilateral IntersectRayQuad(Ray ray)
        {
            foreach (var quad in _quads)
            {
                var p0      = quad.Vertices[0];
                var p1      = quad.Vertices[1];
                var p2      = quad.Vertices[2];
                var inTri00 = IntersectRayTriangle(ray, p0, p1, p2);
                if (inTri00)
                    return quad;

                p0          = quad.Vertices[0];
                p1          = quad.Vertices[2];
                p2          = quad.Vertices[3];
                var inTri01 = IntersectRayTriangle(ray, p0, p1, p2);
                if (inTri01)
                    return quad;
            }
            return null;
        }

        private bool IntersectRayTriangle(Ray ray, Point3D p0, Point3D p1, Point3D p2)
        {
            // https://en.wikipedia.org/wiki/M%C3%B6ller%E2%80%93Trumbore_intersection_algorithm
            var edge1   = p1 - p0;
            var edge2   = p2 - p0;
            var ray_cross_e2= ray.Direction.Cross(edge2);
            // A determinant within ±1e−10 means the ray runs parallel to the triangle's plane.
            var det     = edge1.Dot(ray_cross_e2);
            if ((-1.0E-10 < det) && (det < 1.0E-10))
                return false;
            
            var inv_det = 1.0 / det;
            var s       = ray.Origin - p0;
            // u and v are barycentric weights. The hit lies inside when u ≥ 0, v > 0 and u + v ≤
            // 1.
            var u       = inv_det * s.Dot(ray_cross_e2);
            if (u < 0)
                return false;
            var s_cross_e1 = s.Cross(edge1);
            var v       = inv_det * ray.Direction.Dot(s_cross_e1);
            return v > 0 && u + v <= 1;
        }
    }
}
