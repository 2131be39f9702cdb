// Stand-in for the QuareTix.Drawing library (3D geometry and camera): the parts the maintenance tool calls.
using System;
using System.Globalization;
using System.Linq;

namespace QuareTix.Drawing
{
    public class Point3D
    {
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public Point2D IgnoreZ => new Point2D(X, Y);
        public string ToString(int decimals) => Vector3D.Format(X, Y, Z, decimals);

        /// <summary>
        /// Weighted average; the weights need not add up to 1.
        /// </summary>
        public static Point3D Average(Point3D[] points, double[] weights)
        {
            var v = Vector3D.Average(points.Select(p => (Vector3D)p).ToArray(), weights);
            return new Point3D(v.X, v.Y, v.Z);
        }

        public static Vector3D operator -(Point3D a, Point3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3D operator +(Point3D a, Vector3D v) => new Point3D(a.X + v.X, a.Y + v.Y, a.Z + v.Z);
        public static explicit operator Vector3D(Point3D p) => new Vector3D(p.X, p.Y, p.Z);
    }

    public class Vector3D
    {
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public Vector3D Normalized => (1 / Length) * this;
        public double Length => Math.Sqrt(Dot(this));
        public Vector3D Cross(Vector3D o) => new Vector3D(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double Dot(Vector3D o) => X * o.X + Y * o.Y + Z * o.Z;
        public string ToString(int decimals) => Format(X, Y, Z, decimals);

        internal static string Format(double x, double y, double z, int decimals)
        {
            var f = "F" + decimals;
            return x.ToString(f, CultureInfo.InvariantCulture) + "/" + y.ToString(f, CultureInfo.InvariantCulture) + "/" + z.ToString(f, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Weighted average; the weights need not add up to 1.
        /// </summary>
        public static Vector3D Average(Vector3D[] vectors, double[] weights)
        {
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < vectors.Length; i++)
            {
                x += weights[i] * vectors[i].X;
                y += weights[i] * vectors[i].Y;
                z += weights[i] * vectors[i].Z;
            }
            var sum = weights.Sum();
            return new Vector3D(x / sum, y / sum, z / sum);
        }

        public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3D operator -(Vector3D v) => new Vector3D(-v.X, -v.Y, -v.Z);
        public static Vector3D operator *(double f, Vector3D v) => new Vector3D(f * v.X, f * v.Y, f * v.Z);
    }

    /// <summary>
    /// A 4x4 matrix on column vectors: (a * b).Apply(p) applies b first, then a.
    /// </summary>
    public class Transformation
    {
        private readonly double[,] _m;

        internal Transformation(double[,] m) { _m = m; }

        private static Transformation Identity()
            => new Transformation(new double[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } });

        public static Transformation Translation(Vector3D v)
        {
            var t = Identity();
            t._m[0, 3] = v.X;
            t._m[1, 3] = v.Y;
            t._m[2, 3] = v.Z;
            return t;
        }

        public static Transformation RotationY(double angle) => Rotation(new Vector3D(0, 1, 0), angle);

        /// <summary>
        /// Right-handed rotation by angle (radians) about an axis through the origin.
        /// </summary>
        public static Transformation Rotation(Vector3D axis, double angle)
        {
            var a = axis.Normalized;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            return new Transformation(new double[,]
            {
                { t * a.X * a.X + c,       t * a.X * a.Y - s * a.Z, t * a.X * a.Z + s * a.Y, 0 },
                { t * a.X * a.Y + s * a.Z, t * a.Y * a.Y + c,       t * a.Y * a.Z - s * a.X, 0 },
                { t * a.X * a.Z - s * a.Y, t * a.Y * a.Z + s * a.X, t * a.Z * a.Z + c,       0 },
                { 0,                       0,                       0,                       1 },
            });
        }

        public static Transformation operator *(Transformation a, Transformation b)
        {
            var m = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        m[i, j] += a._m[i, k] * b._m[k, j];
            return new Transformation(m);
        }

        /// <summary>
        /// Transforms the point and divides by the homogeneous coordinate.
        /// </summary>
        public Point3D Apply(Point3D p)
        {
            var r = new double[4];
            for (int i = 0; i < 4; i++)
                r[i] = _m[i, 0] * p.X + _m[i, 1] * p.Y + _m[i, 2] * p.Z + _m[i, 3];
            return new Point3D(r[0] / r[3], r[1] / r[3], r[2] / r[3]);
        }

        /// <summary>
        /// Transforms a direction: the translation does not apply.
        /// </summary>
        public Vector3D Apply(Vector3D v)
            => new Vector3D(_m[0, 0] * v.X + _m[0, 1] * v.Y + _m[0, 2] * v.Z,
                            _m[1, 0] * v.X + _m[1, 1] * v.Y + _m[1, 2] * v.Z,
                            _m[2, 0] * v.X + _m[2, 1] * v.Y + _m[2, 2] * v.Z);
    }

