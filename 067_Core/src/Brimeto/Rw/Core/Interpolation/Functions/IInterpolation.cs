namespace Brimeto.Rw.Core.Interpolation.Functions
{
  /// <summary>
  /// A function of one variable with a vector of values, defined on [MinX, MaxX].
  /// </summary>
  public interface IInterpolation
  {
    double MinX { get; }

    double MaxX { get; }

    double[] Evaluate(double x);
  }
}
