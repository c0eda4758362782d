// Part of the host stand-in (Brimeto.Vce.Geometry): screen points as geometry points.
namespace Brimeto.Vce.Geometry
{
    public static class DrawingPointExtensions
    {
        public static Point3D ToPoint3D(this System.Drawing.Point point) => new Point3D(point.X, point.Y);
    }
}
