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

        public double this[int row, int column] { get => m[row * 4 + column]; set => m[row * 4 + column] = value; }

        /// <summary>The product: first this transform, then the other.</summary>
        public static Matrix4D operator *(Matrix4D a, Matrix4D b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a.m[i * 4 + k] * b.m[k * 4 + j];
            return new Matrix4D(r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12], r[13], r[14], r[15]);
        }

        /// <summary>Moves from to to, then rotates by rotation (radians, counter-clockwise in plan) and scales about to.</summary>
        public static Matrix4D BuildTransformMatrix(Point3D from, Point3D to, double rotation, double scaleX, double scaleY, double scaleZ)
        {
            double fz = double.IsNaN(from.Z) ? 0 : from.Z, tz = double.IsNaN(to.Z) ? 0 : to.Z;
            var move = new Matrix4D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, to.X - from.X, to.Y - from.Y, tz - fz, 1);
            var toOrigin = new Matrix4D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, -to.X, -to.Y, -tz, 1);
            double c = Math.Cos(rotation), s = Math.Sin(rotation);
            var rotateScale = new Matrix4D(c * scaleX, s * scaleX, 0, 0, -s * scaleY, c * scaleY, 0, 0, 0, 0, scaleZ, 0, 0, 0, 0, 1);
            var back = new Matrix4D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, to.X, to.Y, tz, 1);
            return move * toOrigin * rotateScale * back;
        }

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
            public Matrix4D Clone() => new Matrix4D(m[0], m[1], m[2], m[3], m[4], m[5], m[6], m[7], m[8], m[9], m[10], m[11], m[12], m[13], m[14], m[15]);
        public IEnumerable<Point3D> TransformPoints(IEnumerable<Point3D> points) => points.Select(Transform).ToList();
        /// <summary>Transforms a direction: rotation and scale only, no translation; unit length again when asked.</summary>
        public Vector3D TransformVector(Vector3D v, bool normalize)
        {
            var r = new Vector3D(v.X * m[0] + v.Y * m[4] + v.Z * m[8], v.X * m[1] + v.Y * m[5] + v.Z * m[9], v.X * m[2] + v.Y * m[6] + v.Z * m[10]);
            return normalize ? r.Direction : r;
        }
        /// <summary>The row as a vector (rows 0..2 are the axes, row 3 the translation).</summary>
        public Vector3D Row(int row) => new Vector3D(m[row * 4], m[row * 4 + 1], m[row * 4 + 2]);
        public Vector3D Translate => Row(3);
        public double TranslateX { get => m[12]; set => m[12] = value; }
        public double TranslateY { get => m[13]; set => m[13] = value; }
        public double TranslateZ { get => m[14]; set => m[14] = value; }
        /// <summary>True when the three axis rows are of unit length and at right angles.</summary>
        public bool IsOrthogonal()
        {
            const double tol = 1e-9;
            Vector3D a = Row(0), b = Row(1), c = Row(2);
            return Math.Abs(a.Length - 1) < tol && Math.Abs(b.Length - 1) < tol && Math.Abs(c.Length - 1) < tol
                && Math.Abs(Vector3D.DotProduct(a, b)) < tol && Math.Abs(Vector3D.DotProduct(b, c)) < tol && Math.Abs(Vector3D.DotProduct(a, c)) < tol;
        }
        /// <summary>The normal of the plane the transform projects onto: its Z axis.</summary>
        /// <summary>The normal of the UCS plane (its third row); no UCS gives Vector3D.Invalid.</summary>
        public static Vector3D GetProjectionPlaneNormal(Matrix4D ucs) => ucs == null ? Vector3D.Invalid : ucs.Row(2).Direction;
        public static Matrix4D Inverse_Full(Matrix4D a) => Inverse(a);
        /// <summary>The inverse by Gauss-Jordan elimination; null when the matrix is singular.</summary>
        public static Matrix4D Inverse(Matrix4D a)
        {
            var w = new double[4, 8];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++) { w[r, c] = a.m[r * 4 + c]; w[r, c + 4] = r == c ? 1 : 0; }
            for (int col = 0; col < 4; col++)
            {
                int piv = col;
                for (int r = col + 1; r < 4; r++) if (Math.Abs(w[r, col]) > Math.Abs(w[piv, col])) piv = r;
                if (Math.Abs(w[piv, col]) < 1e-15) return null;
                for (int c = 0; c < 8; c++) { var t = w[col, c]; w[col, c] = w[piv, c]; w[piv, c] = t; }
                double d = w[col, col];
                for (int c = 0; c < 8; c++) w[col, c] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == col) continue;
                    double f = w[r, col];
                    for (int c = 0; c < 8; c++) w[r, c] -= f * w[col, c];
                }
            }
            var res = new Matrix4D();
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) res.m[r * 4 + c] = w[r, c + 4];
            return res;
        }

        /// <summary>The coordinate system with the given origin and axes (as rows, the origin last).</summary>
        public Matrix4D(Point3D origin, Vector3D xAxis, Vector3D yAxis, Vector3D zAxis)
            : this(xAxis.X, xAxis.Y, xAxis.Z, 0, yAxis.X, yAxis.Y, yAxis.Z, 0, zAxis.X, zAxis.Y, zAxis.Z, 0, origin.X, origin.Y, origin.Z, 1)
        {
        }

        /// <summary>A copy of another matrix; the identity for null.</summary>
        public Matrix4D(Matrix4D other) : this()
        {
            if (other != null) Array.Copy(other.m, m, 16);
        }

        /// <summary>A move by the vector.</summary>
        public Matrix4D(Vector3D translation) : this()
        {
            m[12] = translation.X; m[13] = translation.Y; m[14] = translation.Z;
        }

        /// <summary>A scale along each axis.</summary>
        public Matrix4D(double scaleX, double scaleY, double scaleZ) : this()
        {
            m[0] = scaleX; m[5] = scaleY; m[10] = scaleZ;
        }

        /// <summary>Makes this matrix a rotation about the X axis by the angle (radians).</summary>
        public void UnitRotationX(double angle)
        {
            Array.Clear(m, 0, 16);
            double c = Math.Cos(angle), s = Math.Sin(angle);
            m[0] = 1; m[5] = c; m[6] = s; m[9] = -s; m[10] = c; m[15] = 1;
        }

        /// <summary>The product: first a, then b.</summary>
        public static Matrix4D Multiply(Matrix4D a, Matrix4D b) => a * b;

        /// <summary>The determinant of the matrix.</summary>
        public static double Determinant(Matrix4D a)
        {
            var t = a.ToArray();
            double det = 1;
            for (int c = 0; c < 4; c++)
            {
                int pivot = c;
                for (int r = c + 1; r < 4; r++)
                    if (Math.Abs(t[r, c]) > Math.Abs(t[pivot, c])) pivot = r;
                if (t[pivot, c] == 0) return 0;
                if (pivot != c)
                {
                    for (int k = 0; k < 4; k++) { var x = t[c, k]; t[c, k] = t[pivot, k]; t[pivot, k] = x; }
                    det = -det;
                }
                det *= t[c, c];
                for (int r = c + 1; r < 4; r++)
                {
                    double f = t[r, c] / t[c, c];
                    for (int k = c; k < 4; k++) t[r, k] -= f * t[c, k];
                }
            }
            return det;
        }

        /// <summary>Transforms the points in place.</summary>
        public static void TransformPoints(Matrix4D matrix, ref Point3D[] points)
        {
            for (int i = 0; i < points.Length; i++)
                points[i] = matrix.Transform(points[i]);
        }

        /// <summary>Transforms a direction (rotation and scale, no translation), keeping its length as it comes out.</summary>
        public Vector3D TransformVector(Vector3D v) => TransformVector(v, false);

        /// <summary>The matrix as rows and columns.</summary>
        public double[,] ToArray()
        {
            var t = new double[4, 4];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    t[r, c] = m[r * 4 + c];
            return t;
        }

        /// <summary>The points transformed by the matrix.</summary>
        public static IEnumerable<Point3D> TransformPoints(Matrix4D matrix, IEnumerable<Point3D> points) => matrix.TransformPoints(points);
        /// <summary>Makes this matrix a rotation about the Z axis by the angle (radians, counter-clockwise in plan).</summary>
        public void UnitRotationZRad(double angle)
        {
            Array.Clear(m, 0, 16);
            double c = Math.Cos(angle), s = Math.Sin(angle);
            m[0] = c; m[1] = s; m[4] = -s; m[5] = c; m[10] = 1; m[15] = 1;
        }

        /// <summary>Makes this matrix a rotation about the Z axis by the angle (radians), as UnitRotationZRad.</summary>
        public void UnitRotationZ(double angle) => UnitRotationZRad(angle);

        /// <summary>The turn about Z of the matrix's X axis (its first row), in radians.</summary>
        public double RotationAboutZ => System.Math.Atan2(this[0, 1], this[0, 0]);
    }
}
