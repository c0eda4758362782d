namespace Brimeto.Rw.Core.Track.Metadata.IntervalData
{
  /// <summary>
  /// The type of a vertical curve.
  /// </summary>
  public enum VerticalCurveType : byte
  {
    /// <summary>
    /// A parabola.
    /// </summary>
    Parabola = 1,
    /// <summary>
    /// A circle.
    /// </summary>
    Circle = 2,
  }
}
