/*
 * Compares doubles with one fixed absolute tolerance of 0.0001. EQ and NE test for a difference
 * within that band, GT and LT require the tolerance to be exceeded, and GE and LE accept values
 * inside the band. The geometry helpers use these functions for their zero, equality and range
 * tests.
 */
namespace pelnovel
{
    public static class Compare
    {
        /// <summary>
        /// The tolerance is absolute, not relative: EQ(1.00005, 1.0) is true, GT(1.00005, 1.0) is
        /// false and GE(0.99995, 1.0) is true.
        /// </summary>
        private const double Tolerance = 0.0001;

        public static bool EQ(double a, double b)
        {
            return System.Math.Abs(a - b) <= Tolerance;
        }

        public static bool NE(double a, double b)
        {
            return !EQ(a, b);
        }

        public static bool GT(double a, double b)
        {
            return a > b + Tolerance;
        }

        public static bool GE(double a, double b)
        {
            return a >= b - Tolerance;
        }

        public static bool LT(double a, double b)
        {
            return a < b - Tolerance;
        }

        public static bool LE(double a, double b)
        {
            return a <= b + Tolerance;
        }

        public static bool ZR(double a)
        {
            return EQ(a, 0.0);
        }

        public static bool NZ(double a)
        {
            return !ZR(a);
        }

        /// <summary>
        /// Swap exchanges the two variables through a temporary copy and works for any type.
        /// </summary>
        public static void Swap<T>(ref T a, ref T b)
        {
            T buffer = a;
            a = b;
            b = buffer;
        }
    }
}
