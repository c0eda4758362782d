// Stand-in for Bentley.Geometry.Common.IPlacement of the geometry library (not available here): an origin with axes.
namespace Bentley.Geometry.Common
{
    public interface IPlacement
    {
        /// <summary>True when the axes are the world axes turned about Z only; gives the origin and the turn.</summary>
        bool IsXYRotation(out DPoint3d origin, out Angle rotation);
    }
}
