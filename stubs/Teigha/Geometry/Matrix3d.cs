// Stand-in for the CAD library's Teigha.Geometry.Matrix3d: a 4x4 affine transform with real arithmetic.
using System;

namespace Teigha.Geometry
{
    [System.Serializable]
    public struct Matrix3d : IEquatable<Matrix3d>
    {
        private readonly double[] _m; // row-major 4x4; null means identity

        public Matrix3d(double[] data) { _m = data == null ? null : (double[])data.Clone(); }

        private double[] M => _m ?? new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public double this[int row, int col] => M[row * 4 + col];

        public static Matrix3d Identity => new Matrix3d(null);

        public Point3d Translation => new Point3d(M[3], M[7], M[11]);

        public CoordinateSystem3d CoordinateSystem3d
        {
            get
            {
                var m = M;
                return new CoordinateSystem3d(new Point3d(m[3], m[7], m[11]), new Vector3d(m[0], m[4], m[8]), new Vector3d(m[1], m[5], m[9]));
            }
        }

        public static Matrix3d Displacement(Vector3d v)
            => new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });

        public static Matrix3d Scaling(double s, Point3d c)
            => new Matrix3d(new double[] { s, 0, 0, c.X * (1 - s), 0, s, 0, c.Y * (1 - s), 0, 0, s, c.Z * (1 - s), 0, 0, 0, 1 });

        /// <summary>Right-handed rotation by angle about axis through center.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            var u = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = u.X, y = u.Y, z = u.Z;
            var r = new double[]
            {
                t * x * x + c,     t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c,     t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c,     0,
                0, 0, 0, 1
            };
            var rot = new Matrix3d(r);
            return Displacement(center.GetAsVector()) * rot * Displacement(-center.GetAsVector());
        }

        public static Matrix3d Mirroring(Point3d p) => Scaling(-1, p);

        public static Matrix3d Mirroring(Line3d line)
        {
            // Reflection in a line within 3D is a half-turn about it.
            return Rotation(Math.PI, line.Direction, line.PointOnLine);
        }

        public static Matrix3d Mirroring(Plane plane)
        {
            var n = plane.Normal.GetNormal();
            var p = plane.PointOnPlane;
            var r = new double[]
            {
                1 - 2 * n.X * n.X, -2 * n.X * n.Y, -2 * n.X * n.Z, 0,
                -2 * n.Y * n.X, 1 - 2 * n.Y * n.Y, -2 * n.Y * n.Z, 0,
                -2 * n.Z * n.X, -2 * n.Z * n.Y, 1 - 2 * n.Z * n.Z, 0,
                0, 0, 0, 1
            };
            return Displacement(p.GetAsVector()) * new Matrix3d(r) * Displacement(-p.GetAsVector());
        }

        /// <summary>Maps the from-system onto the to-system.</summary>
        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromX, Vector3d fromY, Vector3d fromZ,
                                                     Point3d toOrigin, Vector3d toX, Vector3d toY, Vector3d toZ)
        {
            var from = FromAxes(fromOrigin, fromX, fromY, fromZ);
            var to = FromAxes(toOrigin, toX, toY, toZ);
            return to * from.Inverse();
        }

        public static Matrix3d PlaneToWorld(Vector3d normal)
        {
            var z = normal.GetNormal();
            // Arbitrary axis algorithm for the plane's X direction.
            var x = (Math.Abs(z.X) < 1.0 / 64 && Math.Abs(z.Y) < 1.0 / 64 ? Vector3d.YAxis.CrossProduct(z) : Vector3d.ZAxis.CrossProduct(z)).GetNormal();
            var y = z.CrossProduct(x).GetNormal();
            return FromAxes(Point3d.Origin, x, y, z);
        }

        public static Matrix3d PlaneToWorld(Plane plane)
        {
            var cs = plane.GetCoordinateSystem();
            return FromAxes(cs.Origin, cs.Xaxis, cs.Yaxis, cs.Zaxis);
        }

        public static Matrix3d WorldToPlane(Vector3d normal) => PlaneToWorld(normal).Inverse();
        public static Matrix3d WorldToPlane(Plane plane) => PlaneToWorld(plane).Inverse();

        private static Matrix3d FromAxes(Point3d o, Vector3d x, Vector3d y, Vector3d z)
            => new Matrix3d(new double[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1 });

        public Matrix3d PreMultiplyBy(Matrix3d left) => left * this;
        public Matrix3d PostMultiplyBy(Matrix3d right) => this * right;

        /// <summary>
        /// Only the upper 3x3 block enters, so for a matrix whose last row is not 0,0,0,1 this
        /// differs from the library's full 4x4 determinant.
        /// </summary>
        public double Determinant
        {
            get
            {
                var m = M;
                return m[0] * (m[5] * m[10] - m[6] * m[9]) - m[1] * (m[4] * m[10] - m[6] * m[8]) + m[2] * (m[4] * m[9] - m[5] * m[8]);
            }
        }

        /// <summary>
        /// Assumes the last row is 0,0,0,1 and inverts only the affine part, unlike the library,
        /// which inverts the whole 4x4 matrix.
        /// </summary>
        public Matrix3d Inverse()
        {
            var m = M;
            var det = Determinant;
            if (det == 0) throw new InvalidOperationException("Matrix is singular.");
            var r = new double[16];
            r[0] = (m[5] * m[10] - m[6] * m[9]) / det;
            r[1] = (m[2] * m[9] - m[1] * m[10]) / det;
            r[2] = (m[1] * m[6] - m[2] * m[5]) / det;
            r[4] = (m[6] * m[8] - m[4] * m[10]) / det;
            r[5] = (m[0] * m[10] - m[2] * m[8]) / det;
            r[6] = (m[2] * m[4] - m[0] * m[6]) / det;
            r[8] = (m[4] * m[9] - m[5] * m[8]) / det;
            r[9] = (m[1] * m[8] - m[0] * m[9]) / det;
            r[10] = (m[0] * m[5] - m[1] * m[4]) / det;
            r[3] = -(r[0] * m[3] + r[1] * m[7] + r[2] * m[11]);
            r[7] = -(r[4] * m[3] + r[5] * m[7] + r[6] * m[11]);
            r[11] = -(r[8] * m[3] + r[9] * m[7] + r[10] * m[11]);
            r[15] = 1;
            return new Matrix3d(r);
        }

        internal Point3d Apply(Point3d p)
        {
            var m = M;
            return new Point3d(m[0] * p.X + m[1] * p.Y + m[2] * p.Z + m[3],
                               m[4] * p.X + m[5] * p.Y + m[6] * p.Z + m[7],
                               m[8] * p.X + m[9] * p.Y + m[10] * p.Z + m[11]);
        }

        internal Vector3d Apply(Vector3d v)
        {
            var m = M;
            return new Vector3d(m[0] * v.X + m[1] * v.Y + m[2] * v.Z,
                                m[4] * v.X + m[5] * v.Y + m[6] * v.Z,
                                m[8] * v.X + m[9] * v.Y + m[10] * v.Z);
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var x = a.M; var y = b.M; var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += x[i * 4 + k] * y[k * 4 + j];
                    r[i * 4 + j] = s;
                }
            return new Matrix3d(r);
        }

        public bool Equals(Matrix3d o)
        {
            var a = M; var b = o.M;
            for (int i = 0; i < 16; i++) if (a[i] != b[i]) return false;
            return true;
        }
        public override bool Equals(object obj) => obj is Matrix3d m && Equals(m);
        public override int GetHashCode() => M[0].GetHashCode() ^ M[3].GetHashCode() ^ M[7].GetHashCode();
        public static bool operator ==(Matrix3d a, Matrix3d b) => a.Equals(b);
        public static bool operator !=(Matrix3d a, Matrix3d b) => !a.Equals(b);
    }
}
