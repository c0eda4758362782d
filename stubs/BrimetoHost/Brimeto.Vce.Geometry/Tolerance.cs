// Stand-in for Brimeto.Vce.Geometry.Tolerance of the host application's SDK: the geometry tolerances (members the parts
// call).
namespace Brimeto.Vce.Geometry
{
    public static class Tolerance
    {
        /// <summary>The smallest distance the geometry tells apart from none.</summary>
        public const double MinimumDistance = 1e-9;
    }
}
