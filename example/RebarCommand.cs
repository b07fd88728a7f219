/*
 * Builds a single rebar or a circle rebar group from the command line, then prints what
 * pelnovel.RebarInfo derives from it. The first two arguments are fixed: args[0] is the size and
 * args[1] is the radius. The other arguments are points or option flags, and each flag consumes
 * the argument that follows it. The radius goes into the hooks built by --hooks and also into
 * RadiusValues.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Tekla.Structures.Model;

namespace Example
{
    /// <summary>
    /// example rebar SIZE RADIUS X,Y,Z X,Y,Z ... [--hooks ANGLE,LENGTH] [--circle SPACING | --spiral SPACING]:
    /// builds a single rebar through the points (or, with --circle/--spiral, a circle rebar group of radius RADIUS
    /// round the axis from the first point to the second) and prints RebarInfo's bending summary.
    /// </summary>
    internal static class RebarCommand
    {
        public static int Run(string[] args)
        {
            // Four arguments is the minimum: SIZE, RADIUS and two points, which together form the
            // smallest polygon or circle axis.
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: example rebar SIZE RADIUS X,Y,Z X,Y,Z ... [--hooks ANGLE,LENGTH] [--circle SPACING | --spiral SPACING]");
                return 2;
            }
            CultureInfo invariant = CultureInfo.InvariantCulture;
            // The radius is parsed before the loop so that the --hooks lambda can capture it as
            // the hook radius.
            double radius = double.Parse(args[1], invariant);
            var points = new List<Tekla.Structures.Geometry3d.Point>();
            // This is a factory rather than a single object, so StartHook and EndHook each receive
            // their own RebarHookData instance.
            Func<RebarHookData> hook = () => new RebarHookData();
            string circle = null;
            double spacing = 0;
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == "--hooks")
                {
                    // ++i consumes the next argument as "ANGLE,LENGTH"; parts[0] is the angle and
                    // parts[1] is the length.
                    string[] parts = args[++i].Split(',');
                    hook = () => new RebarHookData { Shape = RebarHookData.RebarHookShapeEnum.CUSTOM_HOOK, Angle = double.Parse(parts[0], invariant), Length = double.Parse(parts[1], invariant), Radius = radius };
                }
                else if (args[i] == "--circle" || args[i] == "--spiral")
                {
                    // If both --circle and --spiral are given, the one that appears last wins, and
                    // so does its spacing.
                    circle = args[i];
                    spacing = double.Parse(args[++i], invariant);
                }
                else
                    points.Add(Program.ParsePoint(args[i]));
            }

            Reinforcement rebar;
            if (circle == null)
            {
                var single = new SingleRebar { Size = args[0], StartHook = hook(), EndHook = hook() };
                single.Polygon.Points.AddRange(points);
                rebar = single;
            }
            else
            {
                // The group uses only points[0] and points[1] as its axis, so any further points
                // are ignored.
                rebar = new CircleRebarGroup
                {
                    Size = args[0],
                    StartHook = hook(),
                    EndHook = hook(),
                    StartPoint = points[0],
                    EndPoint = points[1],
                    StirrupType = circle == "--spiral" ? CircleRebarGroup.CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_SPIRAL : CircleRebarGroup.CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_POLYGONAL
                };
                ((CircleRebarGroup)rebar).Spacings.Add(spacing);
            }
            // Both rebar types take the same radius as their single RadiusValues entry.
            rebar.RadiusValues.Add(radius);

            var info = new pelnovel.RebarInfo(rebar, 0);
            Console.WriteLine("size {0}, mandrel {1}", info.NominalDiameter, Format(info.MandrelSize));
            // Segments are printed 1-based, so info[0] appears as "segment 1".
            for (int i = 0; i < info.Count; i++)
                Console.WriteLine("segment {0}: length {1}", i + 1, Format(info[i].Length));
            Console.WriteLine("rotation X angles: " + string.Join("; ", info.RotationXAngles.Select(Format)));
            Console.WriteLine("bending Y angles: " + string.Join("; ", info.BendingYAngles.Select(Format)));
            // The +1 keeps the index of the longest segment consistent with the 1-based segment
            // numbering printed above.
            Console.WriteLine("longest segment 2D: {0} (length {1})", info.IndexOfLongestSegment2D + 1, Format(info.LongestSegment2D.Length));
            Console.WriteLine("longest segment 3D: {0} (length {1})", info.IndexOfLongestSegment3D + 1, Format(info.LongestSegment3D.Length));
            return 0;
        }

        private static string Format(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
