namespace Brimeto.Rw.Core.Track.Factory
{
  /// <summary>
  /// Track sample type for track projection. At least one track
  /// sample type must be specified on <see cref="ITrackFactory.CreateTrackV2"/>.
  /// </summary>
  public enum DesignTrackType
  {
    /// <summary>
    /// In case of 3D projections always Horizontal is used.
    /// In case of 2D projections, receiver is always Track0
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Profile
    /// Requirements: Horizontal --> Track0; Height --> Track1
    /// </summary>
    DBNorm = 1,

    /// <summary>
    /// Configuration
    /// Requirements: Horizontal --> Track0; Height --> Track1; BFS --> 2
    /// </summary>
    Singapore = 2,

    /// <summary>
    /// Hidden
    /// </summary>
    Switzerland = 3,

    /// <summary>
    /// Hidden
    /// </summary>
    Manually = 4,

    /// <summary>
    /// Profile
    /// Requirements: Track0 --> Track0; Track1 --> Track1
    /// </summary>
    DB2020 = 5,
  }
}
