// Stand-in for the Tekla Structures API: Tekla.Structures.Model cut planes, control lines and polygons.
using System.Collections;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    /// <summary>Cuts its father part by the plane; deleted with it.</summary>
    public class CutPlane : ModelObject
    {
        public CutPlane()
        {
            Plane = new Plane();
        }

        public ModelObject Father { get; set; }

        public Plane Plane { get; set; }

        internal override int OwnerId
        {
            get { return Father == null ? 0 : Father.Identifier.ID; }
        }
    }

    public class Plane
    {
        public Plane()
        {
            Origin = new Point();
            AxisX = new Vector(1.0, 0.0, 0.0);
            AxisY = new Vector(0.0, 1.0, 0.0);
        }

        public Point Origin { get; set; }

        public Vector AxisX { get; set; }

        public Vector AxisY { get; set; }
    }

    public class ControlLine : ModelObject
    {
        public ControlLine()
        {
            Line = new LineSegment();
        }

        public LineSegment Line { get; set; }
    }

    public class Polygon
    {
        public Polygon()
        {
            Points = new ArrayList();
        }

        public ArrayList Points { get; set; }
    }
}
