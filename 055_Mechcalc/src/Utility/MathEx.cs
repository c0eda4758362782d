using System;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Angle and tolerance helpers of the calculations.
    /// </summary>
    internal static class MathEx
    {
        private const double Eps = 1.0E-8;

        public static bool IsZero(double value) => Math.Abs(value) < Eps;

        public static bool Equal(double a, double b) => IsZero(a - b);

        /// <summary>Values equal relative to their size.</summary>
        public static bool Equal(ValueEx a, ValueEx b) => Math.Abs(a.Value - b.Value) <= Eps * Math.Max(1.0, Math.Max(Math.Abs(a.Value), Math.Abs(b.Value)));

        /// <summary>Angle in [0, 2π).</summary>
        public static double NormalizeAngle(this double radian)
        {
            var a = radian % (2 * Math.PI);
            if (a < 0) a += 2 * Math.PI;
            return Equal(a, 2 * Math.PI) ? 0 : a;
        }

        /// <summary>Angle in [0, π): the direction of an axis, either way along it.</summary>
        public static double NormalizeHalfAngle(double radian)
        {
            var a = radian % Math.PI;
            if (a < 0) a += Math.PI;
            return Equal(a, Math.PI) ? 0 : a;
        }

        /// <summary>Radians shown as degrees with six decimals.</summary>
        public static double RoundAngle(this double radian) => Math.Round(radian * 180.0 / Math.PI, 6);
    }
}
