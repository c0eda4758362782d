namespace Brimeto.Rw.Core.Track.Metadata.Generic
{
  /// <summary>
  /// The type of a generic track metadata item.
  /// </summary>
  public enum GenericMetadataType
  {
    /// <summary>
    /// Values are explicit; 100 stands apart from the 0 to 4 sequence, so keep numbers stable.
    /// </summary>
    TrackHeightOffsetMetadata = 0,
    AlignmentFilesMetadata = 1,
    TrackSpeed = 2,
    ParallelOffsetTrack = 3,
    Annotations = 4,
    BSplineTrackExtensionDataV1 = 100,
  }
}
