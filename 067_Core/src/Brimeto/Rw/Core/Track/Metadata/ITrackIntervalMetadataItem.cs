namespace Brimeto.Rw.Core.Track.Metadata
{
  /// <summary>
  /// A track metadata item covering a chainage interval.
  /// </summary>
  public interface ITrackIntervalMetadataItem
  {
    /// <summary>
    /// The local start chainage of the interval.
    /// </summary>
    double LocalStartChainage { get; }

    /// <summary>
    /// The local end chainage of the interval.
    /// </summary>
    double LocalEndChainage { get; }

    /// <summary>
    /// The length of the interval.
    /// </summary>
    double Length { get; }

    /// <summary>
    /// Returns true, if the interval contains the supplied local chainage.
    /// </summary>
    /// <param name="localChainage">The local chainage to check.</param>
    bool Contains(double localChainage);
  }
}
