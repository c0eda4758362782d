using System;
using Brimeto.Rw.Core.Projections;

namespace Brimeto.Rw.Core.Exceptions
{
  /// <summary>
  /// A point has no perpendicular foot on the chainage line (it lies beyond an end).
  /// </summary>
  public class ProjectionToChainageLineNotPerpendicularException : InvalidOperationException
  {
    public ProjectionToChainageLineNotPerpendicularException(BSplineProjectionResult projectionResult)
      : base("The point cannot be projected perpendicularly onto the chainage line: " + projectionResult)
    {
      this.ProjectionResult = projectionResult;
    }

    public BSplineProjectionResult ProjectionResult { get; }
  }
}
