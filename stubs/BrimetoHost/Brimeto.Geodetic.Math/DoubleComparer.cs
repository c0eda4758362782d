// Stand-in for Brimeto.Geodetic.Math.DoubleComparer of the host application's SDK: comparison of numbers within a tolerance.
using System;

namespace Brimeto.Geodetic.Math
{
    public static class DoubleComparer
    {
        public static bool Equals(double a, double b, double tolerance) => System.Math.Abs(a - b) <= tolerance;
    }
}
