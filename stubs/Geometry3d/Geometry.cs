// Stand-in for the Tekla Structures API: Tekla.Structures.Geometry3d intersections, projections and
// distances. As in the real API, null stands for "nothing intersects".
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Intersection
    {
        private const double Epsilon = 1e-9;

        /// <summary>The shortest segment from the first line to the second; null for parallel lines.</summary>
        public static LineSegment LineToLine(Line line1, Line line2)
        {
            Vector d1 = line1.Direction;
            Vector d2 = line2.Direction;
            Vector r = new Vector(line1.Origin - line2.Origin);
            double a = d1.Dot(d1);
            double b = d1.Dot(d2);
            double c = d2.Dot(d2);
            double denominator = a * c - b * b;
            if (Math.Abs(denominator) <= Epsilon * a * c)
            {
                return null;
            }
            double d = d1.Dot(r);
            double e = d2.Dot(r);
            double s = (b * e - c * d) / denominator;
            double t = (a * e - b * d) / denominator;
            return new LineSegment(line1.Origin + d1 * s, line2.Origin + d2 * t);
        }

        /// <summary>The line where the planes meet, through the point of it nearest the first plane's origin; null for parallel planes.</summary>
        public static Line PlaneToPlane(GeometricPlane plane1, GeometricPlane plane2)
        {
            Vector n1 = plane1.GetNormal();
            Vector n2 = plane2.GetNormal();
            Vector direction = n1.Cross(n2);
            if (direction.GetLength() <= Epsilon)
            {
                return null;
            }
            double n12 = n1.Dot(n2);
            double offset = n2.Dot(new Vector(plane2.Origin - plane1.Origin));
            double b = offset / (1.0 - n12 * n12);
            Point origin = plane1.Origin + n2 * b + n1 * (-n12 * b);
            return new Line(origin, direction);
        }
    }

    public static class Projection
    {
        public static Point PointToLine(Point point, Line line)
        {
            Vector direction = line.Direction.GetNormal();
            return line.Origin + direction * direction.Dot(new Vector(point - line.Origin));
        }

        public static Point PointToPlane(Point point, GeometricPlane plane)
        {
            Vector normal = plane.GetNormal();
            return point - normal * normal.Dot(new Vector(point - plane.Origin));
        }
    }

    public static class Distance
    {
        public static double PointToPoint(Point point1, Point point2)
        {
            return new Vector(point2 - point1).GetLength();
        }
    }
}
