// Stand-in for the host SDK's view helpers (Brimeto.Vce.UI.Interfaces): where a world point falls on a view's screen. The
// stand-in's views have no screen of their own, so their user coordinate system stands as the screen.
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.UI.Interfaces
{
    public static class ViewSupportsCursorExtensions
    {
        public static Point3D TransformWorldToScreen(this Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view, Point3D world)
            => view.WorldToUCS.TransformPoints(new[] { world }).First();
    }
}
