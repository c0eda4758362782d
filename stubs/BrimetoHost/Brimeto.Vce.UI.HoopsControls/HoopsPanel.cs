// Stand-in for Brimeto.Vce.UI.HoopsControls.HoopsPanel of the host application's SDK: the panel a view draws in; it says how far the camera may zoom in.
namespace Brimeto.Vce.UI.HoopsControls
{
    public class HoopsPanel
    {
        /// <summary>The narrowest field the camera may show, in world units.</summary>
        public double ZoomLimit { get; set; } = 0.001;

        public double GetZoomLimit() => ZoomLimit;

        /// <summary>Whether the view turns about its own rotation origin, and that origin (x, y, z).</summary>
        public bool ShowRotationOrigin { get; set; }
        public double[] RotationOrigin { get; set; }
    }
}
