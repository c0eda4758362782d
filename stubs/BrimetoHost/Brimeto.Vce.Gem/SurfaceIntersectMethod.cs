// Stand-in for Brimeto.Vce.Gem.SurfaceIntersectMethod of the host application's SDK: how two surfaces are met when their difference is measured.
namespace Brimeto.Vce.Gem
{
    public enum SurfaceIntersectMethod
    {
        Vertical,
        Perpendicular,
        /// <summary>The second surface taken straight down onto the first (the takeoff's name for it).</summary>
        SIMPLE_BASE_SURFACE = Vertical,
    }
}
