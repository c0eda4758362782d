// Stand-in for Brimeto.Vce.Geometry.Matrix4D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    /// <summary>A 4x4 transform, row by row.</summary>
    public class Matrix4D
    {
        private readonly double[] m = new double[16];

        public Matrix4D()
        {
            m[0] = m[5] = m[10] = m[15] = 1;
        }

        public Matrix4D(double m00, double m01, double m02, double m03, double m10, double m11, double m12, double m13,
            double m20, double m21, double m22, double m23, double m30, double m31, double m32, double m33)
        {
            var v = new[] { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 };
            Array.Copy(v, m, 16);
        }

        public double this[int row, int column] => m[row * 4 + column];

        public bool IsIdentity => Enumerable.Range(0, 16).All(i => m[i] == (i % 5 == 0 ? 1 : 0));

        /// <summary>Transforms the point in place.</summary>
        public static void TransformPoint(Matrix4D matrix, ref Point3D point) => point = matrix.Transform(point);

        /// <summary>Transforms a point (row vector times matrix, translation in the last row).</summary>
        public Point3D Transform(Point3D p)
        {
            double z = double.IsNaN(p.Z) ? 0 : p.Z;
            double x = p.X * m[0] + p.Y * m[4] + z * m[8] + m[12];
            double y = p.X * m[1] + p.Y * m[5] + z * m[9] + m[13];
            double zz = p.X * m[2] + p.Y * m[6] + z * m[10] + m[14];
            return new Point3D(x, y, double.IsNaN(p.Z) ? double.NaN : zz);
        }

        public Point3D TransformPoint(Point3D p) => Transform(p);
    }
}
