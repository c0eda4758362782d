using System;
using System.Linq;

namespace Brimeto.Rw.Core.VectorMath
{
  /// <summary>
  /// Singular value decomposition A = U·diag(S)·Vᵀ of an m×n matrix (m ≥ n) by one-sided Jacobi
  /// rotations; Solve gives the least-squares solution of A·x = b.
  /// </summary>
  public sealed class SVD
  {
    private const double Epsilon = 1e-15;

    /// <summary>Left singular vectors, m rows of n values.</summary>
    public double[][] U { get; }

    /// <summary>Singular values, one for each column.</summary>
    public double[] S { get; }

    /// <summary>The singular values, as S.</summary>
    public double[] W => S;

    /// <summary>Right singular vectors, n rows of n values.</summary>
    public double[][] V { get; }

    /// <summary>
    /// Decomposes the matrix given by its rows.
    /// </summary>
    public SVD(double[][] rows)
    {
      int m = rows.Length;
      int n = rows[0].Length;
      if (m < n)
        throw new ArgumentException("The matrix needs at least as many rows as columns.");
      double[][] a = new double[m][];
      for (int i = 0; i < m; i++)
        a[i] = (double[]) rows[i].Clone();
      double[][] v = new double[n][];
      for (int i = 0; i < n; i++)
      {
        v[i] = new double[n];
        v[i][i] = 1.0;
      }
      for (int sweep = 0; sweep < 60; sweep++)
      {
        bool rotated = false;
        for (int p = 0; p < n - 1; p++)
        {
          for (int q = p + 1; q < n; q++)
          {
            double alpha = 0, beta = 0, gamma = 0;
            for (int i = 0; i < m; i++)
            {
              alpha += a[i][p] * a[i][p];
              beta += a[i][q] * a[i][q];
              gamma += a[i][p] * a[i][q];
            }
            if (Math.Abs(gamma) <= Epsilon * Math.Sqrt(alpha * beta))
              continue;
            rotated = true;
            double zeta = (beta - alpha) / (2.0 * gamma);
            double t = Math.Sign(zeta == 0 ? 1.0 : zeta) / (Math.Abs(zeta) + Math.Sqrt(1.0 + zeta * zeta));
            double c = 1.0 / Math.Sqrt(1.0 + t * t);
            double s = c * t;
            for (int i = 0; i < m; i++)
            {
              double x = a[i][p], y = a[i][q];
              a[i][p] = c * x - s * y;
              a[i][q] = s * x + c * y;
            }
            for (int i = 0; i < n; i++)
            {
              double x = v[i][p], y = v[i][q];
              v[i][p] = c * x - s * y;
              v[i][q] = s * x + c * y;
            }
          }
        }
        if (!rotated)
          break;
      }
      double[] sv = new double[n];
      double[][] u = new double[m][];
      for (int i = 0; i < m; i++)
        u[i] = new double[n];
      for (int j = 0; j < n; j++)
      {
        double norm = 0;
        for (int i = 0; i < m; i++)
          norm += a[i][j] * a[i][j];
        norm = Math.Sqrt(norm);
        sv[j] = norm;
        for (int i = 0; i < m; i++)
          u[i][j] = norm > 0 ? a[i][j] / norm : 0.0;
      }
      // Largest singular value first, so callers can treat the last column as the smallest.
      int[] order = Enumerable.Range(0, n).OrderByDescending(j => sv[j]).ToArray();
      sv = order.Select(j => sv[j]).ToArray();
      u = u.Select(row => order.Select(j => row[j]).ToArray()).ToArray();
      v = v.Select(row => order.Select(j => row[j]).ToArray()).ToArray();
      // Columns of a rank-deficient matrix have no left vector of their own: complete U with unit
      // vectors orthogonal to the columns before them, so U stays orthonormal.
      double tiny = (sv.Length > 0 ? sv[0] : 0.0) * 1e-12;
      for (int j = 0; j < n; j++)
      {
        if (sv[j] > tiny && sv[j] > 0)
          continue;
        for (int k = 0; k < m; k++)
        {
          double[] w = new double[m];
          w[k] = 1.0;
          for (int c = 0; c < j; c++)
          {
            double dot = 0;
            for (int i = 0; i < m; i++)
              dot += w[i] * u[i][c];
            for (int i = 0; i < m; i++)
              w[i] -= dot * u[i][c];
          }
          double len = Math.Sqrt(w.Sum(x => x * x));
          if (len < 1e-6)
            continue;
          for (int i = 0; i < m; i++)
            u[i][j] = w[i] / len;
          break;
        }
      }
      U = u;
      S = sv;
      V = v;
    }

    /// <summary>
    /// Decomposes the 3×3 matrix whose columns are the three vectors.
    /// </summary>
    public SVD(Vector3D column1, Vector3D column2, Vector3D column3)
      : this(new[]
      {
        new[] { column1.X, column2.X, column3.X },
        new[] { column1.Y, column2.Y, column3.Y },
        new[] { column1.Z, column2.Z, column3.Z }
      })
    {
    }

    /// <summary>
    /// The pseudo-inverse V·S⁺·Uᵀ (n rows of m values); singular values near zero are left out.
    /// </summary>
    public double[][] PseudoInverse()
    {
      int m = U.Length;
      int n = S.Length;
      double tolerance = S.Max() * Math.Max(m, n) * 1e-15;
      double[][] result = new double[n][];
      for (int i = 0; i < n; i++)
      {
        result[i] = new double[m];
        for (int j = 0; j < m; j++)
        {
          double sum = 0;
          for (int k = 0; k < n; k++)
          {
            if (S[k] > tolerance)
              sum += V[i][k] * U[j][k] / S[k];
          }
          result[i][j] = sum;
        }
      }
      return result;
    }

    /// <summary>
    /// Least-squares solution x of A·x = b (x = V·S⁻¹·Uᵀ·b); singular values near zero are
    /// left out.
    /// </summary>
    public double[] Solve(double[] b)
    {
      int m = U.Length;
      int n = S.Length;
      double max = 0;
      foreach (double s in S)
        max = Math.Max(max, s);
      double tolerance = max * Math.Max(m, n) * 1e-15;
      double[] w = new double[n];
      for (int j = 0; j < n; j++)
      {
        if (S[j] <= tolerance)
          continue;
        double sum = 0;
        for (int i = 0; i < m; i++)
          sum += U[i][j] * b[i];
        w[j] = sum / S[j];
      }
      double[] x = new double[n];
      for (int i = 0; i < n; i++)
      {
        double sum = 0;
        for (int j = 0; j < n; j++)
          sum += V[i][j] * w[j];
        x[i] = sum;
      }
      return x;
    }
  }
}
