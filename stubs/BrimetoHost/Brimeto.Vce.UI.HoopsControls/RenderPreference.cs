// Stand-in for Brimeto.Vce.UI.HoopsControls.RenderPreference of the host application's SDK: how a view capture is rendered.
namespace Brimeto.Vce.UI.HoopsControls
{
    [System.Flags]
    public enum RenderPreference : uint
    {
        FORCE_CPU_RENDER = 1,
        FORCE_SCREEN_RENDER = 2,
        DONT_BACKGROUND_AS_ATTACHED = 4,
    }
}
