// Stand-in for Brimeto.Vce.Geometry.Matrix4D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    public class Matrix4D
    {
        /// <summary>Row-major 4 by 4 elements; a new matrix is the identity.</summary>
        public double[,] Elements { get; } = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

        /// <summary>Applies the matrix to a point (homogeneous, w = 1).</summary>
        public static void TransformPoint(Matrix4D m, ref Point3D point)
        {
            var e = m.Elements;
            double x = e[0, 0] * point.X + e[0, 1] * point.Y + e[0, 2] * point.Z + e[0, 3];
            double y = e[1, 0] * point.X + e[1, 1] * point.Y + e[1, 2] * point.Z + e[1, 3];
            double z = e[2, 0] * point.X + e[2, 1] * point.Y + e[2, 2] * point.Z + e[2, 3];
            double w = e[3, 0] * point.X + e[3, 1] * point.Y + e[3, 2] * point.Z + e[3, 3];
            point = new Point3D(x / w, y / w, z / w);
        }
    }
}
