using Brimeto.Rw.Core.Track.Factory;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Point projection result of a particular track. Provides a series
  /// of projection information about a particular point on a track.
  /// </summary>
  public interface ITrackProjectionResult : ILocalTrackProjectionResult, ITrackInfo
  {
    /// <summary>
    /// True, if the <see cref="DesignTrackType"/> of the current configuration
    /// does not provide direct computation of the track axis (Strecken-Achse). In this case,
    /// the plain gradient (Höhe) and the alignment are divergent at the found track station, thus no
    /// 3D track axis exists except for its moment when the original point is projected onto it.
    /// </summary>
    bool IndirectCalculation { get; }
  }
}
