// Stand-in for Bentley.Geometry.Common.ICurve of the geometry library (not available here): a curve primitive with its start point.
namespace Bentley.Geometry.Common
{
    public interface ICurve : IGeometry
    {
        DPoint3d StartPoint { get; }
    }
}
