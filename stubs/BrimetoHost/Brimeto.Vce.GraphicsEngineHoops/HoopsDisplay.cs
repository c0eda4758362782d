// Stand-in for Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay of the host application's graphics engine: plain; the
// stand-in draws no views, so it only counts the redraws the views are asked for.
namespace Brimeto.Vce.GraphicsEngineHoops
{
    public static class HoopsDisplay
    {
        /// <summary>How many times the views were asked to redraw.</summary>
        public static int UpdateCount { get; private set; }

        /// <summary>Redraws the views after the scan points picked (or clipped) changed.</summary>
        public static void UpdateViewsForSdePick(bool force, bool modelSelected) => UpdateCount++;

        /// <summary>Redraws the views after the point cloud rendering settings changed.</summary>
        public static void UpdateViewsForSdeRenderingChange() => UpdateCount++;
    }
}
