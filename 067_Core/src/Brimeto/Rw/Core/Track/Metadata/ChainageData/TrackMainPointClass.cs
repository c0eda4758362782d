namespace Brimeto.Rw.Core.Track.Metadata.ChainageData
{
  /// <summary>
  /// The class of a track main point.
  /// </summary>
  public enum TrackMainPointClass : byte
  {
    /// <summary>
    /// Horizontal alignment.
    /// </summary>
    Horizontal = 0,
    /// <summary>
    /// Vertical alignment.
    /// </summary>
    Vertical = 1,
    /// <summary>
    /// Cant.
    /// </summary>
    Cant = 2,
  }
}
