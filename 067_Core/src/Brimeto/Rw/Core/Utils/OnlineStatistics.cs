using System;

namespace Brimeto.Rw.Core.Utils
{
  /// <summary>
  /// Running count, mean, minimum, maximum and sample standard deviation of vectors of values,
  /// one channel for each value, updated sample by sample (Welford's method). The number of
  /// channels is set by the first sample.
  /// </summary>
  public sealed class OnlineStatistics
  {
    private double[] mean = new double[0];
    private double[] m2 = new double[0];
    private double[] min = new double[0];
    private double[] max = new double[0];

    public int Count { get; private set; }

    public int Dim => this.mean.Length;

    public double[] Mean => (double[]) this.mean.Clone();

    public double[] Min => (double[]) this.min.Clone();

    public double[] Max => (double[]) this.max.Clone();

    /// <summary>
    /// Standard deviation with n - 1 in the denominator; zero for fewer than two samples.
    /// </summary>
    public double[] SampleStandardDeviation
    {
      get
      {
        var result = new double[this.Dim];
        for (int i = 0; i < result.Length; i++)
          result[i] = this.Count > 1 ? Math.Sqrt(this.m2[i] / (this.Count - 1)) : 0.0;
        return result;
      }
    }

    public void AddData(params double[] values)
    {
      if (this.Count == 0)
      {
        int dim = values.Length;
        this.mean = new double[dim];
        this.m2 = new double[dim];
        this.min = new double[dim];
        this.max = new double[dim];
        for (int i = 0; i < dim; i++)
        {
          this.min[i] = double.PositiveInfinity;
          this.max[i] = double.NegativeInfinity;
        }
      }
      else if (values.Length != this.Dim)
      {
        throw new ArgumentException("Every sample needs " + this.Dim + " values.", nameof(values));
      }

      this.Count++;
      for (int i = 0; i < values.Length; i++)
      {
        double x = values[i];
        double delta = x - this.mean[i];
        this.mean[i] += delta / this.Count;
        this.m2[i] += delta * (x - this.mean[i]);
        if (x < this.min[i])
          this.min[i] = x;
        if (x > this.max[i])
          this.max[i] = x;
      }
    }

    public void Reset()
    {
      this.Count = 0;
      this.mean = new double[0];
      this.m2 = new double[0];
      this.min = new double[0];
      this.max = new double[0];
    }

    /// <summary>
    /// Half width of the 95 % confidence interval of a mean of count samples with the given
    /// standard deviation (normal approximation, 1.96 standard errors).
    /// </summary>
    public static double ComputeConfidence95Interval(int count, double standardDeviation)
    {
      return count > 0 ? 1.959963984540054 * standardDeviation / Math.Sqrt(count) : double.NaN;
    }
  }
}