    public class Film
    {
        public Film(Size2D resolution) { Resolution = resolution; }
        public Size2D Resolution { get; }
    }

    public class Ray
    {
        public Ray(Point3D origin, Vector3D direction) { Origin = origin; Direction = direction; }
        public Point3D Origin { get; }
        public Vector3D Direction { get; }
    }

    /// <summary>
    /// A perspective camera at Position looking at the point Look; FOV (radians) is the horizontal
    /// field of view over the film's width. Up need not be perpendicular to the view direction.
    /// </summary>
    public class Camera
    {
        private Transformation _worldToScreen;

        public Camera(Point3D position, Point3D look, Vector3D up, double fov, Film film)
        {
            Position = position; Look = look; Up = up; FOV = fov; Film = film;
        }
        public Point3D Position { get; }
        public Point3D Look { get; }
        public Vector3D Up { get; }
        public Vector3D Right => Forward.Cross(Up).Normalized;
        public double FOV { get; }
        public Film Film { get; }

        private Vector3D Forward => (Look - Position).Normalized;
        private Vector3D TrueUp => Right.Cross(Forward);
        /// <summary>
        /// Distance of the image plane in pixels.
        /// </summary>
        private double Focal => Film.Resolution.Width / 2 / Math.Tan(FOV / 2);

        /// <summary>
        /// World to pixel coordinates of the film (Y down); Z of the result is 1 / depth, negative
        /// behind the camera. Built once per camera, which does not change.
        /// </summary>
        public Transformation WorldToScreen
        {
            get
            {
                if (_worldToScreen != null)
                    return _worldToScreen;
                Vector3D r = Right, u = TrueUp, f = Forward, p = (Vector3D)Position;
                // Camera coordinates: x right, y up, z the depth along the view direction.
                var view = new Transformation(new double[,]
                {
                    { r.X, r.Y, r.Z, -r.Dot(p) },
                    { u.X, u.Y, u.Z, -u.Dot(p) },
                    { f.X, f.Y, f.Z, -f.Dot(p) },
                    { 0,   0,   0,   1 },
                });
                double focal = Focal, cx = Film.Resolution.Width / 2, cy = Film.Resolution.Height / 2;
                var projection = new Transformation(new double[,]
                {
                    { focal, 0,      cx, 0 },
                    { 0,     -focal, cy, 0 },
                    { 0,     0,      0,  1 },
                    { 0,     0,      1,  0 },
                });
                return _worldToScreen = projection * view;
            }
        }

        /// <summary>
        /// The ray from the camera through the pixel; WorldToScreen maps its points back onto it.
        /// </summary>
        public Ray GenerateRay(Point2D screen)
        {
            var focal = Focal;
            var x = (screen.X - Film.Resolution.Width / 2) / focal;
            var y = -(screen.Y - Film.Resolution.Height / 2) / focal;
            return new Ray(Position, (Forward + x * Right + y * TrueUp).Normalized);
        }
    }

    public class Quadrilateral
    {
        public Quadrilateral(Point3D[] vertices) { Vertices = vertices; }
        public Point3D[] Vertices { get; }

        /// <summary>
        /// Per vertex: (next - vertex) x (previous - vertex). For vertices (x, z), (x, z+1),
        /// (x+1, z+1), (x+1, z) of a flat cell this is +Y.
        /// </summary>
        public Vector3D[] Normals
            => Vertices.Select((v, i) => (Vertices[(i + 1) % Vertices.Length] - v)
                    .Cross(Vertices[(i + Vertices.Length - 1) % Vertices.Length] - v).Normalized).ToArray();
    }
}
