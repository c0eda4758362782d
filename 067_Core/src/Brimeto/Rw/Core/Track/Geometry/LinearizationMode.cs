namespace Brimeto.Rw.Core.Track.Geometry
{
  /// <summary>
  /// A linearization mode, for details see <see cref="ITrackTransform.ReferenceRailHeadGeometry"/>.
  /// </summary>
  public enum LinearizationMode
  {
    /// <summary>
    /// A very simple mode to linearize the horizontal component in a function
    /// of chainage into a line-string
    /// </summary>
    Simple,
    /// <summary>
    /// In the simple mode, the cosine of the track slope (gradient) is neglected. If your
    /// gradient is huge (steep rise or descent, at high coordinate distances) it might be
    /// beneficial to enable this mode, at the cost of double the processing time (but still faster than
    /// the <see cref="HighPrecision"/> mode).
    /// </summary>
    ConsiderInclination,
    /// <summary>
    /// This mode uses 3D arc length calculation for the horizontal line-string joints. While this
    /// provides a better precision in tracks where the gradient component is significant,
    /// this comes at a much higher processing time.
    /// </summary>
    HighPrecision,
  }
}
