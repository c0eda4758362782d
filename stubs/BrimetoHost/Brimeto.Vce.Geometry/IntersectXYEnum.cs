// Stand-in for Brimeto.Vce.Geometry.IntersectXYEnum of the host application's SDK: how two plan extents lie against each other.
namespace Brimeto.Vce.Geometry
{
    public enum IntersectXYEnum
    {
        none,
        overlap,
        inside,
        contains,
    }
}
