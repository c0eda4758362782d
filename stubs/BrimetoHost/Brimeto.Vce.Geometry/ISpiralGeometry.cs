// Stand-in for Brimeto.Vce.Geometry.ISpiralGeometry of the host application's SDK: a placed spiral: its length and its end points.
namespace Brimeto.Vce.Geometry
{
    public interface ISpiralGeometry
    {
        double SpiralLength { get; }
        Point3D StartPoint { get; }
        Point3D EndPoint { get; }
    }
}
