// Stand-in for Brimeto.Vce.Graphics.GridLines of the host application's SDK: how a plan view draws its grid lines and scale bar.
namespace Brimeto.Vce.Graphics
{
    public class GridLines
    {
        public LineDisplayType LineDisplayType { get; set; } = LineDisplayType.LightShade;
        public ScaleDisplayType ScaleBarType { get; set; } = ScaleDisplayType.HundredPercent;
    }
}
