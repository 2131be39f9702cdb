// Stand-in for the QuareTix.Drawing library (2D geometry): the parts the maintenance tool calls.
using System.Drawing;
using System.Globalization;

namespace QuareTix.Drawing
{
    public enum Direction { Unknown, North, East, South, West }

    /// <summary>
    /// Oben: the paper's Y axis grows downward, as on the screen.
    /// </summary>
    public enum YRichtung { Oben }

    public struct Vector2D
    {
        public Vector2D(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    public struct Point2D
    {
        public Point2D(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }

        public static Vector2D operator -(Point2D a, Point2D b) => new Vector2D(a.X - b.X, a.Y - b.Y);
        public static Point2D operator -(Point2D a, Vector2D v) => new Point2D(a.X - v.X, a.Y - v.Y);
        public static Point2D operator +(Point2D a, Point2D v) => new Point2D(a.X + v.X, a.Y + v.Y);
        public static implicit operator Point2D(Point p) => new Point2D(p.X, p.Y);
        public static explicit operator PointF(Point2D p) => new PointF((float)p.X, (float)p.Y);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0:f2}/{1:f2}", X, Y);
    }

    public struct Size2D
    {
        public Size2D(double width, double height) { Width = width; Height = height; }
        public double Width { get; }
        public double Height { get; }
        public static explicit operator Size(Size2D s) => new Size((int)s.Width, (int)s.Height);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0:f2} x {1:f2}", Width, Height);
    }

    public struct Rect2D
    {
        public Rect2D(Point2D topLeft, Size2D size) { TopLeft = topLeft; Size = size; }
        public Point2D TopLeft { get; }
        public Size2D Size { get; }
        public double Left => TopLeft.X;
        public double Top => TopLeft.Y;
        public double Right => TopLeft.X + Size.Width;
        public double Bottom => TopLeft.Y + Size.Height;

        /// <summary>
        /// Grows the rectangle by the given amounts on each side (negative values shrink it).
        /// </summary>
        public Rect2D Inflate(double left, double right, double top, double bottom)
            => new Rect2D(new Point2D(Left - left, Top - top), new Size2D(Size.Width + left + right, Size.Height + top + bottom));
    }
}
