// Stand-in for the Tekla Structures API: Tekla.Structures.Geometry3d points and vectors.
using System;

namespace Tekla.Structures.Geometry3d
{
    /// <summary>
    /// No Equals or == is defined here, so two points compare by reference, whereas Tekla's Point
    /// compares coordinates within a small tolerance.
    /// </summary>
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point()
        {
        }

        public Point(double x, double y, double z = 0.0)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point point)
            : this(point.X, point.Y, point.Z)
        {
        }

        public static Point operator +(Point first, Point second)
        {
            return new Point(first.X + second.X, first.Y + second.Y, first.Z + second.Z);
        }

        public static Point operator -(Point first, Point second)
        {
            return new Point(first.X - second.X, first.Y - second.Y, first.Z - second.Z);
        }
    }

    public class Vector : Point
    {
        public Vector()
        {
        }

        public Vector(double x, double y, double z)
            : base(x, y, z)
        {
        }

        public Vector(Point point)
            : base(point)
        {
        }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>Scales the vector to the given length; returns the new length, 0 for a zero vector.</summary>
        public double Normalize(double length = 1.0)
        {
            double current = GetLength();
            if (current == 0.0)
            {
                return 0.0;
            }
            X *= length / current;
            Y *= length / current;
            Z *= length / current;
            return length;
        }

        public Vector GetNormal()
        {
            Vector normal = new Vector(this);
            normal.Normalize();
            return normal;
        }

        public Vector Cross(Vector other)
        {
            return new Vector(Y * other.Z - Z * other.Y, Z * other.X - X * other.Z, X * other.Y - Y * other.X);
        }

        public double Dot(Vector other)
        {
            return X * other.X + Y * other.Y + Z * other.Z;
        }

        /// <summary>The angle to the other vector in radians, 0..PI.</summary>
        public double GetAngleBetween(Vector other)
        {
            return Math.Atan2(Cross(other).GetLength(), Dot(other));
        }

        public static Vector operator *(Vector vector, double factor)
        {
            return new Vector(vector.X * factor, vector.Y * factor, vector.Z * factor);
        }
    }
}
