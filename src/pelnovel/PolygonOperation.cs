/*
 * Unions two Tekla polygons in the XY plane with Clipper2 and turns each outer contour of the
 * result back into a Tekla polygon. ToPaths drops Z, so PolygonOperations gives every output point
 * the height of the first polygon's first point. GetPolygonOrientation separately tells clockwise
 * from counter-clockwise by signed area.
 */
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace pelnovel
{
    public class PolygonOperation
    {
        /// <summary>
        /// Decimal places that Clipper2 rounds coordinates to during the union.
        /// </summary>
        private const int Precision = 6;

        public enum PolygonOperationsEnum
        {
            UNION
        }

        public class PolygonWithHoles
        {
            public Polygon contourPolygon;
        }

        /// <summary>operation in the XY plane at the height of a's first point; outer contours come clockwise</summary>
        public List<PolygonWithHoles> PolygonOperations(Polygon a, Polygon b, PolygonOperationsEnum operation)
        {
            // An empty first polygon throws here, before any clipping is done.
            double z = (a.Points[0] as Point).Z;
            PathsD result = Clipper.Union(ToPaths(a), ToPaths(b), FillRule.NonZero, Precision);
            List<PolygonWithHoles> polygons = new List<PolygonWithHoles>();
            // Clipper2 gives outer contours positive area and holes negative, so holes are left
            // out; reversing the points then makes each contour clockwise.
            foreach (PathD path in result.Where(Clipper.IsPositive))
            {
                PolygonWithHoles polygon = new PolygonWithHoles { contourPolygon = new Polygon() };
                foreach (PointD point in Enumerable.Reverse(path))
                {
                    polygon.contourPolygon.Points.Add(new Point(point.x, point.y, z));
                }
                polygons.Add(polygon);
            }
            return polygons;
        }

        /// <summary>true when the polygon runs clockwise in XY</summary>
        public static bool GetPolygonOrientation(List<Point> points)
        {
            double area = 0.0;
            for (int i = 0; i < points.Count; i++)
            {
                Point next = points[(i + 1) % points.Count];
                // Shoelace terms that sum to twice the signed area: (0,0),(0,1),(1,1),(1,0) gives
                // 0, -1, -1, 0, a sum of -2, so clockwise; an empty or degenerate list gives 0 and
                // false.
                area += points[i].X * next.Y - next.X * points[i].Y;
            }
            return area < 0.0;
        }

        private static PathsD ToPaths(Polygon polygon)
        {
            PathD path = new PathD();
            foreach (Point point in polygon.Points)
            {
                path.Add(new PointD(point.X, point.Y));
            }
            return new PathsD { path };
        }
    }
}
