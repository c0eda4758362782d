// Stand-in for Brimeto.Vce.Geometry.Extensions.CreateBestFitLine of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.Extensions
{
    /// <summary>Least-squares polynomial fit of a 3D point run: x, y and z each as a polynomial of the distance along the run.</summary>
    public class CreateBestFitLine
    {
        /// <summary>Fits the points and gives the fitted curve at each input point; addLine receives each fitted segment.</summary>
        public IEnumerable<Point3D> CalculatePolynomialCurve3D(IList<Point3D> points, int degree, Action<Point3D, Point3D> addLine)
        {
            int n = points.Count;
            if (n == 0) return new List<Point3D>();
            var t = new double[n];
            for (int i = 1; i < n; i++) t[i] = t[i - 1] + Point3D.Distance(points[i - 1], points[i]);
            int d = Math.Max(0, Math.Min(degree, n - 1));
            var cx = Fit(t, points.Select(p => p.X).ToArray(), d);
            var cy = Fit(t, points.Select(p => p.Y).ToArray(), d);
            var cz = Fit(t, points.Select(p => p.Z).ToArray(), d);
            var result = new List<Point3D>();
            for (int i = 0; i < n; i++)
            {
                var p = new Point3D(Eval(cx, t[i]), Eval(cy, t[i]), Eval(cz, t[i]));
                if (result.Count > 0) addLine?.Invoke(result[result.Count - 1], p);
                result.Add(p);
            }
            return result;
        }

        private static double Eval(double[] c, double x)
        {
            double r = 0;
            for (int i = c.Length - 1; i >= 0; i--) r = r * x + c[i];
            return r;
        }

        /// <summary>Solves the normal equations of a polynomial fit by Gaussian elimination.</summary>
        private static double[] Fit(double[] x, double[] y, int degree)
        {
            int m = degree + 1;
            var a = new double[m, m + 1];
            for (int k = 0; k < x.Length; k++)
            {
                if (double.IsNaN(y[k])) continue;
                for (int i = 0; i < m; i++)
                {
                    for (int j = 0; j < m; j++) a[i, j] += Math.Pow(x[k], i + j);
                    a[i, m] += y[k] * Math.Pow(x[k], i);
                }
            }
            for (int col = 0; col < m; col++)
            {
                int piv = col;
                for (int r = col + 1; r < m; r++) if (Math.Abs(a[r, col]) > Math.Abs(a[piv, col])) piv = r;
                for (int j = 0; j <= m; j++) { var tmp = a[col, j]; a[col, j] = a[piv, j]; a[piv, j] = tmp; }
                if (Math.Abs(a[col, col]) < 1e-12) continue;
                for (int r = 0; r < m; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col] / a[col, col];
                    for (int j = col; j <= m; j++) a[r, j] -= f * a[col, j];
                }
            }
            var c = new double[m];
            for (int i = 0; i < m; i++) c[i] = Math.Abs(a[i, i]) < 1e-12 ? 0 : a[i, m] / a[i, i];
            return c;
        }
    }
}
