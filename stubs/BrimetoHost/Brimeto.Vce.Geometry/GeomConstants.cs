// Stand-in for Brimeto.Vce.Geometry.GeomConstants of the host application's SDK: the geometry's distance tolerances, by their
// number of decimals.
namespace Brimeto.Vce.Geometry
{
    public static class GeomConstants
    {
        public const double D3 = 0.001;
    }
}
