// Stand-in for the host application's SDK number comparisons (Brimeto.Vce.Geometry): a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Geometry
{
    public static class DoubleExtensions
    {
        /// <summary>Whether the numbers differ by less than 1e-9.</summary>
        public static bool AlmostEquals(this double value, double other) => System.Math.Abs(value - other) < 1e-9;
    }
}
