/*
 * Runs the roof plug-in end to end, as the host does, and checks what it leaves in the model. Run
 * clears the model and the list of drawn graphics, writes the key=value attributes under the
 * dialog's name and runs on new points copied from the picked ones. It then returns whether the
 * run succeeded. Plates, Contour and Slope read the resulting plates back. Most tests use the
 * 10000 by 6000 rectangle, so heights follow from its 3000 half-width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalbeRex;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Xunit;

namespace Tests
{
    /// <summary>The plug-in run from four picked points, as the host runs it.</summary>
    public class RoofTests
    {
        private static readonly Point[] Rectangle = { new Point(0, 0, 0), new Point(10000, 0, 0), new Point(10000, 6000, 0), new Point(0, 6000, 0) };

        private static bool Run(Point[] points, params string[] attributes)
        {
            Model.Clear();
            GraphicsDrawer.Drawn.Clear();
            AttributesFile.Write(typeof(JalbeRexForm).FullName, attributes.ToDictionary(a => a.Split('=')[0], a => a.Split('=')[1]));
            return PluginHost.Run(typeof(CSRoofPlatesm024Plugin), points.Select(p => new Point(p)).ToArray());
        }

        private static List<ContourPlate> Plates()
        {
            return Model.Objects.OfType<ContourPlate>().ToList();
        }

        private static List<Point> Contour(ContourPlate plate)
        {
            return plate.Contour.ContourPoints.Cast<Point>().ToList();
        }

        private static double Slope(ContourPlate plate)
        {
            // rise of the plate's highest point over its distance from the plate's eave (the points at Z 0)
            List<Point> eave = Contour(plate).Where(p => Math.Abs(p.Z) < 0.1).ToList();
            Point top = Contour(plate).OrderBy(p => p.Z).Last();
            Vector along = new Vector(eave[1] - eave[0]);
            along.Normalize();
            Vector toTop = new Vector(top.X - eave[0].X, top.Y - eave[0].Y, 0);
            // Removing the part of toTop that runs along the eave leaves the horizontal run square
            // to the eave; a run of 3000 at 40 degrees pairs with a rise of about 2517.
            double run = new Vector(toTop - along * toTop.Dot(along)).GetLength();
            return Math.Atan(top.Z / run) * 180 / Math.PI;
        }

        [Fact]
        public void DefaultsGiveFourPlatesRisingAt40DegreesToARidgeAndHips()
        {
            Assert.True(Run(Rectangle));
            List<ContourPlate> plates = Plates();
            Assert.Equal(4, plates.Count);
            foreach (ContourPlate plate in plates)
            {
                Assert.Equal(40, Slope(plate), 1);
                Assert.Equal("PL10", plate.Profile.ProfileString);
                Assert.Equal(3000 * Math.Tan(40 * Math.PI / 180), Contour(plate).Max(p => p.Z), 1);
            }
            // The long sides give four-point plates and the short sides three-point hip ends, in
            // the order of the picked edges.
            Assert.Equal(new[] { 4, 3, 4, 3 }, plates.Select(p => p.Contour.ContourPoints.Count));
            Assert.Equal(new[] { "RoofPlate1", "RoofPlate2", "RoofPlate3", "RoofPlate4" }, plates.Select(p => p.Label));
        }

        [Fact]
        public void SlopesInPercentAreTurnedIntoTheirAngle()
        {
            // A slope of 100 percent is a rise equal to its run, and atan(1) is 45 degrees.
            Run(Rectangle, "TypeOfAngles=0", "AngleEdge11=100", "AngleEdge12=100");
            Assert.All(Plates(), plate => Assert.Equal(45, Slope(plate), 1));
        }

        [Fact]
        public void UpperLevelCutsThePlatesAndAddsAFlatTop()
        {
            Run(Rectangle, "Level1MaxH=1000");
            List<ContourPlate> plates = Plates();
            Assert.Equal(5, plates.Count);
            Assert.All(plates, plate => Assert.True(Contour(plate).Max(p => p.Z) <= 1000.001));
            // The fifth plate is the flat top, with every point at the level height.
            Assert.All(Contour(plates[4]), p => Assert.Equal(1000, p.Z, 3));
            // the first slope closes below the level: the flat top is still made, from the next slope
            Assert.True(Run(new[] { new Point(10000, 6000, 0), new Point(9000, 6000, 0), new Point(0, 0, 0), new Point(10000, 0, 0) }, "Level1MaxH=800"));
            Assert.Contains(Plates(), plate => Contour(plate).All(p => Math.Abs(p.Z - 800) < 0.001));
        }

        [Fact]
        public void JoiningMergesTheLowerAndUpperPlatesOfOneSlope()
        {
            Run(Rectangle, "Level1MaxH=1000", "AngleEdge21=20");
            // Without joining there are 8 plates. With JoinPlates=0 there are 6, two of them
            // five-point plates, one for each merged lower and upper pair.
            Assert.Equal(8, Plates().Count);
            Run(Rectangle, "Level1MaxH=1000", "AngleEdge21=20", "JoinPlates=0");
            Assert.Equal(6, Plates().Count);
            Assert.Equal(2, Plates().Count(plate => plate.Contour.ContourPoints.Count == 5));
        }

        [Fact]
        public void ApexModeRaisesTheRidgeToTheApexHeightBehindThePlates()
        {
            Run(Rectangle, "ApexType=1", "ApexY=1500");
            List<ContourPlate> plates = Plates();
            Assert.Equal(4, plates.Count);
            // All plates peak at the ApexY height of 1500 instead of ≈ 2517, and they are placed
            // with depth BEHIND.
            Assert.All(plates, plate => Assert.Equal(1500, Contour(plate).Max(p => p.Z), 1));
            Assert.All(plates, plate => Assert.Equal(Position.DepthEnum.BEHIND, plate.Position.Depth));
        }

        [Theory]
        [InlineData(1, -383, -229.8)]
        [InlineData(2, -383, -383)]
        [InlineData(3, -229.8, -229.8)]
        public void HangOversLengthenTheSlopesPastTheEaves(int type, double firstY, double secondX)
        {
            // Overhangs run along the 40 degree slope: 500 × cos 40° ≈ 383 and 300 × cos 40° ≈
            // 229.8 out from the eave. The expected values show type 1 giving 500 to the first
            // plate and 300 to the second, type 2 giving 500 to both and type 3 giving 300 to
            // both.
            Run(Rectangle, "HangOverType=" + type, "HangOverA=500", "HangOverB=300", "HangOverC=500", "HangOverD=300");
            List<ContourPlate> plates = Plates();
            Assert.Equal(firstY, Contour(plates[0]).Min(p => p.Y), 1);
            Assert.Equal(secondX, Contour(plates[1]).Min(p => p.X), 1);
            Assert.True(Contour(plates[0]).Min(p => p.Z) < -100);
        }

        [Fact]
        public void FittingCutsEachPlateAtItsNeighbours()
        {
            Run(Rectangle);
            // The default FitPlates value makes no cut planes. FitPlates=0 makes 10, and every
            // plate is the father of at least one.
            Assert.Empty(Model.Objects.OfType<CutPlane>());
            Run(Rectangle, "FitPlates=0");
            List<CutPlane> cuts = Model.Objects.OfType<CutPlane>().ToList();
            Assert.Equal(10, cuts.Count);
            Assert.All(Plates(), plate => Assert.Contains(cuts, cut => cut.Father.Identifier.ID == plate.Identifier.ID));
        }

        [Theory]
        [InlineData(1, 0, 0, 14)]
        [InlineData(2, 0, 14, 0)]
        [InlineData(3, 4, 14, 14)]
        public void CreateModeChoosesPlatesControlLinesAndPreview(int mode, int plates, int lines, int drawn)
        {
            // TypeOfCreate follows the dialog's list. Mode 1 is preview only, with 14 drawn items;
            // mode 2 gives 14 control lines; mode 3 gives plates, lines and preview together.
            Run(Rectangle, "TypeOfCreate=" + mode);
            Assert.Equal(plates, Plates().Count);
            Assert.Equal(lines, Model.Objects.OfType<ControlLine>().Count());
            Assert.Equal(drawn, GraphicsDrawer.Drawn.Count);
        }

        [Fact]
        public void UserAttributesAreWrittenByTheirTypeAndTheAreaOnlyWhenAsked()
        {
            // UDA type 0 writes text, type 1 an integer and type 2 a double. Since x12 is no
            // integer, NUM is left out.
            Run(Rectangle, "UDAName1=USER1", "UDAType1=0", "UDAValue1=abc", "UDAName2=NUM", "UDAType2=1", "UDAValue2=x12",
                "UDAName3=D", "UDAType3=2", "UDAValue3=2.5", "UDAName4=N", "UDAType4=1", "UDAValue4=7", "UDAAreaWrite=1");
            Dictionary<string, object> properties = Model.UserProperties(Plates()[0]);
            Assert.Equal("abc", properties["USER1"]);
            Assert.Equal(2.5, properties["D"]);
            Assert.Equal(7, properties["N"]);
            Assert.False(properties.ContainsKey("NUM"));
            // UDAAreaWrite=1 leaves ROOF_AREA out, while the default run below writes it.
            Assert.False(properties.ContainsKey("ROOF_AREA"));
            Run(Rectangle);
            Assert.Equal(27.41, (double)Model.UserProperties(Plates()[0])["ROOF_AREA"], 2);
        }

        [Fact]
        public void TwoEqualPointsOrThreeInALineCreateNothing()
        {
            // Two equal points, and then three points in a line along X, each make the run fail
            // and leave nothing in the model.
            Assert.False(Run(new[] { new Point(0, 0, 0), new Point(0, 0, 0), new Point(10000, 6000, 0), new Point(0, 6000, 0) }));
            Assert.Empty(Model.Objects);
            Assert.False(Run(new[] { new Point(0, 0, 0), new Point(5000, 0, 0), new Point(10000, 0, 0), new Point(0, 6000, 0) }));
            Assert.Empty(Model.Objects);
        }
    }
}
