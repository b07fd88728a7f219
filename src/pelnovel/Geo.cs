/*
 * Holds the Point and Vector geometry helpers used across pelnovel. It covers distances,
 * projections onto lines, angles, 2D rotation about a point, bounding-box corners and conversions
 * between point lists and Tekla polygon types. Tolerance tests go through Compare, so "equal" and
 * "zero" mean within 0.0001 in model units. Helpers marked 2D ignore Z or copy it from the first
 * point. None of the methods keeps any state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace pelnovel
{
    public static class Geo
    {
        public static double GetDistanceBeetveenTwoPoints3D(Point a, Point b)
        {
            return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
        }

        public static double GetDistanceBeetveenTwoPoints2D(Point a, Point b)
        {
            // Z is ignored, so points that differ only in height are at distance 0.
            return GetVectorLength2D(b.X - a.X, b.Y - a.Y);
        }

        /// <summary>a - b: the sense the roof's joint cuts (upper, lower, opposite) turn their planes in</summary>
        public static Vector GetVectorLineSegment(Point a, Point b)
        {
            return new Vector(a - b);
        }

        public static Vector GetVectorLineSegment(LineSegment segment)
        {
            // This overload points from Point1 to Point2, the opposite sense of the two-point
            // overload, which returns a - b.
            return new Vector(segment.Point2 - segment.Point1);
        }

        /// <summary>angle in radians at point a between the directions to b and to c</summary>
        public static double GetAngle3D(Point a, Point b, Point c)
        {
            Vector u = new Vector(b - a), v = new Vector(c - a);
            double crossX = u.Y * v.Z - u.Z * v.Y, crossY = u.Z * v.X - u.X * v.Z, crossZ = u.X * v.Y - u.Y * v.X;
            // Atan2 of |u×v| and u·v gives a result in 0..π that stays accurate near 0 and π. For
            // example, a=(0,0,0), b=(1,0,0), c=(0,1,0) gives a cross product of length 1 and a dot
            // product of 0, so the result is π/2.
            return Math.Atan2(Math.Sqrt(crossX * crossX + crossY * crossY + crossZ * crossZ), u.X * v.X + u.Y * v.Y + u.Z * v.Z);
        }

        /// <summary>foot of the point on the segment's line; limitToSegment keeps it between the segment's ends</summary>
        public static Point GetClosestPointBetweenPointAndLineSegment3D(Point point, Point start, Point end, bool limitToSegment)
        {
            Vector direction = new Vector(end - start);
            // t is the projection parameter: 0 at start and 1 at end. start and end must differ,
            // or the denominator is zero.
            double t = ((point.X - start.X) * direction.X + (point.Y - start.Y) * direction.Y + (point.Z - start.Z) * direction.Z) / (direction.X * direction.X + direction.Y * direction.Y + direction.Z * direction.Z);
            if (limitToSegment)
            {
                // For example, with start (0,0,0), end (10,0,0) and point (15,3,0), t is 1.5. It
                // is clamped to 1, giving (10,0,0); without the clamp the result is (15,0,0).
                t = Math.Max(0.0, Math.Min(1.0, t));
            }
            return new Point(start.X + direction.X * t, start.Y + direction.Y * t, start.Z + direction.Z * t);
        }

        public static Point GetClosestPointBetweenPointAndLineSegment3D(Point point, LineSegment segment, bool limitToSegment)
        {
            return GetClosestPointBetweenPointAndLineSegment3D(point, segment.Point1, segment.Point2, limitToSegment);
        }

        /// <summary>new point moved from start by distance towards target (away from it when negative)</summary>
        public static Point MovePointOnLine(Point start, Point target, double distance)
        {
            // The factor scales the whole vector from start to target. With start (0,0,0) and
            // target (10,0,0), a distance of 3 gives (3,0,0) and a distance of -3 gives (-3,0,0).
            // start and target must differ.
            double factor = distance / GetDistanceBeetveenTwoPoints3D(start, target);
            return new Point(start.X + (target.X - start.X) * factor, start.Y + (target.Y - start.Y) * factor, start.Z + (target.Z - start.Z) * factor);
        }

        public static bool CompareTwoPoints3D(Point a, Point b)
        {
            // Each coordinate is checked separately against the tolerance, so this is not a test
            // on the Euclidean distance.
            return CompareTwoPoints2D(a, b) && Compare.EQ(a.Z, b.Z);
        }

        public static bool CompareTwoPoints2D(Point a, Point b)
        {
            return Compare.EQ(a.X, b.X) && Compare.EQ(a.Y, b.Y);
        }

        public static Polygon ConvertPolygon(List<Point> points)
        {
            Polygon polygon = new Polygon();
            polygon.Points.AddRange(points);
            return polygon;
        }

        public static List<Point> ConvertPolygon(Polygon polygon)
        {
            return polygon.Points.Cast<Point>().ToList();
        }

        public static List<Point> ConvertPolygon(Tekla.Structures.Model.RebarGeometry geometry)
        {
            return ConvertPolygon(geometry.Shape);
        }

        public static List<Point> ConvertPolygon(PolyLine polyLine)
        {
            return polyLine.Points.Cast<Point>().ToList();
        }

        public static Point GetCenterPoint3D(Point a, Point b)
        {
            return new Point((a.X + b.X) / 2.0, (a.Y + b.Y) / 2.0, (a.Z + b.Z) / 2.0);
        }

        /// <summary>point b turned about a by angle (radians, counter-clockwise in XY)</summary>
        public static Point GetPointByAngleDistance2D(Point a, Point b, double angle)
        {
            // Passing the current 2D distance makes this a pure rotation: a=(0,0), b=(2,0) and
            // angle π/2 give (0,2).
            return GetPointByAngleDistance2D(a, b, angle, GetDistanceBeetveenTwoPoints2D(a, b));
        }

        /// <summary>point at distance from a in the direction a-b turned by angle (radians, counter-clockwise in XY)</summary>
        public static Point GetPointByAngleDistance2D(Point a, Point b, double angle, double distance)
        {
            double direction = Math.Atan2(b.Y - a.Y, b.X - a.X) + angle;
            // The result keeps a's Z, so b's height has no effect.
            return new Point(a.X + Math.Cos(direction) * distance, a.Y + Math.Sin(direction) * distance, a.Z);
        }

        /// <summary>system at the first point, X to the second point, Y in the polygon's plane towards the first point off that line</summary>
        public static CoordinateSystem GetCoordinateSystemFromPolygon(List<Point> points)
        {
            Vector axisX = new Vector(points[1] - points[0]);
            // This is the fallback Y axis, X turned 90° in XY. It is used only when every later
            // point lies on the X line.
            Vector axisY = new Vector(-axisX.Y, axisX.X, 0.0);
            double xx = axisX.X * axisX.X + axisX.Y * axisX.Y + axisX.Z * axisX.Z;
            foreach (Point point in points.Skip(2))
            {
                Vector toPoint = new Vector(point - points[0]);
                // t and across remove the part of toPoint that lies along X. The first point with
                // a non-zero remainder sets Y, so the order of the points matters.
                double t = (toPoint.X * axisX.X + toPoint.Y * axisX.Y + toPoint.Z * axisX.Z) / xx;
                Vector across = new Vector(toPoint.X - axisX.X * t, toPoint.Y - axisX.Y * t, toPoint.Z - axisX.Z * t);
                if (Compare.NZ(GetDistanceBeetveenTwoPoints3D(new Point(), across)))
                {
                    axisY = across;
                    break;
                }
            }
            // If X is vertical and all points are collinear, the fallback above is a zero vector,
            // so (1,0,0) is used instead.
            if (Compare.ZR(GetDistanceBeetveenTwoPoints3D(new Point(), axisY)))
            {
                axisY = new Vector(1.0, 0.0, 0.0);
            }
            // points[1] must differ from points[0], because axisX is built from the two of them.
            return new CoordinateSystem(new Point(points[0]), axisX, axisY);
        }

        public static Point GetSmallest(Point a, Point b)
        {
            // The result is taken component by component and may be neither input: (0,5,1) and
            // (3,2,4) give (0,2,1).
            return new Point(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
        }

        public static Point GetBiggest(Point a, Point b)
        {
            return new Point(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
        }

        public static double GetVectorLength2D(Point vector)
        {
            return GetVectorLength2D(vector.X, vector.Y);
        }

        public static double GetVectorLength2D(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }

        public static bool IsPointInLineSegment2D(Point start, Point end, Point point)
        {
            double length = GetDistanceBeetveenTwoPoints2D(start, end);
            // along is the projected distance from start, and across is the signed perpendicular
            // distance, taken as the 2D cross product divided by the length. With start (0,0) and
            // end (4,0), the point (2,0) passes, but (5,0) fails because along is 5, which is more
            // than 4.
            double along = ((point.X - start.X) * (end.X - start.X) + (point.Y - start.Y) * (end.Y - start.Y)) / length;
            double across = ((point.X - start.X) * (end.Y - start.Y) - (point.Y - start.Y) * (end.X - start.X)) / length;
            return Compare.ZR(across) && Compare.GE(along, 0.0) && Compare.LE(along, length);
        }

        public static void CopyPointPosition(Point target, Point source)
        {
            // The target is changed in place, so every holder of that Point object sees the new
            // position.
            target.X = source.X;
            target.Y = source.Y;
            target.Z = source.Z;
        }

        public static double GetDistancePointFromLine(Point point, Line line)
        {
            // The point is projected onto the unclamped line through Origin and Origin+Direction,
            // so Direction must be non-zero.
            Point foot = GetClosestPointBetweenPointAndLineSegment3D(point, line.Origin, line.Origin + line.Direction, false);
            return GetDistanceBeetveenTwoPoints3D(point, foot);
        }
    }
}
