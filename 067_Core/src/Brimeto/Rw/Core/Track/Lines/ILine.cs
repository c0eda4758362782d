using Brimeto.Rw.Core.Interpolation.Parametric;
using Brimeto.Rw.Core.Projections;

namespace Brimeto.Rw.Core.Track.Lines
{
  /// <summary>
  /// A line that accompanies a reference track.
  /// </summary>
  public interface ILine
  {
    /// <summary>
    /// The geometry of the line.
    /// </summary>
    BSpline Line { get; }

    /// <summary>
    /// The projection onto the line.
    /// </summary>
    BSplineProjection Projection { get; }

    /// <summary>
    /// The name of the reference track.
    /// </summary>
    string ReferenceTrackName { get; }
  }
}
