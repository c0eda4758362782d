namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// A step in building the track info at a place: takes the info so far and gives the info with
  /// its own change applied.
  /// </summary>
  public interface TrackInfoCreator
  {
    ILocalTrackInfo Create(ILocalTrackInfo info);
  }
}
