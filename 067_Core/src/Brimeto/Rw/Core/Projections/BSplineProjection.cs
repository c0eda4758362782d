using System;
using Brimeto.Rw.Core.Interpolation.Parametric;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Projections
{
  /// <summary>
  /// Projects points perpendicularly onto a B-spline: in space, or in plan only (X and Y) where
  /// the projection is created with use3D false.
  /// </summary>
  public sealed class BSplineProjection
  {
    private const double GoldenRatio = 0.6180339887498949;

    private readonly BSpline spline;
    private readonly bool use3D;
    private readonly double[] samples;

    private BSplineProjection(BSpline spline, bool use3D)
    {
      this.spline = spline;
      this.use3D = use3D;
      this.samples = spline.GetSampleParameters();
      this.ProjectionPrecision = 0.0001;
    }

    public static BSplineProjection CreateProjection(BSpline spline, bool use3D) => new BSplineProjection(spline, use3D);

    public BSpline Spline => this.spline;

    public bool Use3D => this.use3D;

    /// <summary>
    /// Distance (in units of the coordinates) to which the foot point is sought.
    /// </summary>
    public double ProjectionPrecision { get; set; }

    public BSplineProjectionResult Project(Point3D point) => this.Project(point, false);

    /// <summary>
    /// The nearest point of the curve to point. With extrapolate, a point beyond an end is
    /// projected onto the straight continuation of the end tangent, with a parameter outside
    /// [0, 1].
    /// </summary>
    public BSplineProjectionResult Project(Point3D point, bool extrapolate)
    {
      // Coarse search over the samples, then golden-section refinement between the neighbours.
      int best = 0;
      double bestDistance = double.PositiveInfinity;
      for (int i = 0; i < this.samples.Length; i++)
      {
        double distance = this.SquaredDistance(point, this.spline.EvaluateAtParametric(this.samples[i]));
        if (distance < bestDistance)
        {
          bestDistance = distance;
          best = i;
        }
      }
      double lo = this.samples[Math.Max(best - 1, 0)];
      double hi = this.samples[Math.Min(best + 1, this.samples.Length - 1)];
      double length = Math.Max(this.spline.Length(), this.ProjectionPrecision);
      double tolerance = Math.Min(this.ProjectionPrecision / length, 1e-6) * 1e-3;
      double x1 = hi - (GoldenRatio * (hi - lo));
      double x2 = lo + (GoldenRatio * (hi - lo));
      double f1 = this.SquaredDistance(point, this.spline.EvaluateAtParametric(x1));
      double f2 = this.SquaredDistance(point, this.spline.EvaluateAtParametric(x2));
      while (hi - lo > tolerance)
      {
        if (f1 <= f2)
        {
          hi = x2;
          x2 = x1;
          f2 = f1;
          x1 = hi - (GoldenRatio * (hi - lo));
          f1 = this.SquaredDistance(point, this.spline.EvaluateAtParametric(x1));
        }
        else
        {
          lo = x1;
          x1 = x2;
          f1 = f2;
          x2 = lo + (GoldenRatio * (hi - lo));
          f2 = this.SquaredDistance(point, this.spline.EvaluateAtParametric(x2));
        }
      }
      double t = (lo + hi) / 2.0;
      // The ends themselves are candidates too.
      if (this.SquaredDistance(point, this.spline.EvaluateAtParametric(0.0)) < this.SquaredDistance(point, this.spline.EvaluateAtParametric(t)))
        t = 0.0;
      if (this.SquaredDistance(point, this.spline.EvaluateAtParametric(1.0)) < this.SquaredDistance(point, this.spline.EvaluateAtParametric(t)))
        t = 1.0;

      Vector3D tangent;
      Point3D foot = this.spline.EvaluateAtParametric(t, out tangent);
      if (extrapolate && (t <= 0.0 || t >= 1.0))
      {
        Vector3D derivative = this.Flatten(this.spline.Derivative(t));
        double along = Vector3D.DotProduct(this.Flatten(new Vector3D(foot, point)), derivative) / derivative.SquaredLength();
        if ((t <= 0.0 && along < 0.0) || (t >= 1.0 && along > 0.0))
        {
          t += along;
          foot = this.spline.ExtrapolateAtParametric(t, out tangent);
        }
      }
      return new BSplineProjectionResult(point, foot, t, this.Flatten(tangent).Normalize(), this.Flatten(new Vector3D(foot, point)));
    }

    private Vector3D Flatten(Vector3D v) => this.use3D ? v : new Vector3D(v.X, v.Y, 0.0);

    private double SquaredDistance(Point3D a, Point3D b) => this.Flatten(new Vector3D(a, b)).SquaredLength();
  }
}
