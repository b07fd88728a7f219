// Stand-in for the Tekla Structures API (the host): reinforcement. A bar's geometry is its points, a bend radius at
// each inner corner and the diameter its size starts with ("12" or "12mm" -> 12); each hook adds a leg at its angle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Reinforcement : ModelObject
    {
        public ArrayList RadiusValues { get; set; } = new ArrayList();
        public double StartPointOffsetValue { get; set; }
        public double EndPointOffsetValue { get; set; }

        /// <summary>
        /// Rebar groups and meshes throw here, whereas Tekla returns the geometry of each of their
        /// bars.
        /// </summary>
        public virtual ArrayList GetRebarGeometries(bool withHooks)
        {
            throw new NotSupportedException("The stand-in models the geometry of single rebars and circle rebar groups.");
        }

        internal static RebarGeometry Bar(List<Point> points, ArrayList radiuses, string size, RebarHookData startHook, RebarHookData endHook, bool withHooks)
        {
            var normal = points.Count > 2 ? new Vector(points[1] - points[0]).Cross(new Vector(points[2] - points[1])) : new Vector(0, 0, 1);
            normal.Normalize();
            var diameter = double.Parse(Regex.Match(size, @"^\d+(\.\d+)?").Value, CultureInfo.InvariantCulture);
            if (withHooks && startHook.Shape != RebarHookData.RebarHookShapeEnum.NO_HOOK)
            {
                var hook = Hook(points[0], new Vector(points[0] - points[1]), normal, -startHook.Angle, startHook, diameter);
                points.RemoveAt(0);
                points.InsertRange(0, Enumerable.Reverse(hook));
                radiuses.InsertRange(0, Enumerable.Repeat(startHook.Radius, hook.Count - 1).ToList());
            }
            if (withHooks && endHook.Shape != RebarHookData.RebarHookShapeEnum.NO_HOOK)
            {
                var hook = Hook(points[points.Count - 1], new Vector(points[points.Count - 1] - points[points.Count - 2]), normal, endHook.Angle, endHook, diameter);
                points.RemoveAt(points.Count - 1);
                points.AddRange(hook);
                radiuses.AddRange(Enumerable.Repeat(endHook.Radius, hook.Count - 1).ToList());
            }
            return new RebarGeometry { Shape = new PolyLine(points), BendingRadiuses = radiuses, Diameter = diameter };
        }

        /// <summary>A hook's corners and its leg's end. Its bend (radius plus half the diameter, on the centre line)
        /// starts at the bar's end; a bend over 90 degrees is two half bends, its corners on the arc's tangents.</summary>
        private static List<Point> Hook(Point end, Vector direction, Vector normal, double angle, RebarHookData hook, double diameter)
        {
            direction.Normalize();
            var bends = Math.Abs(angle) > 90 ? 2 : 1;
            var tangent = (hook.Radius + diameter / 2) * Math.Tan(Math.Abs(angle) * Math.PI / 360 / bends);
            var points = new List<Point> { Leg(end, direction, normal, 0, tangent) };
            for (var i = 1; i < bends; i++)
                points.Add(Leg(points[i - 1], direction, normal, angle * i / bends, 2 * tangent));
            points.Add(Leg(points[bends - 1], direction, normal, angle, tangent + hook.Length));
            return points;
        }

        private static Point Leg(Point corner, Vector direction, Vector normal, double angle, double length)
        {
            var radians = angle * Math.PI / 180;
            return corner + (Point)(direction * (Math.Cos(radians) * length)) + (Point)(normal.Cross(direction) * (Math.Sin(radians) * length));
        }
    }

    public class RebarHookData
    {
        public enum RebarHookShapeEnum
        {
            NO_HOOK,
            CUSTOM_HOOK
        }

        public RebarHookShapeEnum Shape { get; set; }
        public double Angle { get; set; }
        public double Length { get; set; }
        public double Radius { get; set; }
    }

    public class RebarGeometry
    {
        public PolyLine Shape { get; internal set; }
        public ArrayList BendingRadiuses { get; internal set; }
        public double Diameter { get; internal set; }
    }

    public class SingleRebar : Reinforcement
    {
        public Polygon Polygon { get; set; } = new Polygon();
        public string Size { get; set; }
        public RebarHookData StartHook { get; set; } = new RebarHookData();
        public RebarHookData EndHook { get; set; } = new RebarHookData();

        public override ArrayList GetRebarGeometries(bool withHooks)
        {
            var points = Polygon.Points.Cast<Point>().Select(point => new Point(point)).ToList();
            var radiuses = new ArrayList(Enumerable.Range(0, points.Count - 2).Select(i => RadiusValues[Math.Min(i, RadiusValues.Count - 1)]).ToList());
            return new ArrayList { Bar(points, radiuses, Size, StartHook, EndHook, withHooks) };
        }
    }

    public class RebarGroup : Reinforcement
    {
        public RebarHookData StartHook { get; set; } = new RebarHookData();
        public RebarHookData EndHook { get; set; } = new RebarHookData();
    }

    public class RebarMesh : Reinforcement
    {
        public RebarHookData StartHook { get; set; } = new RebarHookData();
        public RebarHookData EndHook { get; set; } = new RebarHookData();
    }

    /// <summary>Bars round the axis StartPoint-EndPoint at the radius RadiusValues[0]: polygonal stirrups every
    /// Spacings[0] (each open by the start and end offsets, as arc lengths), or one spiral of pitch Spacings[0].</summary>
    public class CircleRebarGroup : Reinforcement
    {
        private const int StepsPerTurn = 36;

        public enum CircleRebarGroupStirrupTypeEnum
        {
            STIRRUP_TYPE_POLYGONAL,
            STIRRUP_TYPE_SPIRAL
        }

        public string Size { get; set; }
        public RebarHookData StartHook { get; set; } = new RebarHookData();
        public RebarHookData EndHook { get; set; } = new RebarHookData();
        public ArrayList Spacings { get; set; } = new ArrayList();
        public CircleRebarGroupStirrupTypeEnum StirrupType { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }

        public override ArrayList GetRebarGeometries(bool withHooks)
        {
            var axis = new Vector(EndPoint - StartPoint);
            var length = axis.GetLength();
            axis.Normalize();
            var u = axis.Cross(Math.Abs(axis.Z) > 0.9 ? new Vector(1, 0, 0) : new Vector(0, 0, 1));
            u.Normalize();
            var v = axis.Cross(u);
            var radius = (double)RadiusValues[0];
            var spacing = (double)Spacings[0];
            var result = new ArrayList();
            if (StirrupType == CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_SPIRAL)
            {
                var steps = (int)Math.Ceiling(length / spacing * StepsPerTurn);
                result.Add(Turn(u, v, axis, radius, 0, 2 * Math.PI * length / spacing, 0, length, steps, withHooks));
            }
            else
            {
                for (var height = 0.0; height <= length + 1e-6; height += spacing)
                    result.Add(Turn(u, v, axis, radius, StartPointOffsetValue / radius, 2 * Math.PI - EndPointOffsetValue / radius, height, height, StepsPerTurn, withHooks));
            }
            return result;
        }

        private RebarGeometry Turn(Vector u, Vector v, Vector axis, double radius, double angle0, double angle1, double height0, double height1, int steps, bool withHooks)
        {
            var points = Enumerable.Range(0, steps + 1).Select(i =>
            {
                var angle = angle0 + (angle1 - angle0) * i / steps;
                var height = height0 + (height1 - height0) * i / steps;
                return StartPoint + (Point)(u * (radius * Math.Cos(angle))) + (Point)(v * (radius * Math.Sin(angle))) + (Point)(axis * height);
            }).ToList();
            return Bar(points, new ArrayList(Enumerable.Repeat(radius, steps - 1).ToList()), Size, StartHook, EndHook, withHooks);
        }
    }
}
