// Stand-in for Brimeto.Geodetic.Math.DoubleComparer of the host application's SDK: compares doubles within a named tolerance.
namespace Brimeto.Geodetic.Math
{
    public static class DoubleComparer
    {
        public enum Precision
        {
            Default,
            Normal,
            Low,
            Millimeter,
            Experimental,
            High
        }

        public static double Tolerance(Precision precision)
        {
            switch (precision)
            {
                case Precision.Low: return 1e-3;
                case Precision.Millimeter: return 5e-4;
                case Precision.Normal: return 1e-6;
                case Precision.Experimental: return 1e-12;
                case Precision.High: return 1e-10;
                default: return 1e-8;
            }
        }

        /// <summary>True when both are NaN or they differ by no more than the tolerance.</summary>
        public static bool Equals(double a, double b, Precision precision)
            => double.IsNaN(a) && double.IsNaN(b) || System.Math.Abs(a - b) <= Tolerance(precision);

        public static bool Equals(double a, double b, double tolerance) => System.Math.Abs(a - b) <= tolerance;
    }
}
