/*
 * Provides intersection helpers for lines, segments, circles, planes and part solids. The line and
 * segment versions share Crossing, which finds the closest points of two lines and accepts them
 * only if they coincide within Compare's tolerance and lie inside the required ranges. Methods
 * that take a ref list always replace it with a new list, so an empty list means no intersection.
 * The input points are read but not changed.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace pelnovel
{
    public static class Intersect
    {
        public static Line IntersectPlaneToPlane(GeometricPlane plane1, GeometricPlane plane2)
        {
            // This passes the call straight to Tekla's Intersection.PlaneToPlane.
            return Intersection.PlaneToPlane(plane1, plane2);
        }

        public static void IntersectLineToLineSegment3D(Line line, LineSegment segment, ref List<Point> points)
        {
            // The caller's list is replaced rather than appended to. The line is unbounded and
            // only the segment is range-checked; unlike the segment version, this method returns
            // nothing, so the caller must check the list.
            points = new List<Point>();
            Point crossing = Crossing(line.Origin, line.Direction, false, segment.Point1, new Vector(segment.Point2 - segment.Point1));
            if (crossing != null)
            {
                points.Add(crossing);
            }
        }

        public static bool IntersectLineSegmentToLineSegment3D(LineSegment segment1, LineSegment segment2, ref List<Point> points)
        {
            return IntersectLineSegmentToLineSegment3D(segment1.Point1, segment1.Point2, segment2.Point1, segment2.Point2, ref points);
        }

        public static bool IntersectLineSegmentToLineSegment3D(Point start1, Point end1, Point start2, Point end2, ref List<Point> points)
        {
            points = new List<Point>();
            Point crossing = Crossing(start1, new Vector(end1 - start1), true, start2, new Vector(end2 - start2));
            if (crossing != null)
            {
                points.Add(crossing);
            }
            // The return value duplicates the list check: true exactly when one point was added.
            return crossing != null;
        }

        /// <summary>crossings of the infinite line through point1 and point2 with the circle, in XY</summary>
        public static void IntersectLineToCircle2D(Point point1, Point point2, Point center, double radius, ref List<Point> points)
        {
            points = new List<Point>();
            double length = Geo.GetDistanceBeetveenTwoPoints2D(point1, point2);
            // This is the unit direction of the line, so point1 and point2 must differ in XY.
            double dx = (point2.X - point1.X) / length, dy = (point2.Y - point1.Y) / length;
            double along = (center.X - point1.X) * dx + (center.Y - point1.Y) * dy;
            // foot is the closest point on the line to the centre, and its Z comes from point1.
            Point foot = new Point(point1.X + dx * along, point1.Y + dy * along, point1.Z);
            double distance = Geo.GetDistanceBeetveenTwoPoints2D(foot, center);
            // A tangent line, within tolerance, gives a single point rather than two that are
            // nearly equal.
            if (Compare.EQ(distance, radius))
            {
                points.Add(foot);
            }
            else if (distance < radius)
            {
                double half = Math.Sqrt(radius * radius - distance * distance);
                // For example, the line through (0,0) and (1,0) with centre (5,3) and radius 5
                // gives along 5, foot (5,0), distance 3 and half 4. The result is (1,0) then
                // (9,0), ordered along the direction from point1 to point2.
                points.Add(new Point(foot.X - dx * half, foot.Y - dy * half, foot.Z));
                points.Add(new Point(foot.X + dx * half, foot.Y + dy * half, foot.Z));
            }
        }

        /// <summary>null when the ray is parallel to the plane, or when forwardOnly and the plane lies behind the ray's origin</summary>
        public static Point RayToPlaneIntersection3D(Point origin, Vector direction, Vector planeNormal, Point planePoint, bool forwardOnly)
        {
            // A zero dot product between the direction and the normal means the ray runs parallel
            // to the plane.
            double denominator = direction.X * planeNormal.X + direction.Y * planeNormal.Y + direction.Z * planeNormal.Z;
            if (Compare.ZR(denominator))
            {
                return null;
            }
            // t is measured in multiples of direction, so the result does not depend on the
            // direction's length.
            double t = ((planePoint.X - origin.X) * planeNormal.X + (planePoint.Y - origin.Y) * planeNormal.Y + (planePoint.Z - origin.Z) * planeNormal.Z) / denominator;
            if (forwardOnly && t < 0.0)
            {
                return null;
            }
            return new Point(origin.X + direction.X * t, origin.Y + direction.Y * t, origin.Z + direction.Z * t);
        }

        /// <summary>the vertices of each face of the part's solid, in the current work plane</summary>
        public static List<List<Point>> GetPartFacesPoints(Part part, Solid.SolidCreationTypeEnum type)
        {
            List<List<Point>> result = new List<List<Point>>();
            var faces = part.GetSolid(type).GetFaceEnumerator();
            while (faces.MoveNext())
            {
                List<Point> facePoints = new List<Point>();
                // All loops of a face go into one list with no separator, so the points of inner
                // loops follow the outer loop's points directly.
                var loops = (faces.Current as Tekla.Structures.Solid.Face).GetLoopEnumerator();
                while (loops.MoveNext())
                {
                    var vertices = (loops.Current as Tekla.Structures.Solid.Loop).GetVertexEnumerator();
                    while (vertices.MoveNext())
                    {
                        // Each vertex is copied into a new Point, so callers can change the
                        // results without affecting the solid.
                        facePoints.Add(new Point(vertices.Current as Point));
                    }
                }
                result.Add(facePoints);
            }
            return result;
        }

        /// <summary>the point where the line p + t d (a segment for t in [0, 1] when firstIsSegment) meets the segment q + s e, s in [0, 1]; null if none</summary>
        private static Point Crossing(Point p, Vector d, bool firstIsSegment, Point q, Vector e)
        {
            double dd = d.X * d.X + d.Y * d.Y + d.Z * d.Z, ee = e.X * e.X + e.Y * e.Y + e.Z * e.Z, de = d.X * e.X + d.Y * e.Y + d.Z * e.Z;
            double dw = d.X * (p.X - q.X) + d.Y * (p.Y - q.Y) + d.Z * (p.Z - q.Z), ew = e.X * (p.X - q.X) + e.Y * (p.Y - q.Y) + e.Z * (p.Z - q.Z);
            double denominator = dd * ee - de * de;
            // The denominator equals |d|²|e|²sin²θ, so this square root is |sinθ|. The parallel
            // test is therefore on the angle, not on the lengths.
            if (Compare.ZR(Math.Sqrt(Math.Max(denominator, 0.0) / (dd * ee))))
            {
                return null;
            }
            // t and s are the parameters of the mutually closest points on the two lines.
            double t = (de * ew - ee * dw) / denominator, s = (dd * ew - de * dw) / denominator;
            Point onFirst = new Point(p.X + d.X * t, p.Y + d.Y * t, p.Z + d.Z * t);
            Point onSecond = new Point(q.X + e.X * s, q.Y + e.Y * s, q.Z + e.Z * s);
            // Multiplying by |d| turns t into a length, so the tolerance applies in model units
            // along the segment rather than as a fraction of it.
            bool inFirst = !firstIsSegment || Compare.GE(t * Math.Sqrt(dd), 0.0) && Compare.LE(t * Math.Sqrt(dd), Math.Sqrt(dd));
            bool inSecond = Compare.GE(s * Math.Sqrt(ee), 0.0) && Compare.LE(s * Math.Sqrt(ee), Math.Sqrt(ee));
            // Skew lines fail the coincidence check and give null, even when the closest points
            // lie within both ranges.
            return inFirst && inSecond && Geo.CompareTwoPoints3D(onFirst, onSecond) ? onSecond : null;
        }
    }
}
