// Stand-in for Brimeto.Vce.GraphicsEngineHoops.HoopsOverlay of the host application's graphics engine: the overlay
// drawn over the views; plain, it keeps whether view updates are held while many overlay changes are made.
namespace Brimeto.Vce.GraphicsEngineHoops
{
    public static class HoopsOverlay
    {
        public static bool PauseViewUpdate { get; set; }
    }
}
