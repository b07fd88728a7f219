/*
 * Checks the geometry the roof plug-in builds and the polygon helpers it relies on. Run clears the
 * model, stores the key=value attributes under the dialog's name and runs the plug-in on a 10000
 * by 6000 rectangle. The tests then read cut planes and contour plates back from the model.
 * Normal, PlateNormal and WindingXY turn those objects into unit normals and signed XY areas for
 * the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalbeRex;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Xunit;

namespace Tests
{
    /// <summary>The pelnovel geometry rules that the roof's plates and cuts rest on.</summary>
    public class PelnovelTests
    {
        private static readonly Point[] Rectangle = { new Point(0, 0, 0), new Point(10000, 0, 0), new Point(10000, 6000, 0), new Point(0, 6000, 0) };

        private static void Run(params string[] attributes)
        {
            Model.Clear();
            // Each attribute is split at '='; a repeated key makes ToDictionary throw.
            AttributesFile.Write(typeof(JalbeRexForm).FullName, attributes.ToDictionary(a => a.Split('=')[0], a => a.Split('=')[1]));
            PluginHost.Run(typeof(CSRoofPlatesm024Plugin), Rectangle.Select(p => new Point(p)).ToArray());
        }

        private static Vector Normal(Vector first, Vector second)
        {
            Vector normal = first.Cross(second);
            normal.Normalize();
            return normal;
        }

        private static Vector PlateNormal(ContourPlate plate)
        {
            List<Point> points = plate.Contour.ContourPoints.Cast<Point>().ToList();
            // Uses the edges leaving the first contour point, to the second and to the last point,
            // so the contour's winding sets the sign of the normal.
            return Normal(new Vector(points[1] - points[0]), new Vector(points[points.Count - 1] - points[0]));
        }

        private static double WindingXY(ContourPlate plate)
        {
            List<Point> points = plate.Contour.ContourPoints.Cast<Point>().ToList();
            // This is the shoelace sum, twice the signed XY area. The rectangle gives 2 × 10000 ×
            // 6000 = 120000000, positive because it runs anticlockwise seen from above.
            return points.Select((p, i) => p.X * points[(i + 1) % points.Count].Y - points[(i + 1) % points.Count].X * p.Y).Sum();
        }

        [Fact]
        public void FittingCutsAreVerticalAtTheRidgeAndSquareToThePlatesAtTheUpperLevel()
        {
            Run("FitPlates=0", "Level1MaxH=1500", "AngleEdge21=40");
            List<CutPlane> cuts = Model.Objects.OfType<CutPlane>().ToList();
            // Half the 6000 width at 40 degrees puts the ridge at 3000 × tan 40° ≈ 2517.3.
            List<CutPlane> ridge = cuts.Where(cut => Math.Abs(cut.Plane.Origin.Z - 3000 * Math.Tan(40 * Math.PI / 180)) < 1).ToList();
            // Counts only cuts at Z 1500 whose normal has a vertical part, so vertical cuts at
            // that height are left out.
            List<CutPlane> level = cuts.Where(cut => Math.Abs(cut.Plane.Origin.Z - 1500) < 1 && Math.Abs(Normal(cut.Plane.AxisX, cut.Plane.AxisY).Z) > 0.1).ToList();
            Assert.Equal(2, ridge.Count);
            Assert.All(ridge, cut => Assert.Equal(1, Math.Abs(Normal(cut.Plane.AxisX, cut.Plane.AxisY).Y), 6));
            Assert.Equal(8, level.Count);
            // A zero dot product means the cut's normal lies in the plate's plane, so the cut
            // stands square to the plate it trims.
            Assert.All(level, cut => Assert.Equal(0, Normal(cut.Plane.AxisX, cut.Plane.AxisY).Dot(PlateNormal((ContourPlate)cut.Father)), 6));
        }

        [Fact]
        public void JoinedPlatesKeepTheWindingOfTheSlopesTheyReplace()
        {
            Run("Level1MaxH=1000", "AngleEdge21=20", "JoinPlates=0");
            List<ContourPlate> plates = Model.Objects.OfType<ContourPlate>().ToList();
            Assert.Equal(2, plates.Count(plate => plate.Contour.ContourPoints.Count == 5));
            Assert.All(plates, plate => Assert.True(WindingXY(plate) > 0));
        }

        [Fact]
        public void ConvexityHoldsInEitherWinding()
        {
            List<Point> notched = new List<Point>(Rectangle);
            // Placing (5000, 3000) between (10000, 6000) and (0, 6000) makes a reflex corner.
            notched.Insert(3, new Point(5000, 3000, 0));
            Assert.True(PolygonHelpers.IsConvex(Rectangle.ToList()));
            Assert.True(PolygonHelpers.IsConvex(Rectangle.Reverse().ToList()));
            Assert.False(PolygonHelpers.IsConvex(notched));
            Assert.False(PolygonHelpers.IsConvex(Enumerable.Reverse(notched).ToList()));
        }

        [Fact]
        public void ShiftingTheEdgesOfFewerThanThreePointsLeavesThem()
        {
            List<Point> line = new List<Point> { new Point(0, 0, 0), new Point(1000, 0, 0) };
            PolygonHelpers.ShiftEdgePoints(line, new Model(), new List<double> { 100, 100 });
            PolygonHelpers.ShiftEdgePoints(line.GetRange(0, 1), new Model(), new List<double> { 100 });
            // GetRange copies the list but not the points, so these checks also cover the
            // one-point call.
            Assert.Equal(new[] { 0.0, 1000.0, 0.0, 0.0 }, new[] { line[0].X, line[1].X, line[0].Y, line[1].Y });
        }
    }
}
