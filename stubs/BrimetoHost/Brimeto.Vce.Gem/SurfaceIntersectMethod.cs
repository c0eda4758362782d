// Stand-in for Brimeto.Vce.Gem.SurfaceIntersectMethod of the host application's SDK: how two surfaces are met when their difference is measured.
namespace Brimeto.Vce.Gem
{
    public enum SurfaceIntersectMethod
    {
        Vertical,
        Perpendicular
    }
}
