namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Summary provided for a particular track at a particular station.
  /// A result of a projection request <see cref="ITrack.CreateProjectionResult"/>.
  /// To get a summary of a particular track at a simple local chainage, invoke <see cref="ITrack.ReadTrackInfo(double)"/>.
  /// </summary>
  public interface ITrackInfo : ILocalTrackInfo
  {
    /// <summary>
    /// The internal track station (internal track station of the managed track DLL).
    /// This property is not recommended to use since the internal station can be modified by
    /// the RailWay application core at anytime.
    /// </summary>
    double InternalStation { get; }
    
    /// <summary>
    /// The global track station. 
    /// </summary>
    Station GlobalStation { get; }
  }
}
