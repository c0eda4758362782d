// Stand-in for Brimeto.Vce.Geometry.MathConstants of the host application's SDK: angle constants and the zero tolerance.
namespace Brimeto.Vce.Geometry
{
    public static class MathConstants
    {
        public const double TWOPI = 2 * System.Math.PI;

        /// <summary>The tolerance values under which count as zero.</summary>
        public const double Epsilon = 1e-9;
    }
}
