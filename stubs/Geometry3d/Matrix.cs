// Stand-in for the Tekla Structures API: Tekla.Structures.Geometry3d 4x3 transformation matrices.
// A point (x, y, z) maps to x * row 0 + y * row 1 + z * row 2 + row 3.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class Matrix
    {
        private readonly double[,] values = new double[4, 3];

        public double this[int row, int column]
        {
            get { return values[row, column]; }
            set { values[row, column] = value; }
        }

        public Point Transform(Point point)
        {
            double[] result = new double[3];
            for (int column = 0; column < 3; column++)
            {
                result[column] = point.X * values[0, column] + point.Y * values[1, column] + point.Z * values[2, column] + values[3, column];
            }
            return new Point(result[0], result[1], result[2]);
        }
    }

    public static class MatrixFactory
    {
        /// <summary>From the coordinate system's local coordinates to the coordinates it is given in.</summary>
        public static Matrix FromCoordinateSystem(CoordinateSystem system)
        {
            Vector[] axes = Axes(system);
            Matrix matrix = new Matrix();
            for (int column = 0; column < 3; column++)
            {
                for (int row = 0; row < 3; row++)
                {
                    matrix[row, column] = Coordinate(axes[row], column);
                }
                matrix[3, column] = Coordinate(system.Origin, column);
            }
            return matrix;
        }

        /// <summary>From the coordinates the system is given in to its local coordinates.</summary>
        public static Matrix ToCoordinateSystem(CoordinateSystem system)
        {
            Vector[] axes = Axes(system);
            Matrix matrix = new Matrix();
            for (int column = 0; column < 3; column++)
            {
                for (int row = 0; row < 3; row++)
                {
                    matrix[row, column] = Coordinate(axes[column], row);
                }
                matrix[3, column] = -axes[column].Dot(new Vector(system.Origin));
            }
            return matrix;
        }

        /// <summary>Turns the coordinate system by the angle (radians, right-handed) about the axis through the
        /// origin: points it transforms turn by minus the angle, as RebarInfo's use of it expects.</summary>
        public static Matrix Rotate(double angle, Vector axis)
        {
            Vector u = axis.GetNormal();
            double cos = Math.Cos(angle);
            double sin = -Math.Sin(angle);
            Vector[] images =
            {
                new Vector(1.0, 0.0, 0.0), new Vector(0.0, 1.0, 0.0), new Vector(0.0, 0.0, 1.0)
            };
            Matrix matrix = new Matrix();
            for (int row = 0; row < 3; row++)
            {
                Vector v = images[row];
                Vector rotated = new Vector(v * cos + u.Cross(v) * sin + u * (u.Dot(v) * (1.0 - cos)));
                for (int column = 0; column < 3; column++)
                {
                    matrix[row, column] = Coordinate(rotated, column);
                }
            }
            return matrix;
        }

        /// <summary>The system's unit axes X, Y, Z, with Y made square to X in the XY plane.</summary>
        private static Vector[] Axes(CoordinateSystem system)
        {
            Vector x = system.AxisX.GetNormal();
            Vector z = x.Cross(system.AxisY).GetNormal();
            return new Vector[] { x, z.Cross(x), z };
        }

        private static double Coordinate(Point point, int index)
        {
            return index == 0 ? point.X : index == 1 ? point.Y : point.Z;
        }
    }
}
