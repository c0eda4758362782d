// Stand-in for Brimeto.Vce.Geometry.EigenVectors3D of the host application's SDK: the principal axes of a set of points
// (the eigenvectors of their covariance matrix), for fitting lines and planes.
using System;

namespace Brimeto.Vce.Geometry
{
    public class EigenVectors3D
    {
        private int count;
        private double sx, sy, sz, sxx, syy, szz, sxy, sxz, syz;

        /// <summary>The axes, largest spread first: vEv1 along the points' main direction, vEv3 across their plane.</summary>
        public Vector3D vEv1;
        public Vector3D vEv2;
        public Vector3D vEv3;

        /// <summary>The spread (variance) along each axis, in the same order.</summary>
        public double dEv1, dEv2, dEv3;

        public void AddPoint(double x, double y, double z)
        {
            count++;
            sx += x; sy += y; sz += z;
            sxx += x * x; syy += y * y; szz += z * z;
            sxy += x * y; sxz += x * z; syz += y * z;
        }

        /// <summary>Computes the axes (Jacobi rotations on the covariance matrix); false for fewer than two points.</summary>
        public bool CalcEigenVectors()
        {
            if (count < 2)
                return false;
            double mx = sx / count, my = sy / count, mz = sz / count;
            var a = new double[3, 3]
            {
                { sxx / count - mx * mx, sxy / count - mx * my, sxz / count - mx * mz },
                { sxy / count - mx * my, syy / count - my * my, syz / count - my * mz },
                { sxz / count - mx * mz, syz / count - my * mz, szz / count - mz * mz },
            };
            var v = new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
            for (int sweep = 0; sweep < 50; sweep++)
            {
                double off = Math.Abs(a[0, 1]) + Math.Abs(a[0, 2]) + Math.Abs(a[1, 2]);
                if (off < 1e-15)
                    break;
                for (int p = 0; p < 2; p++)
                    for (int q = p + 1; q < 3; q++)
                    {
                        if (Math.Abs(a[p, q]) < 1e-300)
                            continue;
                        double theta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = Math.Sign(theta == 0 ? 1 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                        double c = 1 / Math.Sqrt(t * t + 1), s = t * c;
                        for (int k = 0; k < 3; k++)
                        {
                            double akp = a[k, p], akq = a[k, q];
                            a[k, p] = c * akp - s * akq;
                            a[k, q] = s * akp + c * akq;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double apk = a[p, k], aqk = a[q, k];
                            a[p, k] = c * apk - s * aqk;
                            a[q, k] = s * apk + c * aqk;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double vkp = v[k, p], vkq = v[k, q];
                            v[k, p] = c * vkp - s * vkq;
                            v[k, q] = s * vkp + c * vkq;
                        }
                    }
            }
            var order = new[] { 0, 1, 2 };
            Array.Sort(order, (i, j) => a[j, j].CompareTo(a[i, i]));
            Vector3D Axis(int i) => new Vector3D(v[0, i], v[1, i], v[2, i]);
            vEv1 = Axis(order[0]); vEv2 = Axis(order[1]); vEv3 = Axis(order[2]);
            dEv1 = a[order[0], order[0]]; dEv2 = a[order[1], order[1]]; dEv3 = a[order[2], order[2]];
            return true;
        }
    }
}
