// Stand-in for Brimeto.Vce.Graphics.LineDisplayType of the host application's SDK: how a view's grid lines are drawn.
namespace Brimeto.Vce.Graphics
{
    public enum LineDisplayType
    {
        None,
        NoDisplay,
        NoGrid,
        Off,
        HideAll,
        LightShade
    }
}
