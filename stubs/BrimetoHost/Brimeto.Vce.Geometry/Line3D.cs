// Stand-in for Brimeto.Vce.Geometry.Line3D of the host application's SDK: 3D line helpers.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Line3D
    {
        public static double Length(ref Point3D from, ref Point3D to) => new Vector3D(from, to).Length;
    }
}
