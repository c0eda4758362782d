using System;

namespace Brimeto.Rw.Core.Interpolation.Functions
{
  /// <summary>
  /// Piecewise linear interpolation over rising x values, with one or more values for each x.
  /// Outside [MinX, MaxX] the first or last segment is continued.
  /// </summary>
  public sealed class LinearInterpolation : IInterpolation
  {
    private readonly double[] x;
    private readonly double[][] y;

    public LinearInterpolation(double[] x, double[] y)
    {
      if (x.Length != y.Length)
        throw new ArgumentException("x and y must have the same length.");
      this.x = (double[]) x.Clone();
      this.y = new double[y.Length][];
      for (int i = 0; i < y.Length; i++)
        this.y[i] = new[] { y[i] };
      CheckRising(this.x);
    }

    public LinearInterpolation(double[] x, double[][] y)
    {
      if (x.Length != y.Length)
        throw new ArgumentException("x and y must have the same length.");
      this.x = (double[]) x.Clone();
      this.y = new double[y.Length][];
      for (int i = 0; i < y.Length; i++)
        this.y[i] = (double[]) y[i].Clone();
      CheckRising(this.x);
    }

    /// <summary>
    /// One row of values for each x.
    /// </summary>
    public LinearInterpolation(double[] x, double[,] y)
    {
      if (x.Length != y.GetLength(0))
        throw new ArgumentException("x and y must have the same length.");
      this.x = (double[]) x.Clone();
      this.y = new double[x.Length][];
      for (int i = 0; i < x.Length; i++)
      {
        this.y[i] = new double[y.GetLength(1)];
        for (int j = 0; j < y.GetLength(1); j++)
          this.y[i][j] = y[i, j];
      }
      CheckRising(this.x);
    }

    public double MinX => this.x[0];

    public double MaxX => this.x[this.x.Length - 1];

    public double[] Evaluate(double value)
    {
      if (this.x.Length == 1)
        return (double[]) this.y[0].Clone();
      int i = FindSegment(value, this.x, 0, this.x.Length - 1);
      double[] result = new double[this.y[i].Length];
      for (int j = 0; j < result.Length; j++)
        result[j] = Interpolate(value, this.x[i], this.x[i + 1], this.y[i][j], this.y[i + 1][j]);
      return result;
    }

    /// <summary>
    /// The value at x on the straight line through (x0, y0) and (x1, y1); y0 where x0 equals x1.
    /// </summary>
    public static double Interpolate(double x, double x0, double x1, double y0, double y1)
    {
      if (x1.Equals(x0))
        return y0;
      return y0 + (y1 - y0) * (x - x0) / (x1 - x0);
    }

    public static double Interpolate(double value, double[] xs, double[] ys)
    {
      return Interpolate(value, xs, ys, 1, xs.Length - 1);
    }

    /// <summary>
    /// Interpolates on the segment [xs[k - 1], xs[k]] whose upper index k is the first in
    /// [firstUpper, lastUpper] with value &lt;= xs[k]; xs must rise over xs[firstUpper - 1] ..
    /// xs[lastUpper]. Values outside continue the first or last of these segments.
    /// </summary>
    public static double Interpolate(double value, double[] xs, double[] ys, int firstUpper, int lastUpper)
    {
      int k = FindSegment(value, xs, firstUpper - 1, lastUpper) + 1;
      return Interpolate(value, xs[k - 1], xs[k], ys[k - 1], ys[k]);
    }

    /// <summary>
    /// The index i in [first, last - 1] whose segment [xs[i], xs[i + 1]] holds value, found by
    /// bisection; the end segments for values outside.
    /// </summary>
    private static int FindSegment(double value, double[] xs, int first, int last)
    {
      int lo = first;
      int hi = last;
      while (hi - lo > 1)
      {
        int mid = (lo + hi) / 2;
        if (value <= xs[mid])
          hi = mid;
        else
          lo = mid;
      }
      return lo;
    }

    private static void CheckRising(double[] xs)
    {
      if (xs.Length == 0)
        throw new ArgumentException("At least one value is needed.");
      for (int i = 1; i < xs.Length; i++)
      {
        if (!(xs[i] > xs[i - 1]))
          throw new ArgumentException("x values must rise strictly.");
      }
    }
  }
}
