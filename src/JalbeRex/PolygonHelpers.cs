/*
 * Geometry helpers for closed polygons given as ordered lists of Tekla points, mostly working in
 * the XY plane. IsCounterClockwise finds the winding from the first non-collinear triple of
 * consecutive points. ShiftEdgePoints and IsConvex both use that winding: the first moves edges
 * sideways, and the second classifies each turn between edges. The area methods use the shoelace
 * sum, built by the recursive CrossSumXY and CrossSumXZ, and the other methods are small
 * conversions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;

internal static class PolygonHelpers
{
    public static bool IsCounterClockwise(List<Point> points)
    {
        int current = 0;
        int next = current + 1;
        int afterNext = current + 2;
        double cross = 0.0;

        // Walks consecutive triples until one is not collinear; every point index is tried, with
        // next and afterNext wrapping to the start. Only the first non-zero turn decides the
        // result.
        while (Compare.EQ(cross, 0.0) && current < points.Count)
        {
            // Twice the signed triangle area, x1(y2−y3)+x2(y3−y1)+x3(y1−y2); for (0,0),(1,0),(0,1)
            // it gives 1, a counterclockwise turn.
            cross = points[next].X * points[afterNext].Y + points[current].X * points[next].Y + points[current].Y * points[afterNext].X;
            cross -= points[current].Y * points[next].X + points[next].Y * points[afterNext].X + points[current].X * points[afterNext].Y;

            current++;
            next++;
            afterNext++;

            if (next >= points.Count)
            {
                next -= points.Count;
            }
            if (afterNext >= points.Count)
            {
                afterNext -= points.Count;
            }
        }

        return Compare.GT(cross, 0.0);
    }

    /// <summary>
    /// Offsets match edges by index, so offsets[i] moves the edge from point i to point i+1;
    /// missing offsets become 0 and leave that edge in place.
    /// </summary>
    public static void ApplyOffsets(List<Point> points, Model model, params double[] offsets)
    {
        List<double> offsetList = new List<double>(points.Count);
        foreach (double offset in offsets)
        {
            offsetList.Add(offset);
        }
        while (offsetList.Count < points.Count)
        {
            offsetList.Add(0.0);
        }
        ShiftEdgePoints(points, model, offsetList);
    }

    public static void ShiftEdgePoints(List<Point> points, Model model, List<double> offsets)
    {
        // Pads a copy so the caller's list is not grown.
        List<double> edgeOffsets = new List<double>(offsets);
        while (edgeOffsets.Count < points.Count)
        {
            edgeOffsets.Add(0.0);
        }

        if (points.Count < 3)
        {
            return;
        }
        // Between Begin and End the edge's Y is changed, and the sign flips with winding so one
        // offset sign picks the same side for either point order.
        bool counterClockwise = IsCounterClockwise(points);

        for (int i = 0; i < points.Count; i++)
        {
            int next = (i + 1) % points.Count;
            int afterNext = (next + 1) % points.Count;
            int previous = (points.Count + i - 1) % points.Count;

            // The plane gets the edge midpoint, an X axis running along the edge and a Y axis
            // across it.
            Point center = Geo.GetCenterPoint3D(points[i], points[next]);
            Vector xAxis = new Vector(points[i].X - points[next].X, points[i].Y - points[next].Y, 0.0).GetNormal();
            Vector yAxis = new Vector(points[next].Y - points[i].Y, points[i].X - points[next].X, 0.0).GetNormal();

            SetPlane plane = new SetPlane(model);
            plane.AddPoints(new Point[] { points[i], points[next] });
            // Copies are taken because the next lines move points[i] and points[next] in place,
            // and the neighbouring edges must keep their old anchors.
            Point originalStart = new Point(points[i]);
            Point originalEnd = new Point(points[next]);

            plane.Begin(center, xAxis, yAxis);
            if (counterClockwise)
            {
                points[i].Y += edgeOffsets[i];
                points[next].Y += edgeOffsets[i];
            }
            else
            {
                points[i].Y -= edgeOffsets[i];
                points[next].Y -= edgeOffsets[i];
            }
            plane.End();

            // The moved edge is cut against the lines of the previous and next edges, and the
            // endpoints snap to those cuts so corners stay joined. Points are updated in place, so
            // each later edge starts from corners already moved.
            Line shiftedEdge = new Line(points[i], points[next]);
            Line previousEdge = new Line(originalStart, points[previous]);
            Line nextEdge = new Line(originalEnd, points[afterNext]);
            LineSegment startIntersection = Intersection.LineToLine(shiftedEdge, previousEdge);
            LineSegment endIntersection = Intersection.LineToLine(shiftedEdge, nextEdge);

            points[i].X = startIntersection.Point1.X;
            points[i].Y = startIntersection.Point1.Y;
            points[i].Z = startIntersection.Point1.Z;
            points[next].X = endIntersection.Point1.X;
            points[next].Y = endIntersection.Point1.Y;
            points[next].Z = endIntersection.Point1.Z;
        }
    }

    public static Point RoundCoordinates(this Point point, int digits)
    {
        // Negative digit counts are mirrored, so −2 rounds like 2: (1.234, 5.678, 0) gives (1.23,
        // 5.68, 0); a new point is returned.
        if (digits < 0)
        {
            digits = Math.Abs(digits);
        }
        return new Point
        {
            X = Math.Round(point.X, digits),
            Y = Math.Round(point.Y, digits),
            Z = Math.Round(point.Z, digits)
        };
    }

    public static double GetAreaXY(List<Point> points)
    {
        if (points.Count < 3)
        {
            return 0.0;
        }
        // A copy of the list gets the first point appended to close the ring; the square
        // (0,0),(2,0),(2,2),(0,2) sums 0+4+4+0=8, so the area is 4, and Abs drops the winding
        // sign.
        return Math.Abs(CrossSumXY(new List<Point>(points) { new Point(points[0]) }) / 2.0);
    }

    public static double GetAreaXZ(List<Point> points)
    {
        if (points.Count < 3)
        {
            return 0.0;
        }
        return Math.Abs(CrossSumXZ(new List<Point>(points) { new Point(points[0]) }) / 2.0);
    }

    public static bool IsConvex(List<Point> points)
    {
        bool convex = true;
        bool counterClockwise = IsCounterClockwise(points);
        List<LineSegment> segments = new List<LineSegment>();

        for (int i = 0; i < points.Count; i++)
        {
            int next = (i + 1) % points.Count;
            segments.Add(new LineSegment(points[i], points[next]));
        }

        for (int i = 0; i < segments.Count; i++)
        {
            int next = (i + 1) % points.Count;
            Vector first = Geo.GetVectorLineSegment(segments[i]);
            Vector second = Geo.GetVectorLineSegment(segments[next]);
            // Example for counterclockwise order: a left turn of π/2 yields 3π/2 here, and the
            // flip below gives π/2, so it stays convex. A right turn yields π/2, which flips to
            // 3π/2, above π, so the corner is reflex.
            double angle = GetSignedAngle(first, second);
            if (counterClockwise)
            {
                angle = 2 * Math.PI - angle;
            }

            if (Compare.GT(angle, Math.PI) && Compare.NE(angle, 0.0) && Compare.NE(angle, 2 * Math.PI))
            {
                convex = false;
                break;
            }
        }

        return convex;
    }

    /// <summary>
    /// Cast throws if any element is not a Point.
    /// </summary>
    public static List<Point> ToPointList(this ArrayList list)
    {
        return list.Cast<Point>().ToList();
    }

    /// <summary>
    /// Folds degrees into 0–180: −90 becomes 270, then 90; 400 becomes 40; 190 becomes 10.
    /// </summary>
    public static double NormalizeAngle(this double angle)
    {
        double result = angle;
        while (Compare.LT(result, 0.0))
        {
            result += 360.0;
        }

        if (Compare.GT(result, 180.0))
        {
            while (Compare.GT(result, 360.0))
            {
                result -= 360.0;
            }
            if (Compare.GT(result, 180.0))
            {
                result -= 180.0;
            }
        }

        return result;
    }

    private static double GetSignedAngle(Vector first, Vector second)
    {
        double angle = first.GetAngleBetween(second);
        // Turns with a positive Z cross product map to 2π minus the angle, so the result spans 0
        // to 2π.
        if (Compare.GT(first.Cross(second).Z, 0.0))
        {
            angle = 2 * Math.PI - angle;
        }
        return angle;
    }

    private static double CrossSumXY(List<Point> points)
    {
        if (points.Count < 2)
        {
            return 0.0;
        }
        // Adds x_i·y_{i+1} − x_{i+1}·y_i for the first pair, then recurses on a copy without the
        // first point, one level per point.
        double term = points[0].X * points[1].Y - points[1].X * points[0].Y;
        List<Point> rest = new List<Point>(points);
        rest.RemoveAt(0);
        return term + CrossSumXY(rest);
    }

    private static double CrossSumXZ(List<Point> points)
    {
        if (points.Count < 2)
        {
            return 0.0;
        }
        double term = points[0].X * points[1].Z - points[1].X * points[0].Z;
        List<Point> rest = new List<Point>(points);
        rest.RemoveAt(0);
        return term + CrossSumXZ(rest);
    }
}
