// Stand-in for the QuareTix.Drawing library (3D geometry and camera): the parts the maintenance tool calls.
using System;

namespace QuareTix.Drawing
{
    public class Point3D
    {
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public Point2D IgnoreZ => new Point2D(X, Y);
        public string ToString(int decimals) => throw new NotImplementedException();
        public static Point3D Average(Point3D[] points, double[] weights) => throw new NotImplementedException();
        public static Vector3D operator -(Point3D a, Point3D b) => throw new NotImplementedException();
        public static Point3D operator +(Point3D a, Vector3D v) => throw new NotImplementedException();
        public static explicit operator Vector3D(Point3D p) => throw new NotImplementedException();
    }

    public class Vector3D
    {
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public Vector3D Normalized => throw new NotImplementedException();
        public double Length => throw new NotImplementedException();
        public Vector3D Cross(Vector3D other) => throw new NotImplementedException();
        public double Dot(Vector3D other) => throw new NotImplementedException();
        public string ToString(int decimals) => throw new NotImplementedException();
        public static Vector3D Average(Vector3D[] vectors, double[] weights) => throw new NotImplementedException();
        public static Vector3D operator -(Vector3D v) => throw new NotImplementedException();
        public static Vector3D operator *(double f, Vector3D v) => throw new NotImplementedException();
    }

    public class Transformation
    {
        public static Transformation Translation(Vector3D v) => throw new NotImplementedException();
        public static Transformation RotationY(double angle) => throw new NotImplementedException();
        public static Transformation Rotation(Vector3D axis, double angle) => throw new NotImplementedException();
        public static Transformation operator *(Transformation a, Transformation b) => throw new NotImplementedException();
        public Point3D Apply(Point3D p) => throw new NotImplementedException();
        public Vector3D Apply(Vector3D v) => throw new NotImplementedException();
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

    public class Camera
    {
        public Camera(Point3D position, Point3D look, Vector3D up, double fov, Film film)
        {
            Position = position; Look = look; Up = up; FOV = fov; Film = film;
        }
        public Point3D Position { get; }
        public Point3D Look { get; }
        public Vector3D Up { get; }
        public Vector3D Right => throw new NotImplementedException();
        public double FOV { get; }
        public Film Film { get; }
        public Transformation WorldToScreen => throw new NotImplementedException();
        public Ray GenerateRay(Point2D screen) => throw new NotImplementedException();
    }

    public class Quadrilateral
    {
        public Quadrilateral(Point3D[] vertices) { Vertices = vertices; }
        public Point3D[] Vertices { get; }
        public Vector3D[] Normals => throw new NotImplementedException();
    }
}
