// Stand-in for Brimeto.Vce.Geometry.Tolerance of the host application's SDK: the geometry tolerances (members the parts
// call).
namespace Brimeto.Vce.Geometry
{
    public static class Tolerance
    {
        /// <summary>The smallest distance the geometry tells apart from none.</summary>
        public const double MinimumDistance = 1e-9;

        /// <summary>The distance within which two points are taken as the same point.</summary>
        public const double PointsResolve = 1e-6;
    }
}
