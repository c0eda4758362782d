namespace Brimeto.Rw.Core.Track.Metadata.Generic.Annotations
{
  /// <summary>
  /// The type of a track annotation.
  /// </summary>
  public enum TrackAnnotationType : byte
  {
    /// <summary>
    /// A point on the track.
    /// </summary>
    TrackPoint = 0,
  }
}
