/*
 * Keeps a list of Point objects in step with the model's work plane through a stack of planes.
 * Begin builds the new plane, pushes the current one, switches, and re-expresses every held point
 * in the new plane. End pops back and re-expresses the points again, so Begin and End calls pair
 * like brackets.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Holds points and moves them with the model's work plane: Begin enters a system given in the current local
    /// system, End returns to the previous one; the held Point objects themselves are changed.
    /// </summary>
    public class SetPlane
    {
        private readonly Model model;
        private readonly List<Point> points = new List<Point>();
        /// <summary>
        /// Planes to go back to, innermost on top; End with the stack empty returns at once and
        /// leaves the plane and the points as they are.
        /// </summary>
        private readonly Stack<TransformationPlane> previousPlanes = new Stack<TransformationPlane>();

        public SetPlane(Model model)
        {
            this.model = model;
        }

        public void Add(IEnumerable<Point> newPoints)
        {
            points.AddRange(newPoints);
        }

        public void AddPoints(Point[] newPoints)
        {
            Add(newPoints);
        }

        public void AddArrayList(ArrayList newPoints)
        {
            Add(newPoints.Cast<Point>());
        }

        public void RemovePoints(Point[] oldPoints)
        {
            // Matches by reference, so an equal Point held as a different object stays in the
            // list.
            points.RemoveAll(point => oldPoints.Any(old => ReferenceEquals(old, point)));
        }

        public void RemoveAllPoints()
        {
            points.Clear();
        }

        public void Begin(Point origin, Vector axisX, Vector axisY)
        {
            Begin(new CoordinateSystem(origin, axisX, axisY));
        }

        public void Begin(CoordinateSystem system)
        {
            WorkPlaneHandler handler = model.GetWorkPlaneHandler();
            TransformationPlane current = handler.GetCurrentTransformationPlane();
            Matrix toGlobal = current.TransformationMatrixToGlobal;
            // The new system's origin and axis tips go to global through the current plane's
            // matrix. The axes are then differences of transformed tips, so the current plane's
            // offset drops out of them and only its rotation applies.
            Point origin = toGlobal.Transform(system.Origin);
            Point pointX = toGlobal.Transform(system.Origin + system.AxisX);
            Point pointY = toGlobal.Transform(system.Origin + system.AxisY);
            TransformationPlane next = new TransformationPlane(new CoordinateSystem(origin, new Vector(pointX - origin), new Vector(pointY - origin)));
            previousPlanes.Push(current);
            handler.SetCurrentTransformationPlane(next);
            // Held points are still in the old plane: each goes to global with the old plane's
            // matrix, then into the new plane.
            Move(toGlobal, next.TransformationMatrixToLocal);
        }

        public void End()
        {
            if (previousPlanes.Count == 0)
            {
                return;
            }
            WorkPlaneHandler handler = model.GetWorkPlaneHandler();
            // Read before the switch, because the held points are in the plane being left.
            Matrix toGlobal = handler.GetCurrentTransformationPlane().TransformationMatrixToGlobal;
            TransformationPlane previous = previousPlanes.Pop();
            handler.SetCurrentTransformationPlane(previous);
            Move(toGlobal, previous.TransformationMatrixToLocal);
        }

        private void Move(Matrix toGlobal, Matrix toLocal)
        {
            foreach (Point point in points)
            {
                Geo.CopyPointPosition(point, toLocal.Transform(toGlobal.Transform(point)));
            }
        }
    }
}
