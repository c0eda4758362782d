namespace Brimeto.Rw.Core.Track.Merge
{
  /// <summary>
  /// The strategy used when merging two tracks.
  /// </summary>
  public enum TrackMergeStrategy
  {
    /// <summary>
    /// Standard, symmetric merge.
    /// </summary>
    StandardSymmetric = 0,
    /// <summary>
    /// The left track is preferred.
    /// </summary>
    PreferLeftTrack = 1,
    /// <summary>
    /// The right track is preferred.
    /// </summary>
    PreferRightTrack = 2,
  }
}
