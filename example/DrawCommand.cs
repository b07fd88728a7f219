/*
 * Runs the command-line form of `example draw`: it parses each argument into a point, sends the
 * polygon to the pelnovel.UI outline, fill and plane calls, and then lists every entry in
 * GraphicsDrawer.Drawn. The exit code is 0 only when DrawFilledPolygon reports success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace Example
{
    /// <summary>
    /// example draw X,Y,Z X,Y,Z X,Y,Z ...: draws the polygon with its point numbers, filled, with its plane,
    /// and prints what the model view received.
    /// </summary>
    internal static class DrawCommand
    {
        public static int Run(string[] args)
        {
            // Each argument must be a single X,Y,Z point, because all of args goes through
            // ParsePoint.
            List<Point> points = args.Select(Program.ParsePoint).ToList();
            pelnovel.UI.DrawPolygon(points, pelnovel.UI.blue, pelnovel.UI.DrawPolygonTextType.PointIndex);
            bool filled = pelnovel.UI.DrawFilledPolygon(points, pelnovel.UI.green);
            // GetCoordinateSystemFromPolygon reads points[1], so at least two points are required
            // here.
            pelnovel.UI.DrawPlane(pelnovel.Geo.GetCoordinateSystemFromPolygon(points));
            foreach (GraphicsDrawer.Drawing drawing in GraphicsDrawer.Drawn)
            {
                string text = drawing.Text == null ? string.Empty : " \"" + drawing.Text + "\"";
                Console.WriteLine("{0}{1} {2} color {3}", drawing.Kind, text, string.Join(" ", drawing.Points.Select(Format)), Format(drawing.Color));
            }
            Console.WriteLine("DrawFilledPolygon: " + (filled ? "success" : "failed"));
            return filled ? 0 : 1;
        }

        private static string Format(Point point)
        {
            // "0.###" keeps up to three decimals, and the invariant culture keeps '.' as the
            // decimal mark, so 1.23456 prints as 1.235.
            return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", point.X, point.Y, point.Z);
        }

        private static string Format(Color color)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", color.Red, color.Green, color.Blue);
        }
    }
}
