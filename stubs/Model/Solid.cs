// Stand-in for the Tekla Structures API: Tekla.Structures.Model.Solid, a part's solid as faces, each face one
// loop of vertices (in the current work plane's coordinates), enumerated in the real API's shape.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;

namespace Tekla.Structures.Model
{
    public class Solid
    {
        public enum SolidCreationTypeEnum
        {
            NORMAL,
            FITTED,
            RAW
        }

        internal readonly List<Face> Faces = new List<Face>();

        public FaceEnumerator GetFaceEnumerator()
        {
            return new FaceEnumerator(Faces);
        }
    }
}

namespace Tekla.Structures.Solid
{
    public class Face
    {
        private readonly Loop loop;

        internal Face(Vector normal, List<Point> vertices)
        {
            Normal = normal;
            loop = new Loop(vertices);
        }

        public Vector Normal { get; private set; }

        public LoopEnumerator GetLoopEnumerator()
        {
            // Always yields a single loop. In Tekla, a face with openings also yields an inner
            // loop for each opening.
            return new LoopEnumerator(new List<Loop> { loop });
        }
    }

    public class Loop
    {
        private readonly List<Point> vertices;

        internal Loop(List<Point> vertices)
        {
            this.vertices = vertices;
        }

        public VertexEnumerator GetVertexEnumerator()
        {
            return new VertexEnumerator(vertices);
        }
    }

    public class FaceEnumerator : ListEnumerator<Face>
    {
        internal FaceEnumerator(List<Face> items)
            : base(items)
        {
        }
    }

    public class LoopEnumerator : ListEnumerator<Loop>
    {
        internal LoopEnumerator(List<Loop> items)
            : base(items)
        {
        }
    }

    public class VertexEnumerator : ListEnumerator<Point>
    {
        internal VertexEnumerator(List<Point> items)
            : base(items)
        {
        }
    }
}
