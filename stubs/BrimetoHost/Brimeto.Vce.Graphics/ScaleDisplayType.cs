// Stand-in for Brimeto.Vce.Graphics.ScaleDisplayType of the host application's SDK: how a view's scale bar is drawn.
namespace Brimeto.Vce.Graphics
{
    public enum ScaleDisplayType
    {
        None,
        NoDisplay,
        NoScale,
        HundredPercent
    }
}
