using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Projects points onto a local track: perpendicular to the gradient in space, otherwise in
  /// plan.
  /// </summary>
  public sealed class LocalTrackProjection
  {
    private readonly LocalBSplineTrack track;
    private readonly BSplineProjection projection3D;
    private readonly BSplineProjection projection2D;

    public LocalTrackProjection(LocalBSplineTrack track)
    {
      this.track = track;
      this.projection3D = BSplineProjection.CreateProjection(track.ReferenceSpline, true);
      this.projection2D = BSplineProjection.CreateProjection(track.ReferenceSpline, false);
    }

    /// <summary>
    /// Distance to which the foot points are sought.
    /// </summary>
    public double ProjectionPrecision
    {
      get => this.projection3D.ProjectionPrecision;
      set
      {
        this.projection3D.ProjectionPrecision = value;
        this.projection2D.ProjectionPrecision = value;
      }
    }

    public ILocalTrackProjectionResult Project(Point3D point, bool perpendicularToGradient)
    {
      BSplineProjectionResult result = (perpendicularToGradient ? this.projection3D : this.projection2D).Project(point, false);
      return new BSplineLocalTrackProjection(result, this.track.EvaluateAtParametric(result.ParametricSplineLocation));
    }

    /// <summary>
    /// As Project; a point beyond an end is projected onto the straight continuation of the track.
    /// </summary>
    public ILocalTrackProjectionResult ProjectAndExtrapolate(Point3D point, bool perpendicularToGradient)
    {
      BSplineProjectionResult result = (perpendicularToGradient ? this.projection3D : this.projection2D).Project(point, true);
      return new BSplineLocalTrackProjection(result, this.track.ExtrapolateAtParametric(result.ParametricSplineLocation));
    }
  }
}
