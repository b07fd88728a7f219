/*
 * Shared angle conversion factors, for example 90 * DEG_TO_RAD gives PI / 2, and this assembly's
 * version number as text.
 */
using System;

namespace pelnovel
{
    public static class Constants
    {
        public const double PI = Math.PI;
        public const double DEG_TO_RAD = Math.PI / 180.0;
        public const double RAD_TO_DEG = 180.0 / Math.PI;

        public static string GetProtectedVersion()
        {
            return typeof(Constants).Assembly.GetName().Version.ToString();
        }
    }
}
