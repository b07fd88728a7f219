/*
 * Checks the bar summary that RebarInfo builds from rebar: segment lengths, bending angles,
 * longest segments and reversal. Bar makes a single bar through the given points with one zero
 * bend radius. LBar is a size 12 bar with legs of 1000 and 500 at a right angle. Circle is a group
 * with one radius and one spacing, running from Z 0 up to the given height.
 */
using System;
using System.Linq;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Xunit;

namespace Tests
{
    public class RebarTests
    {
        private static SingleRebar Bar(string size, params Point[] points)
        {
            var bar = new SingleRebar { Size = size };
            bar.Polygon.Points.AddRange(points);
            bar.RadiusValues.Add(0.0);
            return bar;
        }

        private static SingleRebar LBar()
        {
            return Bar("12", new Point(0, 0, 0), new Point(1000, 0, 0), new Point(1000, 500, 0));
        }

        private static CircleRebarGroup Circle(CircleRebarGroup.CircleRebarGroupStirrupTypeEnum type, double height, double spacing)
        {
            var group = new CircleRebarGroup { Size = "12", StirrupType = type, StartPoint = new Point(0, 0, 0), EndPoint = new Point(0, 0, height) };
            group.RadiusValues.Add(200.0);
            group.Spacings.Add(spacing);
            return group;
        }

        private static double[] Hooked(double angle)
        {
            var bar = LBar();
            bar.StartHook = new RebarHookData { Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK, Angle = angle, Length = 100 };
            bar.EndHook = new RebarHookData { Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK, Angle = angle, Length = 100 };
            // Both ends get the same custom hook of length 100, so four lengths come back: a hook
            // leg, the two bar legs and a second hook leg.
            return new RebarInfo(bar, 0).Select(segment => segment.Length).ToArray();
        }

        [Fact]
        public void LShapedBarSegmentsGrowByTheDiameterAndTheEndsByHalf()
        {
            var info = new RebarInfo(LBar(), 0);

            // Each leg comes out 6 longer than its point-to-point length, half of size 12: 1000
            // gives 1006 and 500 gives 506.
            Assert.Equal(new[] { 1006.0, 506.0 }, info.Select(segment => segment.Length));
            Assert.Equal(90, info.BendingYAngles[1], 6);
            Assert.Equal(1006, info.LongestSegment2D.Length);
            Assert.Equal(1006, info.LongestSegment3D.Length);
        }

        [Fact]
        public void SizeThatIsNotAPlainNumberIsReadByTheSizePattern()
        {
            double leg = 500 / Math.Sqrt(2);
            // The second leg turns through 45 degrees and is still 500 long, since each of its
            // sides is 500/√2; the expected lengths equal those of the right-angled bar.
            Point[] points = { new Point(0, 0, 0), new Point(1000, 0, 0), new Point(1000 + leg, leg, 0) };

            var plain = new RebarInfo(Bar("12", points), 0);
            var withUnit = new RebarInfo(Bar("12mm", points), 0);

            Assert.Equal(new[] { 1006.0, 506.0 }, plain.Select(segment => segment.Length));
            Assert.Equal(plain.Select(segment => segment.Length), withUnit.Select(segment => segment.Length));
        }

        [Fact]
        public void HooksAddALegAtEachEndAndABendOver90DegreesIsMeasuredAsOne()
        {
            Assert.Equal(new[] { 108.5, 1014.5, 514.5, 108.5 }, Hooked(45));
            // Against the unhooked 1006 and 506, a 45 degree hook adds 8.5 to each bar leg and a
            // 135 degree hook adds 10.
            Assert.Equal(new[] { 112.0, 1016.0, 516.0, 112.0 }, Hooked(135));
            // a start hook over 90 degrees before an acute bend is measured as the same hook at the end
            RebarHookData hook = new RebarHookData { Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK, Angle = 135, Length = 100, Radius = 20 };
            SingleRebar start = Bar("12", new Point(0, 0, 0), new Point(1000, 0, 0), new Point(500, 500, 0));
            SingleRebar end = Bar("12", new Point(500, 500, 0), new Point(1000, 0, 0), new Point(0, 0, 0));
            start.StartHook = hook;
            end.EndHook = hook;
            // The second bar is the first one traced backwards, so its lengths read in reverse
            // must equal the first bar's.
            Assert.Equal(new RebarInfo(end, 0).Select(segment => segment.Length).Reverse(), new RebarInfo(start, 0).Select(segment => segment.Length));
        }

        [Fact]
        public void CircleGroupIsOneSegmentRoundItsRadius()
        {
            var stirrups = Circle(CircleRebarGroup.CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_POLYGONAL, 300, 100);
            stirrups.StartPointOffsetValue = 100;
            stirrups.EndPointOffsetValue = 50;
            var spiral = Circle(CircleRebarGroup.CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_SPIRAL, 600, 150);

            var stirrup = new RebarInfo(stirrups, 0);
            var turns = new RebarInfo(spiral, 0);

            // Radius 200 gives a circumference of 2π × 200 ≈ 1256.6. The offsets of 100 and 50
            // take 150 off, which leaves ≈ 1106.6.
            Assert.Equal(2 * Math.PI * 200 - 150, stirrup.Single().Length, 6);
            // The last bending angle is that arc as a share of 360 degrees: 360 × 1106.6 / 1256.6
            // ≈ 317.
            Assert.Equal(360 * (2 * Math.PI * 200 - 150) / (2 * Math.PI * 200), stirrup.BendingYAngles.Last(), 6);
            // A spiral 600 high at spacing 150 makes 600 / 150 = 4 turns, so its length is 4 ×
            // 1256.6 ≈ 5026.5.
            Assert.Equal(2 * Math.PI * 200 * 4, turns.Single().Length, 3);
        }

        [Fact]
        public void ReverseTurnsTheSummaryRound()
        {
            var info = new RebarInfo(LBar(), 0);

            info.Reverse();

            Assert.Equal(new[] { 506.0, 1006.0 }, info.Select(segment => segment.Length));
            Assert.Equal(1006, info.LongestSegment3D.Length);
            Assert.Equal(1006, info.LongestSegment2D.Length);
            // After reversing, the geometry starts from the bar's old end point (1000, 500, 0).
            Assert.Equal(500, info.Geometry.First().Y);
        }
    }
}
