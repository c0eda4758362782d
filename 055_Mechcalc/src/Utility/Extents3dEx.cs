using Itjp.Ijcad.Geometry;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Extents helpers.
    /// </summary>
    internal static class Extents3dEx
    {
        /// <summary>
        /// Midpoint of the minimum and maximum corners; Diagonal is their distance.
        /// </summary>
        public static Point3d CenterPoint(Extents3d extents) => extents.MinPoint + (extents.MaxPoint - extents.MinPoint) * 0.5;

        public static double Diagonal(Extents3d extents) => extents.MinPoint.DistanceTo(extents.MaxPoint);
    }
}
