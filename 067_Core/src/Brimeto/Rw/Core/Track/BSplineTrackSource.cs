namespace Brimeto.Rw.Core.Track
{
  public enum BSplineTrackSource
  {
    TrackFile,
    GedoDesignData,
    IMUTrajectory,
    ParallelOffset,
    Mixed,
    InputPoints,
  }
}
