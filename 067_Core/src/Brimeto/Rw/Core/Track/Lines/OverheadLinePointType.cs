namespace Brimeto.Rw.Core.Track.Lines
{
  /// <summary>
  /// The type of an overhead line point.
  /// </summary>
  public enum OverheadLinePointType
  {
    /// <summary>
    /// A pole.
    /// </summary>
    Pole = 0,
    /// <summary>
    /// A custom point.
    /// </summary>
    Custom = 1,
    /// <summary>
    /// An interval point.
    /// </summary>
    Interval = 2,
  }
}
