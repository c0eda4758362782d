using System;
using Brimeto.Rw.Core.Projections;

namespace Brimeto.Rw.Core.Exceptions
{
  /// <summary>
  /// A point has no perpendicular foot on the track (it lies beyond an end).
  /// </summary>
  public class ProjectionToTrackNotPerpendicularException : InvalidOperationException
  {
    public ProjectionToTrackNotPerpendicularException(BSplineProjectionResult projectionResult)
      : base("The point cannot be projected perpendicularly onto the track: " + projectionResult)
    {
      this.ProjectionResult = projectionResult;
    }

    public BSplineProjectionResult ProjectionResult { get; }
  }
}
