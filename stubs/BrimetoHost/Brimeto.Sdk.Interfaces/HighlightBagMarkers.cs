// Stand-in for the host application's SDK highlight-bag marker call (IHighlightBag.AddMarker): a marker drawn as its outline of lines
// around the position (the size across), in the colour given; the label is not drawn.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Sdk.Interfaces
{
    public static class HighlightBagMarkers
    {
        public static void AddMarker(this IHighlightBag bag, Point3D position, GraphicMarkerTypes marker, int color, string label, int labelColor, int labelSize, double size)
        {
            double h = size / 2;
            var corners = new[]
            {
                new Point3D(position.X - h, position.Y - h, position.Z), new Point3D(position.X + h, position.Y - h, position.Z),
                new Point3D(position.X + h, position.Y + h, position.Z), new Point3D(position.X - h, position.Y + h, position.Z),
                new Point3D(position.X - h, position.Y - h, position.Z)
            };
            bag.AddPolyline(corners, color, 1.0);
        }
    }
}
