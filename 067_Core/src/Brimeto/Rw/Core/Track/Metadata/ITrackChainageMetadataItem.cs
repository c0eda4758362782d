namespace Brimeto.Rw.Core.Track.Metadata
{
  /// <summary>
  /// A track metadata item located at a single chainage.
  /// </summary>
  public interface ITrackChainageMetadataItem
  {
    /// <summary>
    /// The local chainage of the item.
    /// </summary>
    double LocalChainage { get; }
  }
}
