// Stand-in for Brimeto.Geodetic.Math.GlobalConstants of the host application's geodetic library: the unit the adjustment's
// residuals are squared in (millimetres in metres).
namespace Brimeto.Geodetic.Math
{
    public static class GlobalConstants
    {
        public const double EPSILON = 0.001;
    }
}
