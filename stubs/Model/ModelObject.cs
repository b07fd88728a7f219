// Stand-in for the Tekla Structures API: Tekla.Structures.Model.ModelObject and Identifier. Insert and Modify
// store a copy with every point moved from the current work plane to global; Select brings it back.
using System;
using System.Collections;
using System.Reflection;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Identifier
    {
        public Identifier()
        {
        }

        public Identifier(int id)
        {
            ID = id;
        }

        public int ID { get; set; }
    }

    public abstract class ModelObject
    {
        protected ModelObject()
        {
            Identifier = new Identifier();
        }

        public Identifier Identifier { get; set; }

        internal string Label { get; private set; }

        /// <summary>The object this one belongs to and is deleted with, 0 for none.</summary>
        internal virtual int OwnerId
        {
            get { return 0; }
        }

        /// <summary>
        /// Always returns true here, unlike Tekla, whose Insert returns false when the object
        /// cannot be inserted.
        /// </summary>
        public virtual bool Insert()
        {
            Identifier = new Identifier(Model.NextId());
            Model.Store(Copy(Model.CurrentPlane.TransformationMatrixToGlobal));
            return true;
        }

        public virtual bool Modify()
        {
            if (Model.Find(Identifier.ID) == null)
            {
                return false;
            }
            Model.Store(Copy(Model.CurrentPlane.TransformationMatrixToGlobal));
            return true;
        }

        public virtual bool Select()
        {
            ModelObject local = Local();
            if (local == null)
            {
                return false;
            }
            CopyFields(local, this, null);
            return true;
        }

        public virtual bool Delete()
        {
            if (Model.Find(Identifier.ID) == null)
            {
                return false;
            }
            Model.Remove(Identifier.ID);
            foreach (ModelObject child in Model.Objects)
            {
                if (child.OwnerId == Identifier.ID)
                {
                    child.Delete();
                }
            }
            return true;
        }

        public bool SetLabel(string label)
        {
            Label = label;
            return true;
        }

        /// <summary>
        /// Gives the default coordinate system for any object type that does not override it,
        /// whereas Tekla returns the object's own coordinate system.
        /// </summary>
        public virtual CoordinateSystem GetCoordinateSystem()
        {
            return new CoordinateSystem();
        }

        public bool SetUserProperty(string name, string value)
        {
            return SetProperty(name, value);
        }

        public bool SetUserProperty(string name, int value)
        {
            return SetProperty(name, value);
        }

        public bool SetUserProperty(string name, double value)
        {
            return SetProperty(name, value);
        }

        /// <summary>The stored object in the current work plane's coordinates; null when it is not in the model.</summary>
        internal ModelObject Local()
        {
            ModelObject global = Model.Find(Identifier.ID);
            return global == null ? null : global.Copy(Model.CurrentPlane.TransformationMatrixToLocal);
        }

        /// <summary>A deep copy with every point moved by the matrix; other model objects are referred to, not copied.</summary>
        internal ModelObject Copy(Matrix matrix)
        {
            ModelObject copy = (ModelObject)MemberwiseClone();
            CopyFields(this, copy, matrix);
            return copy;
        }

        private bool SetProperty(string name, object value)
        {
            if (Model.Find(Identifier.ID) == null)
            {
                return false;
            }
            Model.UserProperties(this)[name] = value;
            return true;
        }

        private static void CopyFields(object source, object target, Matrix matrix)
        {
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(source);
                    field.SetValue(target, matrix == null ? value : CopyValue(value, matrix));
                }
            }
        }

        private static object CopyValue(object value, Matrix matrix)
        {
            if (value == null || value is string || value is ModelObject || value.GetType().IsValueType)
            {
                return value;
            }
            IList list = value as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, matrix));
                }
                return copy;
            }
            object clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
            CopyFields(value, clone, matrix);
            Point point = clone as Point;
            if (point != null)
            {
                Point moved = matrix.Transform(point);
                if (point is Vector)
                {
                    moved = moved - matrix.Transform(new Point());
                }
                point.X = moved.X;
                point.Y = moved.Y;
                point.Z = moved.Z;
            }
            return clone;
        }
    }
}
