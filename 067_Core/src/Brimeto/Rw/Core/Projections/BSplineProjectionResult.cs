using System;
using System.Globalization;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Projections
{
  /// <summary>
  /// The foot of a projection onto a B-spline: where it lies, how far the point is from it and
  /// whether the connection is perpendicular to the curve.
  /// </summary>
  public sealed class BSplineProjectionResult
  {
    /// <summary>
    /// The angle between the connection and the tangent may differ from a right angle by this
    /// much (radians) for a valid projection.
    /// </summary>
    public const double DefaultMaxAngleDelta = 1e-4;

    private readonly Vector3D offset;

    internal BSplineProjectionResult(Point3D originalPoint, Point3D pointOnSpline, double parametricSplineLocation, Vector3D tangent, Vector3D offset)
    {
      this.OriginalPoint = originalPoint;
      this.PointOnSpline = pointOnSpline;
      this.ParametricSplineLocation = parametricSplineLocation;
      this.Tangent = tangent;
      this.offset = offset;
      this.Distance = offset.Length();
      this.ProjectionDirection = this.Distance > 0 ? offset / this.Distance : Vector3D.Zero;
      this.ProjectionTangentAngle = this.Distance > 0 ? Vector3D.Angle(tangent, offset) : Math.PI / 2;
    }

    public Point3D OriginalPoint { get; }

    public Point3D PointOnSpline { get; }

    /// <summary>
    /// The curve parameter of the foot; outside [0, 1] when extrapolated.
    /// </summary>
    public double ParametricSplineLocation { get; }

    /// <summary>
    /// Unit tangent of the curve at the foot.
    /// </summary>
    public Vector3D Tangent { get; }

    /// <summary>
    /// Distance between the point and the foot.
    /// </summary>
    public double Distance { get; }

    /// <summary>
    /// Unit vector from the foot to the point; zero where the point lies on the curve.
    /// </summary>
    public Vector3D ProjectionDirection { get; }

    /// <summary>
    /// Angle between the tangent and the connection from the foot to the point: π/2 for a
    /// perpendicular projection, less where the point lies ahead of the foot.
    /// </summary>
    public double ProjectionTangentAngle { get; }

    public bool IsValid() => Math.Abs(this.ProjectionTangentAngle - (Math.PI / 2)) <= DefaultMaxAngleDelta;

    public bool IsValid(double maxDistance, double maxAngleDelta)
    {
      return this.Distance <= maxDistance && Math.Abs(this.ProjectionTangentAngle - (Math.PI / 2)) <= maxAngleDelta;
    }

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "{0} -> {1} (t = {2}, distance = {3}, angle = {4})", this.OriginalPoint, this.PointOnSpline, this.ParametricSplineLocation, this.Distance, this.ProjectionTangentAngle);
    }
  }
}
