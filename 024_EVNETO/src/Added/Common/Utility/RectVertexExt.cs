using System.Collections.Generic;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// Corners of a rectangle given as its four vertices in the order left-bottom, right-bottom,
    /// right-top, left-top.
    /// </summary>
    public static class RectVertexExt
    {
        public static Point3d GetLBPoint(this List<Point3d> rect)
        {
            return rect[0];
        }

        public static Point3d GetRBPoint(this List<Point3d> rect)
        {
            return rect[1];
        }

        public static Point3d GetRTPoint(this List<Point3d> rect)
        {
            return rect[2];
        }

        public static Point3d GetLTPoint(this List<Point3d> rect)
        {
            return rect[3];
        }
    }
}
