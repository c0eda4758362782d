using System;

namespace Brimeto.Rw.Core.Filter.IIR
{
  /// <summary>
  /// Second-order IIR notch filter (biquad) that removes one frequency from a sampled signal.
  /// </summary>
  public sealed class IIRNotchFilter
  {
    private readonly double b0, b1, b2, a1, a2;
    private double x1, x2, y1, y2;

    /// <param name="notchFrequency">Frequency to remove, in Hz.</param>
    /// <param name="quality">Quality factor: notch frequency over the width of the notch.</param>
    /// <param name="sampleFrequency">Sampling frequency, in Hz.</param>
    public IIRNotchFilter(double notchFrequency, double quality, double sampleFrequency)
    {
      if (sampleFrequency <= 0 || quality <= 0)
        throw new ArgumentOutOfRangeException(sampleFrequency <= 0 ? nameof(sampleFrequency) : nameof(quality));
      double w0 = 2.0 * Math.PI * notchFrequency / sampleFrequency;
      double alpha = Math.Sin(w0) / (2.0 * quality);
      double a0 = 1.0 + alpha;
      this.b0 = 1.0 / a0;
      this.b1 = -2.0 * Math.Cos(w0) / a0;
      this.b2 = 1.0 / a0;
      this.a1 = -2.0 * Math.Cos(w0) / a0;
      this.a2 = (1.0 - alpha) / a0;
    }

    /// <summary>
    /// Takes the next sample and gives the next filtered value.
    /// </summary>
    public double Filter(double x)
    {
      double y = (this.b0 * x) + (this.b1 * this.x1) + (this.b2 * this.x2) - (this.a1 * this.y1) - (this.a2 * this.y2);
      this.x2 = this.x1;
      this.x1 = x;
      this.y2 = this.y1;
      this.y1 = y;
      return y;
    }
  }
}
