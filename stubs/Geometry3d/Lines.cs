// Stand-in for the Tekla Structures API: Tekla.Structures.Geometry3d lines, planes and coordinate systems.
using System.Collections;

namespace Tekla.Structures.Geometry3d
{
    public class Line
    {
        public Point Origin;
        public Vector Direction;

        public Line(Point point1, Point point2)
        {
            Origin = new Point(point1);
            Direction = new Vector(point2 - point1);
        }

        public Line(Point origin, Vector direction)
        {
            Origin = new Point(origin);
            Direction = new Vector(direction);
        }
    }

    public class LineSegment
    {
        public Point Point1;
        public Point Point2;

        public LineSegment()
            : this(new Point(), new Point())
        {
        }

        public LineSegment(Point point1, Point point2)
        {
            Point1 = point1;
            Point2 = point2;
        }
    }

    public class PolyLine
    {
        public ArrayList Points;

        public PolyLine(IEnumerable points)
        {
            Points = new ArrayList();
            foreach (Point point in points)
            {
                Points.Add(point);
            }
        }
    }

    /// <summary>
    /// Only the default constructor is given here, which makes a plane through the origin with
    /// normal +Z; Tekla's GeometricPlane can also be built from an origin and a normal, or from an
    /// origin and two axes.
    /// </summary>
    public class GeometricPlane
    {
        public Point Origin;
        public Vector Normal;

        public GeometricPlane()
        {
            Origin = new Point();
            Normal = new Vector(0.0, 0.0, 1.0);
        }

        public Vector GetNormal()
        {
            return Normal.GetNormal();
        }
    }

    public class CoordinateSystem
    {
        public Point Origin;
        public Vector AxisX;
        public Vector AxisY;

        public CoordinateSystem()
            : this(new Point(), new Vector(1.0, 0.0, 0.0), new Vector(0.0, 1.0, 0.0))
        {
        }

        public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
        {
            Origin = origin;
            AxisX = axisX;
            AxisY = axisY;
        }
    }
}
