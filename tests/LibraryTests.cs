/*
 * These tests call the pelnovel helpers, that is the UI drawing methods, Geo's polygon helpers and
 * MessageBoxDialog, and read back what the GraphicsDrawer stub recorded. Draw clears the record
 * under its lock, runs the drawing and returns a copy. Seen turns each recorded drawing of one
 * kind into its text followed by its points, which lets the expected results be written as short
 * strings. All drawing tests share the static Square, a 1000 mm square at Z 0, so no helper may
 * change its points.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        private static readonly List<Point> Square = new List<Point> { new Point(0, 0, 0), new Point(1000, 0, 0), new Point(1000, 1000, 0), new Point(0, 1000, 0) };

        // The roof preview draws into the same view from other test classes running in parallel: hold it while drawing.
        private static List<GraphicsDrawer.Drawing> Draw(Action draw)
        {
            // Record takes the same lock, and Monitor locks are reentrant, so drawing on this
            // thread goes on while drawing from any other thread waits. That keeps other threads'
            // drawings out of the copy.
            lock (GraphicsDrawer.Drawn)
            {
                GraphicsDrawer.Drawn.Clear();
                draw();
                return GraphicsDrawer.Drawn.ToList();
            }
        }

        private static IEnumerable<string> Seen(IEnumerable<GraphicsDrawer.Drawing> drawn, string kind)
        {
            // The text and the points are joined without a separator, each point formatted with at
            // most one decimal in the invariant culture. A text " 0" at the origin gives "
            // 0(0,0,0)"; a segment with no text gives "(0,0,0) (1000,0,0)".
            return drawn.Where(d => d.Kind == kind).Select(d => (d.Text ?? string.Empty) + string.Join(" ", d.Points.Select(p => string.Format(CultureInfo.InvariantCulture, "({0:0.#},{1:0.#},{2:0.#})", p.X, p.Y, p.Z))));
        }

        [Fact]
        public void MessageDialogReturnsTheCheckBoxStateAfterOk()
        {
            using (MessageBoxDialog dialog = new MessageBoxDialog { MessageText = "Roof plates created" })
            {
                // Shown fires once ShowDialog has displayed the dialog. The handler ticks the box
                // and clicks OK, which ends the modal loop. Both controls are looked up by name
                // among the dialog's direct children.
                dialog.Shown += (sender, e) =>
                {
                    ((CheckBox)dialog.Controls["dontshowCheckBox"]).Checked = true;
                    ((Button)dialog.Controls["OK_bt"]).PerformClick();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.True(dialog.CheckShow);
                Assert.Equal("Do not show this window again", dialog.Controls["dontshowCheckBox"].Text);
            }
        }

        [Fact]
        public void DrawHelpersSendTheNumberedFilledPolygonAndItsPlaneToTheView()
        {
            bool filled = false;
            CoordinateSystem plane = Geo.GetCoordinateSystemFromPolygon(Square);
            List<GraphicsDrawer.Drawing> drawn = Draw(() =>
            {
                UI.DrawPolygon(Square, UI.blue, UI.DrawPolygonTextType.PointIndex);
                filled = UI.DrawFilledPolygon(Square, UI.green);
                UI.DrawPlane(plane);
            });
            Assert.True(filled);
            // Both axes of the polygon's coordinate system come out 1000 long, the length of the
            // square's sides.
            Assert.Equal(new[] { 1000.0, 1000.0 }, new[] { plane.AxisX.GetLength(), plane.AxisY.GetLength() });
            // Four edges, the last one closing the square back to its first corner.
            Assert.Equal(new[] { "(0,0,0) (1000,0,0)", "(1000,0,0) (1000,1000,0)", "(1000,1000,0) (0,1000,0)", "(0,1000,0) (0,0,0)" }, Seen(drawn, "LineSegment").Take(4));
            Assert.Equal(new[] { " 0(0,0,0)", " 1(1000,0,0)", " 2(1000,1000,0)", " 3(0,1000,0)" }, Seen(drawn, "Text").Take(4));
            // Reference equality: the filled polygon is drawn twice, front and back, both with the
            // very Color object passed in.
            Assert.Equal(2, drawn.Count(d => d.Kind == "Polygon" && d.Color == UI.green));
            // After the square's four edges come the three axes drawn by DrawPlane.
            List<GraphicsDrawer.Drawing> axes = drawn.Where(d => d.Kind == "LineSegment").Skip(4).ToList();
            Assert.Equal(3, axes.Count);
            // Each axis is drawn 1500 long, even though the plane's axes are 1000 long, and the Z
            // axis runs straight along Z.
            Assert.All(axes, d => Assert.Equal(1500, Distance.PointToPoint(d.Points[0], d.Points[1]), 6));
            Assert.Equal(1500, Math.Abs(axes[2].Points[1].Z - axes[2].Points[0].Z), 6);
            // After the four corner labels come the axis labels, then an empty text where
            // DrawPlane puts its comment when none is given. The Z label starts with a space.
            Assert.Equal(new[] { "X", "Y", " Z", "" }, drawn.Where(d => d.Kind == "Text").Skip(4).Select(d => d.Text));
        }

        [Theory]
        [InlineData(UI.DrawPolygonTextType.None, new string[0])]
        [InlineData(UI.DrawPolygonTextType.PointIndex, new[] { " 0", " 1", " 2", " 3" })]
        [InlineData(UI.DrawPolygonTextType.InputText, new[] { " ridge", " ridge", " ridge", " ridge" })]
        [InlineData(UI.DrawPolygonTextType.InputTextAndPointIndex, new[] { " ridge Point: 0", " ridge Point: 1", " ridge Point: 2", " ridge Point: 3" })]
        public void DrawPolygonLabelsTheCornersByTextType(UI.DrawPolygonTextType type, string[] labels)
        {
            List<GraphicsDrawer.Drawing> drawn = Draw(() => UI.DrawPolygon(Square, UI.red, type, "ridge"));
            // Every text type draws the same four edges; only the corner labels change.
            Assert.Equal(4, drawn.Count(d => d.Kind == "LineSegment"));
            Assert.Equal(labels, drawn.Where(d => d.Kind == "Text").Select(d => d.Text));
        }

        [Fact]
        public void DrawPolygonShiftsTheDrawingByTheOffsetsNotThePoints()
        {
            // Offsets 10, 20 and 30 are added to X, Y and Z of what is drawn, so corner 0 is drawn
            // at (10,20,30).
            List<GraphicsDrawer.Drawing> drawn = Draw(() => UI.DrawPolygon(Square, UI.red, UI.DrawPolygonTextType.PointIndex, "", 10, 20, 30));
            Assert.Equal("(10,20,30) (1010,20,30)", Seen(drawn, "LineSegment").First());
            Assert.Equal(" 0(10,20,30)", Seen(drawn, "Text").First());
            // The shared square must keep its coordinates, or every later drawing test would start
            // from shifted points.
            Assert.Equal(0, Square[0].X);
        }

        [Fact]
        public void DrawFilledPolygonDrawsTheBackSideReversedUnlessOneSided()
        {
            List<GraphicsDrawer.Drawing> twoSided = Draw(() => Assert.True(UI.DrawFilledPolygon(Square, UI.green)));
            // Passing false draws only the front side. Without it, a second polygon follows with
            // the corners in reverse order, as the expected strings show.
            List<GraphicsDrawer.Drawing> oneSided = Draw(() => Assert.True(UI.DrawFilledPolygon(Geo.ConvertPolygon(Square), UI.green, false)));
            Assert.Equal(new[] { "(0,0,0) (1000,0,0) (1000,1000,0) (0,1000,0)", "(0,1000,0) (1000,1000,0) (1000,0,0) (0,0,0)" }, Seen(twoSided, "Polygon"));
            Assert.Equal(new[] { "(0,0,0) (1000,0,0) (1000,1000,0) (0,1000,0)" }, Seen(oneSided, "Polygon"));
        }

        [Fact]
        public void DrawLineLabelsItsEndsOrItsMiddle()
        {
            List<GraphicsDrawer.Drawing> ends = Draw(() => UI.DrawLine(Square[0], Square[1], "start", "end"));
            List<GraphicsDrawer.Drawing> middle = Draw(() => UI.DrawLine(new LineSegment(Square[0], Square[1]), "eave"));
            // With two end labels, both texts are drawn first, at the two ends, and then the line.
            Assert.Equal(new[] { " start(0,0,0)", " end(1000,0,0)", "(0,0,0) (1000,0,0)" }, Seen(ends, "Text").Concat(Seen(ends, "LineSegment")));
            // The segment overload draws the line first and then one label at its middle,
            // (500,0,0) for a 1000 long edge.
            Assert.Equal(new[] { "(0,0,0) (1000,0,0)", " eave(500,0,0)" }, Seen(middle, "LineSegment").Concat(Seen(middle, "Text")));
            // With no colour given, both overloads draw with the very UI.red instance.
            Assert.All(ends.Concat(middle), d => Assert.Same(UI.red, d.Color));
        }

        [Fact]
        public void DrawPlaneDrawsTheGlobalAxesAndTheCommentByDefault()
        {
            List<GraphicsDrawer.Drawing> drawn = Draw(() => UI.DrawPlane("global"));
            // With no plane given, the global axes are drawn from the origin, each 1500 long.
            Assert.Equal(new[] { "(0,0,0) (1500,0,0)", "(0,0,0) (0,1500,0)", "(0,0,0) (0,0,1500)" }, Seen(drawn, "LineSegment"));
            // The comment text sits at the origin, after the three axis labels.
            Assert.Equal(new[] { "X(1500,0,0)", "Y(0,1500,0)", " Z(0,0,1500)", "global(0,0,0)" }, Seen(drawn, "Text"));
        }
    }
}
