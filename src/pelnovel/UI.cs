using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace pelnovel
{
    public static class UI
    {
        /// <summary>
        /// Drowns a line from p1 to p2 with comments for both.
        /// </summary>
        /// <param name="p1">Start point</param>
        /// <param name="p2">End point</param>
        /// <param name="comment1">comment for start point</param>
        /// <param name="comment2">comment for end point</param>
        public static void DrawLine(Point p1, Point p2, string comment1, string comment2)
        {
            // Both labels go through DrawPoint, so they are red and prefixed with a space, just
            // like the line.
            DrawPoint(p1, comment1);
            DrawPoint(p2, comment2);
            DrawLine(p1, p2, red);
        }

        /// <summary>
        /// Drowns a line from p1 to p2.
        /// </summary>
        /// <param name="p1">Start point</param>
        /// <param name="p2">End point</param>
        /// <param name="textColor">Line color</param>
        public static void DrawLine(Point p1, Point p2, Color textColor)
        {
            var drawer = new GraphicsDrawer();

            drawer.DrawLineSegment(p1, p2, textColor);
        }

        public static void DrawLine(LineSegment lineSegment)
        {
            DrawLine(lineSegment.Point1, lineSegment.Point2, red);
        }

        public static void DrawLine(LineSegment lineSegment, string text)
        {
            var drawer = new GraphicsDrawer();
            DrawLine(lineSegment.Point1, lineSegment.Point2, red);
            // The label goes at the segment midpoint and is drawn in red, like the line itself.
            drawer.DrawText(pelnovel.Geo.GetCenterPoint3D(lineSegment.Point1, lineSegment.Point2), " " + text, red);
        }

        /// <summary>
        /// Drowns a line from p1 to p2
        /// </summary>
        /// <remarks>
        /// Same as public static void DrawLine(Point p1, Point p2, Color textColor) but without Color. Default color it's set to red.
        /// </remarks>
        /// <param name="p1">Start point</param>
        /// <param name="p2">End point</param>
        public static void DrawLine(Point p1, Point p2)
        {
            // The default colour is read from the static field red when the call is made.
            // Reassigning that field changes the default for every overload that uses it.
            DrawLine(p1, p2, red);
        }

        /// <summary>
        /// Drowns a X Y Z plane named by "comment" parameter with UCS origin or defined point and it's X Y Z coordinats
        /// </summary>
        /// <param name="planeCoord">
        /// <para>Define plane, X, Y coordinates. </para>
        /// <para>Comment will be drown in plane origin.</para>
        /// </param>
        /// <param name="lineColor">Define lines color for X Y Z Coordinates</param>
        /// <param name="textColor">Define text color for both X Y Z coordinates and Comment</param>
        /// <param name="comment">Comment will be drown in plane origin</param>
        public static void DrawPlane(CoordinateSystem planeCoord, Color lineColor, Color textColor, String comment)
        {
            // Z is X cross Y, so it follows the right-hand rule. For X = (1,0,0) and Y = (0,1,0),
            // Z is (0,0,1).
            Vector axisZ = planeCoord.AxisX.Cross(planeCoord.AxisY);
            // The axes are copied before Normalize so that the caller's planeCoord axes keep their
            // length. axisZ comes from Cross and is already a new vector.
            Vector axisX = new Vector(planeCoord.AxisX);
            Vector axisY = new Vector(planeCoord.AxisY);
            // Every axis is drawn 1500 long, whatever its input length. With the origin at (0,0,0)
            // and AxisX = (2,0,0), xPoint is (1500,0,0).
            axisZ.Normalize(1500); //default for all objects is set to 1500
            axisX.Normalize(1500);
            axisY.Normalize(1500);

            GraphicsDrawer drawer = new GraphicsDrawer();
            Point xPoint = new Point(planeCoord.Origin + axisX);
            Point yPoint = new Point(planeCoord.Origin + axisY);
            Point zPoint = new Point(planeCoord.Origin + axisZ);

            drawer.DrawLineSegment(planeCoord.Origin, xPoint, lineColor);
            drawer.DrawLineSegment(planeCoord.Origin, yPoint, lineColor);
            drawer.DrawLineSegment(planeCoord.Origin, zPoint, lineColor);

            drawer.DrawText(xPoint, StringResources.Lookup(12832), textColor);
            drawer.DrawText(yPoint, StringResources.Lookup(14148), textColor);
            drawer.DrawText(zPoint, " Z", textColor);

            drawer.DrawText(planeCoord.Origin, comment, textColor);
        }

        public static void DrawPlane(Color lineColor, Color textColor)
        {
            // Draws the default-constructed coordinate system with no comment text.
            DrawPlane(new CoordinateSystem(), lineColor, textColor, string.Empty);
        }

        public static void DrawPlane(string comment)
        {
            // Uses red for the axis lines and blue for the text, the same defaults as the other
            // short overloads.
            DrawPlane(new CoordinateSystem(), red, blue, comment);
        }

        public static void DrawPlane(CoordinateSystem planeCoord)
        {
            DrawPlane(planeCoord, red, blue, string.Empty);
        }

        /// <summary>
        /// Display a custom defined Coordinate system.
        /// A Coordinate system by default has its X axis, and Y axis setted to point to the right.
        /// Lines pointing towards XAxis, YAxis, ZAxis are defined with character as x,y,z.
        /// 
        /// </summary>
        /// <returns>Drowns plane</returns>
        public static void DrawPlane()
        {
            DrawPlane(new CoordinateSystem(), red, blue, string.Empty);
        }

        /// <summary>
        /// Draws a point with text.
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <param name="point">
        /// <para>Point are where you would like to insert text.</para>
        /// <para>Text will be inserted on right side of point.</para>
        /// </param>
        /// <param name="text"> Text</param>
        /// <returns>Drowns point</returns>
        public static void DrawPoint(Point point, string text)
        {
            DrawPoint(point, text, red);
        }

        /// <summary>
        /// Drowns a point with text.
        /// Same as public static void DrawPoint(Point point, String text) but with color of text.
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <param name="point">Point where you would like to insert text.</param>
        /// <param name="text"> Text</param>
        /// <param name="textColor">Text color</param>
        /// <returns>Drowns point</returns>
        public static void DrawPoint(Point point, string text, Color textColor)
        {
            var drawer = new GraphicsDrawer();
            // The leading space keeps the text from sitting directly on the point, so it appears
            // to the right of it.
            drawer.DrawText(point, " " + text, textColor);
        }

        public static bool DrawFilledPolygon(
            Polygon polygon,
            Color color,
            bool doubleSided = true)
        {
            return DrawFilledPolygon(
                pelnovel.Geo.ConvertPolygon(polygon),
                color,
                doubleSided);
        }

        /// <summary>
        /// Draws a filled polygon.
        /// </summary>
        /// <remarks>
        /// <para>Include next namevspaces:</para> 
        /// <para>Imorting Tekla.Structures.Model.UI;</para>
        /// <para>Importing System.Reflection;</para>
        ///</remarks>
        /// <param name="polygon"></param>
        /// <param name="color"></param>
        /// <param name="doubleSided"> Polygon are visible from both sides</param>
        /// <returns> Boolean - One sided polygon, Boolean - Double sided Polygon </returns>
        public static bool DrawFilledPolygon(
            List<Point> polygon,
            Color color,
            bool doubleSided = true)
        {
            bool output = false;

            // Any exception from lookup, invocation or the bool cast makes the method return false
            // rather than throw.
            try
            {
                // The drawing method is not public, so it is found by name through reflection. If
                // it cannot be found, Method is null, the Invoke below throws, and the catch
                // returns false.
                MethodInfo Method = typeof(GraphicsDrawer).GetMethod(
                    StringResources.Lookup(14203),
                    BindingFlags.Instance | BindingFlags.NonPublic);

                GraphicsDrawer drawer = new GraphicsDrawer();
                ArrayList drawArray = new ArrayList(polygon.ToList());
                output = (bool)Method.Invoke(drawer, new object[] { drawArray, color });

                if (doubleSided)
                {
                    // Draws the same points a second time in reverse order so the filled face can
                    // be seen from both sides. drawArray is its own ArrayList, so reversing it
                    // leaves the caller's list in its original order.
                    drawArray.Reverse();
                    // The result is true only if both passes return true. If the first pass
                    // returned false, && skips the second Invoke.
                    output = output && (bool)Method.Invoke(drawer, new object[] { drawArray, color });
                }
            }
            catch (Exception Error)
            {
                Error.ToString();
                output = false;
            }
            return output;
        }

        public static void DrawPolygon(
            Polygon polygon,
            Color color,
            DrawPolygonTextType type = DrawPolygonTextType.None,
            string inputText = "",
            double offsetX = 0.0,
            double offsetY = 0.0,
            double offsetZ = 0.0)
        {

            for (int i = 0; i < polygon.Points.Count; i++)
            {
                // The points are copied into new Point objects so that the offsets below do not
                // move the polygon's own points.
                var points = new ArrayList(polygon.Points);
                var p0 = new Point(points[i] as Point);
                Point p1;
                // The last point connects back to the first, so the outline is closed. An empty
                // polygon draws nothing, and a single point gives a zero-length segment from the
                // point to itself.
                if (i == points.Count - 1)
                    p1 = new Point(points[0] as Point);
                else
                    p1 = new Point(points[i + 1] as Point);

                // The same offset is added to both ends, so the whole outline is shifted without
                // changing its shape. Labels are drawn at the shifted start point p0.
                p0.X += offsetX;
                p0.Y += offsetY;
                p0.Z += offsetZ;
                p1.X += offsetX;
                p1.Y += offsetY;
                p1.Z += offsetZ;

                DrawLine(p0, p1, color);
                switch (type)
                {
                    case DrawPolygonTextType.PointIndex:
                        // With PointIndex, each label is the zero-based index of the segment's
                        // start point.
                        DrawPoint(p0, i.ToString(), color);
                        break;
                    case DrawPolygonTextType.InputText:
                        DrawPoint(p0, inputText, color);
                        break;
                    case DrawPolygonTextType.InputTextAndPointIndex:
                        DrawPoint(p0, inputText + " Point: " + i.ToString(), color);
                        break;
                    default:
                        break;
                }
            }
        }

        public static void DrawPolygon(
            List<Point> polygon,
            Color color,
            DrawPolygonTextType type = DrawPolygonTextType.None,
            string inputText = "",
            double offsetX = 0.0,
            double offsetY = 0.0,
            double offsetZ = 0.0)
        {
            DrawPolygon(
                pelnovel.Geo.ConvertPolygon(polygon),
                color,
                type,
                inputText,
                offsetX,
                offsetY,
                offsetZ);
        }

        /// <summary>
        /// Color black
        /// </summary>
        public static Color black = new Color(0, 0, 0);
        /// <summary>
        /// Color blue
        /// </summary>
        public static Color blue = new Color(0, 0, 1);
        /// <summary>
        /// Color green
        /// </summary>
        public static Color green = new Color(0, 1, 0);
        /// <summary>
        /// Color pink
        /// </summary>
        public static Color Pink = new Color(1, 0, 1);
        /// <summary>
        /// Color purple
        /// </summary>
        public static Color purple = new Color(0.3, 0.1, 0.3);
        /// <summary>
        /// Color red
        /// </summary>
        public static Color red = new Color(1, 0, 0);
        /// <summary>
        /// Color white
        /// </summary>
        public static Color white = new Color(1, 1, 1);

        /// <summary>
        /// Available DrawPolygon
        /// </summary>
        public enum DrawPolygonTextType
        {
            /// <summary> 1st option: no text label is written </summary>
            None,
            /// <summary> 2nd option: number of current point </summary>
            PointIndex,
            /// <summary> 3rd option: inserted user custom text </summary>
            InputText,
            /// <summary> 4th option: inserted custom text and keyword Point with point number </summary>
            InputTextAndPointIndex,
        }
    }
}
