/*
 * Runs the roof plug-in through PluginHost with exactly four parsed points, as if they had been
 * picked, and then dumps the result. Every object in Model.Objects gets one line from Describe.
 * Contour plates are printed with their contour and user properties, assemblies, cut planes and
 * control lines get short summaries, and any other object gets only its type name and ID.
 * GraphicsDrawer.Drawn is listed last, and the exit code mirrors whether the run created anything.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JalbeRex;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace Example
{
    /// <summary>
    /// example roof X,Y,Z X,Y,Z X,Y,Z X,Y,Z: runs the plug-in on four picked points and prints the model.
    /// </summary>
    internal static class RoofCommand
    {
        public static int Run(string[] args)
        {
            // The plug-in's DefineInput asks for four points, so any other argument count is
            // refused with exit code 2.
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: example roof X,Y,Z X,Y,Z X,Y,Z X,Y,Z");
                return 2;
            }
            bool done = PluginHost.Run(typeof(CSRoofPlatesm024Plugin), args.Select(Program.ParsePoint).ToArray());
            Console.WriteLine("plug-in run: " + (done ? "done" : "nothing created"));
            foreach (ModelObject item in Model.Objects)
            {
                Console.WriteLine(Describe(item));
            }
            foreach (GraphicsDrawer.Drawing drawing in GraphicsDrawer.Drawn)
            {
                Console.WriteLine("drawn " + drawing.Kind + " " + string.Join(" ", drawing.Points.Select(Format)) + (drawing.Text == null ? string.Empty : " \"" + drawing.Text + "\""));
            }
            return done ? 0 : 1;
        }

        private static string Describe(ModelObject item)
        {
            ContourPlate plate = item as ContourPlate;
            if (plate != null)
            {
                // The newline characters put the contour and the attributes on indented lines
                // below the plate's header line. User property values are converted with the
                // invariant culture, so numbers keep '.' as the decimal mark.
                return string.Format("plate {0} label={1} profile={2} material={3} name={4} class={5} part={6}/{7} assembly={8}/{9} depth={10}/{11}\n  contour {12}\n  attributes {13}",
                    plate.Identifier.ID, plate.Label, plate.Profile.ProfileString, plate.Material.MaterialString, plate.Name, plate.Class,
                    plate.PartNumber.Prefix, plate.PartNumber.StartNumber, plate.AssemblyNumber.Prefix, plate.AssemblyNumber.StartNumber,
                    plate.Position.Depth, plate.Position.DepthOffset,
                    string.Join(" ", plate.Contour.ContourPoints.Cast<Point>().Select(Format)),
                    string.Join(" ", Model.UserProperties(plate).Select(pair => pair.Key + "=" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture))));
            }
            Assembly assembly = item as Assembly;
            if (assembly != null)
            {
                return string.Format("assembly {0} name={1} number={2}/{3}", assembly.Identifier.ID, assembly.Name, assembly.AssemblyNumber.Prefix, assembly.AssemblyNumber.StartNumber);
            }
            CutPlane cut = item as CutPlane;
            if (cut != null)
            {
                // Father's ID links each cut plane to the part it cuts.
                return string.Format("cut plane {0} of {1} origin {2} axes {3} {4}", cut.Identifier.ID, cut.Father.Identifier.ID, Format(cut.Plane.Origin), Format(cut.Plane.AxisX), Format(cut.Plane.AxisY));
            }
            ControlLine line = item as ControlLine;
            if (line != null)
            {
                return string.Format("control line {0} {1} {2}", line.Identifier.ID, Format(line.Line.Point1), Format(line.Line.Point2));
            }
            // This is the fallback for every other model object type.
            return item.GetType().Name + " " + item.Identifier.ID;
        }

        private static string Format(Point point)
        {
            // "0.#" keeps at most one decimal and drops a trailing ".0", so (3, 2.25, 0) prints as
            // (3,2.3,0).
            return string.Format(CultureInfo.InvariantCulture, "({0:0.#},{1:0.#},{2:0.#})", point.X, point.Y, point.Z);
        }
    }
}
