// Stand-in for Brimeto.Vce.Geometry.Line2D of the host application's SDK: plan-view line helpers.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Line2D
    {
        /// <summary>The direction from one point to another, measured as the host's vectors measure their azimuth.</summary>
        public static double Direction(Point3D from, Point3D to) => new Vector3D(from, to).Azimuth;
    }
}
