// Stand-in for the Tekla Structures API: Tekla.Structures.Model.Model, one in-memory model shared by every
// `new Model()`. Objects are kept in global coordinates; the current transformation plane converts them.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Model
    {
        private static readonly List<ModelObject> stored = new List<ModelObject>();
        private static readonly Dictionary<int, Dictionary<string, object>> userProperties = new Dictionary<int, Dictionary<string, object>>();
        private static int lastId;

        internal static TransformationPlane CurrentPlane = new TransformationPlane();

        public WorkPlaneHandler GetWorkPlaneHandler()
        {
            return new WorkPlaneHandler();
        }

        /// <summary>What the model holds, in global coordinates, in the order inserted.</summary>
        internal static List<ModelObject> Objects
        {
            get { return new List<ModelObject>(stored); }
        }

        /// <summary>The user properties set on an object.</summary>
        internal static Dictionary<string, object> UserProperties(ModelObject modelObject)
        {
            Dictionary<string, object> properties;
            if (!userProperties.TryGetValue(modelObject.Identifier.ID, out properties))
            {
                properties = new Dictionary<string, object>();
                userProperties[modelObject.Identifier.ID] = properties;
            }
            return properties;
        }

        /// <summary>Empties the model and returns to the global work plane.</summary>
        internal static void Clear()
        {
            stored.Clear();
            userProperties.Clear();
            CurrentPlane = new TransformationPlane();
        }

        internal static int NextId()
        {
            return ++lastId;
        }

        internal static int IndexOf(int id)
        {
            return stored.FindIndex(item => item.Identifier.ID == id);
        }

        internal static ModelObject Find(int id)
        {
            int index = IndexOf(id);
            return index < 0 ? null : stored[index];
        }

        internal static void Store(ModelObject global)
        {
            int index = IndexOf(global.Identifier.ID);
            if (index < 0)
            {
                stored.Add(global);
            }
            else
            {
                stored[index] = global;
            }
        }

        internal static void Remove(int id)
        {
            stored.RemoveAll(item => item.Identifier.ID == id);
            userProperties.Remove(id);
        }
    }

    public class WorkPlaneHandler
    {
        public TransformationPlane GetCurrentTransformationPlane()
        {
            return Model.CurrentPlane;
        }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            Model.CurrentPlane = plane;
            // Always returns true and keeps the given object as it is. The real handler returns
            // false when the host cannot set the plane.
            return true;
        }
    }

    public class TransformationPlane
    {
        /// <summary>The global plane.</summary>
        public TransformationPlane()
            : this(new CoordinateSystem())
        {
        }

        /// <summary>A plane given in global coordinates.</summary>
        public TransformationPlane(CoordinateSystem system)
        {
            TransformationMatrixToGlobal = MatrixFactory.FromCoordinateSystem(system);
            TransformationMatrixToLocal = MatrixFactory.ToCoordinateSystem(system);
        }

        public Matrix TransformationMatrixToGlobal { get; private set; }

        public Matrix TransformationMatrixToLocal { get; private set; }
    }
}
