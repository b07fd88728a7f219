// Stand-in for the Tekla Structures API (the host): the model view's temporary graphics. What is drawn is
// recorded in Drawn (copies of its points, its text and colour) so that the example and the tests can read it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class Color
    {
        public Color(double Red, double Green, double Blue)
        {
            this.Red = Red;
            this.Green = Green;
            this.Blue = Blue;
        }

        public double Red { get; private set; }
        public double Green { get; private set; }
        public double Blue { get; private set; }
    }

    public class GraphicsDrawer
    {
        internal class Drawing
        {
            public string Kind;
            public Point[] Points;
            public string Text;
            public Color Color;
        }

        internal static readonly List<Drawing> Drawn = new List<Drawing>();

        public bool DrawLineSegment(Point Point1, Point Point2, Color Color)
        {
            return Record("LineSegment", new[] { Point1, Point2 }, null, Color);
        }

        public bool DrawText(Point Location, string Text, Color Color)
        {
            return Record("Text", new[] { Location }, Text, Color);
        }

        private bool DrawPolygon(ArrayList Points, Color Color)
        {
            return Record("Polygon", Points.Cast<Point>().ToArray(), null, Color);
        }

        private static bool Record(string kind, Point[] points, string text, Color color)
        {
            lock (Drawn)
            {
                Drawn.Add(new Drawing { Kind = kind, Points = points.Select(p => new Point(p)).ToArray(), Text = text, Color = color });
            }
            return true;
        }
    }
}
