// Stand-in for the Tekla Structures API: Tekla.Structures.Model parts (ContourPlate), their properties and assemblies.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;

namespace Tekla.Structures.Model
{
    public abstract class Part : ModelObject
    {
        protected Part()
        {
            Profile = new Profile();
            Material = new Material();
            Class = string.Empty;
            Name = string.Empty;
            PartNumber = new NumberingSeries();
            AssemblyNumber = new NumberingSeries();
            Position = new Position();
        }

        public Profile Profile { get; set; }

        public Material Material { get; set; }

        public string Class { get; set; }

        public string Name { get; set; }

        public NumberingSeries PartNumber { get; set; }

        public NumberingSeries AssemblyNumber { get; set; }

        public Position Position { get; set; }

        /// <summary>Inserts the part and the assembly it is the main part of.</summary>
        public override bool Insert()
        {
            base.Insert();
            Assembly assembly = new Assembly();
            assembly.Name = Name;
            assembly.AssemblyNumber = new NumberingSeries(AssemblyNumber.Prefix, AssemblyNumber.StartNumber);
            assembly.MainPartId = Identifier.ID;
            return assembly.Insert();
        }

        public Assembly GetAssembly()
        {
            foreach (ModelObject item in Model.Objects)
            {
                Assembly assembly = item as Assembly;
                if (assembly != null && assembly.MainPartId == Identifier.ID)
                {
                    return (Assembly)assembly.Local();
                }
            }
            return null;
        }

        /// <summary>
        /// The creation type is ignored and cut planes are not applied, whereas in Tekla the type
        /// decides whether cuts and fittings shape the solid.
        /// </summary>
        public Solid GetSolid(Solid.SolidCreationTypeEnum type)
        {
            return ((Part)Local()).CreateSolid();
        }

        /// <summary>The solid from this object's own (current work plane) geometry.</summary>
        internal abstract Solid CreateSolid();

        /// <summary>The thickness in the profile string: PL10 -> 10.</summary>
        internal double Thickness()
        {
            Match number = Regex.Match(Profile.ProfileString, @"\d+(\.\d+)?");
            return number.Success ? double.Parse(number.Value, CultureInfo.InvariantCulture) : 0.0;
        }
    }

    public class ContourPlate : Part
    {
        public ContourPlate()
        {
            Contour = new Contour();
        }

        public Contour Contour { get; set; }

        public bool AddContourPoint(ContourPoint point)
        {
            Contour.AddContourPoint(point);
            return true;
        }

        /// <summary>Origin at the first contour point, X along the first side, Z the plate's normal.</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            ContourPlate plate = (ContourPlate)Local();
            List<Point> points = plate.Contour.ContourPoints.Cast<Point>().ToList();
            Vector axisX = new Vector(points[1] - points[0]);
            return new CoordinateSystem(new Point(points[0]), axisX, Normal(points).Cross(axisX));
        }

        /// <summary>The prism of the contour through the thickness, placed by Position.Depth and DepthOffset
        /// along the normal (MIDDLE centred on the contour, FRONT on the normal's side, BEHIND on the other).</summary>
        internal override Solid CreateSolid()
        {
            // Contour point chamfers are not applied, so the corners stay sharp, unlike a Tekla
            // plate, whose chamfers cut or round its corners.
            List<Point> points = Contour.ContourPoints.Cast<Point>().ToList();
            Vector normal = Normal(points);
            double thickness = Thickness();
            double bottom = Position.Depth == Position.DepthEnum.FRONT ? 0.0 : Position.Depth == Position.DepthEnum.BEHIND ? -thickness : -thickness / 2.0;
            bottom += Position.DepthOffset;
            Vector down = normal * bottom;
            Vector up = normal * (bottom + thickness);
            Solid solid = new Solid();
            solid.Faces.Add(new Face(normal, points.Select(point => point + up).ToList()));
            solid.Faces.Add(new Face(normal * -1.0, points.Select(point => point + down).Reverse().ToList()));
            for (int index = 0; index < points.Count; index++)
            {
                Point point = points[index];
                Point next = points[(index + 1) % points.Count];
                Vector outward = new Vector(next - point).Cross(normal).GetNormal();
                solid.Faces.Add(new Face(outward, new List<Point> { point + down, next + down, next + up, point + up }));
            }
            return solid;
        }

        /// <summary>The unit normal of the contour (Newell's method): the contour runs counter-clockwise around it.</summary>
        private static Vector Normal(List<Point> points)
        {
            Vector normal = new Vector();
            for (int index = 0; index < points.Count; index++)
            {
                Point point = points[index];
                Point next = points[(index + 1) % points.Count];
                normal.X += (point.Y - next.Y) * (point.Z + next.Z);
                normal.Y += (point.Z - next.Z) * (point.X + next.X);
                normal.Z += (point.X - next.X) * (point.Y + next.Y);
            }
            return normal.GetNormal();
        }
    }

    public class Contour
    {
        public Contour()
        {
            ContourPoints = new ArrayList();
        }

        public ArrayList ContourPoints { get; set; }

        public void AddContourPoint(ContourPoint point)
        {
            ContourPoints.Add(point);
        }
    }

    public class ContourPoint : Point
    {
        public ContourPoint()
        {
        }

        public ContourPoint(Point point, Chamfer chamfer)
            : base(point)
        {
            Chamfer = chamfer;
        }

        public Chamfer Chamfer { get; set; }
    }

    public class Chamfer
    {
    }

    public class Profile
    {
        public Profile()
        {
            ProfileString = string.Empty;
        }

        public string ProfileString { get; set; }
    }

    public class Material
    {
        public Material()
        {
            MaterialString = string.Empty;
        }

        public string MaterialString { get; set; }
    }

    public class NumberingSeries
    {
        public NumberingSeries()
        {
            Prefix = string.Empty;
        }

        public NumberingSeries(string prefix, int startNumber)
        {
            Prefix = prefix;
            StartNumber = startNumber;
        }

        public string Prefix { get; set; }

        public int StartNumber { get; set; }
    }

    public class Position
    {
        public enum DepthEnum
        {
            MIDDLE,
            FRONT,
            BEHIND
        }

        public DepthEnum Depth { get; set; }

        public double DepthOffset { get; set; }
    }

    public class Assembly : ModelObject
    {
        public Assembly()
        {
            Name = string.Empty;
            AssemblyNumber = new NumberingSeries();
        }

        public string Name { get; set; }

        public NumberingSeries AssemblyNumber { get; set; }

        internal int MainPartId { get; set; }

        internal override int OwnerId
        {
            get { return MainPartId; }
        }
    }
}
