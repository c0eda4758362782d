// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Math): the Pascal Math unit routines.
using System;

namespace Borland.Vcl.Units
{
    public sealed class Math
    {
        public const double PI = global::System.Math.PI;

        public static int Min(int a, int b) { return a < b ? a : b; }
        public static long Min(long a, long b) { return a < b ? a : b; }
        public static double Min(double a, double b) { return a < b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static long Max(long a, long b) { return a > b ? a : b; }
        public static double Max(double a, double b) { return a > b ? a : b; }

        public static int Abs(int a) { return a < 0 ? -a : a; }
        public static double Abs(double a) { return global::System.Math.Abs(a); }

        public static bool InRange(int value, int min, int max) { return value >= min && value <= max; }
        public static bool InRange(long value, long min, long max) { return value >= min && value <= max; }
        public static bool InRange(double value, double min, double max) { return value >= min && value <= max; }

        public static int EnsureRange(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
        public static double EnsureRange(double value, double min, double max) { return value < min ? min : value > max ? max : value; }

        public static TValueRelationship CompareValue(int a, int b) { return a < b ? TValueRelationship.LessThanValue : a > b ? TValueRelationship.GreaterThanValue : TValueRelationship.EqualsValue; }
        public static TValueRelationship CompareValue(long a, long b) { return a < b ? TValueRelationship.LessThanValue : a > b ? TValueRelationship.GreaterThanValue : TValueRelationship.EqualsValue; }

        /// <summary>Values within Epsilon are equal; an Epsilon of 0 uses a small multiple of the larger magnitude.</summary>
        public static TValueRelationship CompareValue(double a, double b, double epsilon)
        {
            if (epsilon == 0) epsilon = global::System.Math.Max(global::System.Math.Min(global::System.Math.Abs(a), global::System.Math.Abs(b)) * 1e-12, 1e-12);
            if (global::System.Math.Abs(a - b) <= epsilon) return TValueRelationship.EqualsValue;
            return a < b ? TValueRelationship.LessThanValue : TValueRelationship.GreaterThanValue;
        }

        public static TValueRelationship CompareValue(double a, double b) { return CompareValue(a, b, 0); }

        public static bool SameValue(double a, double b, double epsilon) { return CompareValue(a, b, epsilon) == TValueRelationship.EqualsValue; }
        public static bool SameValue(double a, double b) { return SameValue(a, b, 0); }

        public static int Sign(double a) { return a < 0 ? -1 : a > 0 ? 1 : 0; }
        public static int Sign(int a) { return a < 0 ? -1 : a > 0 ? 1 : 0; }

        /// <summary>
        /// This stub squares directly, so large inputs overflow to infinity; Delphi's Hypot scales
        /// by the larger argument and does not.
        /// </summary>
        public static double Hypot(double x, double y) { return global::System.Math.Sqrt(x * x + y * y); }
        public static double Power(double b, double e) { return global::System.Math.Pow(b, e); }
        public static double IntPower(double b, int e) { return global::System.Math.Pow(b, e); }
        public static double ArcTan2(double y, double x) { return global::System.Math.Atan2(y, x); }
        public static double ArcTan(double x) { return global::System.Math.Atan(x); }
        public static double ArcCos(double x) { return global::System.Math.Acos(x); }
        public static double ArcSin(double x) { return global::System.Math.Asin(x); }
        public static double Tan(double x) { return global::System.Math.Tan(x); }
        public static double Log10(double x) { return global::System.Math.Log10(x); }
        public static double Floor(double x) { return global::System.Math.Floor(x); }
        public static double Ceil(double x) { return global::System.Math.Ceiling(x); }
        public static bool IsNan(double x) { return double.IsNaN(x); }
        public static bool IsInfinite(double x) { return double.IsInfinity(x); }
        public static double DegToRad(double x) { return x * PI / 180.0; }
        public static double RadToDeg(double x) { return x * 180.0 / PI; }

        /// <summary>Pascal Round: halves go to the even neighbour (banker's rounding).</summary>
        public static long Round(double x) { return (long)global::System.Math.Round(x, MidpointRounding.ToEven); }

        public static void SinCos(double theta, ref double sin, ref double cos)
        {
            sin = global::System.Math.Sin(theta);
            cos = global::System.Math.Cos(theta);
        }
    }
}
