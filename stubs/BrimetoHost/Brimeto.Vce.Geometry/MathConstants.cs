// Stand-in for Brimeto.Vce.Geometry.MathConstants of the host application's SDK: angle constants.
namespace Brimeto.Vce.Geometry
{
    public static class MathConstants
    {
        public const double TWOPI = 2 * System.Math.PI;
    }
}
