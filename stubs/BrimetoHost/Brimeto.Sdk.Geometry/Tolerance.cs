// Stand-in for Brimeto.Sdk.Geometry.Tolerance of the host application's SDK: the default spatial tolerance (values under it count as none).
namespace Brimeto.Sdk.Geometry
{
    public static class Tolerance
    {
        public const double SPATIAL_DEFAULT = 1e-6;
    }
}
