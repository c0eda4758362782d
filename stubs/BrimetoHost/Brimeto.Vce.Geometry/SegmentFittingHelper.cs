// Stand-in for Brimeto.Vce.Geometry.SegmentFittingHelper of the host application's SDK: turning a circular arc into the bulge of a CAD
// polyline node.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class SegmentFittingHelper
    {
        /// <summary>The bulge (tangent of a quarter of the arc's angle) of the shorter arc of the radius from (x1, y1) to (x2, y2); 0
        /// where the radius can't span the chord.</summary>
        public static double RadiusToBulge(double x1, double y1, double x2, double y2, double radius)
        {
            double halfChord = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)) / 2;
            if (!(radius > 0) || halfChord > radius * (1 + 1e-12))
                return 0.0;
            double angle = 2 * Math.Asin(Math.Min(1.0, halfChord / radius));
            return Math.Tan(angle / 4);
        }
    }
}
