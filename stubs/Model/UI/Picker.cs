// Stand-in for the Tekla Structures API: Tekla.Structures.Model.UI.Picker. The host queues the points the user
// picks; picking from an empty queue throws, as a cancelled pick does.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class Picker
    {
        internal static readonly Queue<Point> Picked = new Queue<Point>();

        public Point PickPoint(string prompt)
        {
            if (Picked.Count == 0)
            {
                throw new ApplicationException("User interrupt");
            }
            return Picked.Dequeue();
        }
    }
}
