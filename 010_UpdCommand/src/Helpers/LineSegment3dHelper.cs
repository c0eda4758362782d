using Itjp.Ijcad.Geometry;

namespace UpdCommand.Helpers;
/// <summary>
/// LineSegment3dの拡張
/// </summary>
internal static class LineSegment3dHelper
{
    /// <summary>
    /// GetClosestPointがLineSegment3dで動かなかったので用意。
    /// </summary>
    /// <param name="value"></param>
    /// <param name="point"></param>
    /// <param name="extend"></param>
    /// <returns></returns>
    public static PointOnCurve3d GetClosestPointTo(this LineSegment3d value, Point3d point, bool extend)
    {
        if (extend)
        {
            // The infinite line through the endpoints is used, so the result can lie beyond the
            // segment.
            return new Line3d(value.StartPoint, value.EndPoint).GetClosestPointTo(point);
        }
        else
        {
            return value.GetClosestPointTo(point);
        }
    }

}
