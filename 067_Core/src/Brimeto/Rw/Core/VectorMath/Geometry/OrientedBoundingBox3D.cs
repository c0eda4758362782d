namespace Brimeto.Rw.Core.VectorMath.Geometry
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Globalization;
  using Track;
  using Track.Geometry;

  public class OrientedBoundingBox3D
  {
    #region Constructor

    /// <summary>
    /// Creates a 3-dimensional bounding box around <paramref name="points"/> that is orthogonal
    /// to the specified <paramref name="axis1"/> vector.
    /// </summary>
    /// <param name="axis1">A 3D vector that is used as first axis in the Principal Component Analysis.</param>
    /// <param name="points">An enumerable list of original points of the bounding box.</param>
    public OrientedBoundingBox3D(Vector3D axis1, IEnumerable<Point3D> points)
      : this(axis1, points, false)
    {
    }

    /// <summary>
    /// Creates a 3-dimensional bounding box around <paramref name="points"/> that is orthogonal
    /// to the specified <paramref name="axis1"/> vector.
    /// </summary>
    /// <param name="axis1">A 3D vector that is used as first axis in the Principal Component Analysis.</param>
    /// <param name="points">An enumerable list of original points of the bounding box.</param>
    /// <param name="throwOnEmptyDimension">Controls whether the call should throw an exception if one 
    /// of the dimensions of the oriented bounding box is empty, that is, has no volumne.</param>
    public OrientedBoundingBox3D(Vector3D axis1, IEnumerable<Point3D> points, bool throwOnEmptyDimension)
    {
      if (points == null)
      {
        throw new ArgumentNullException(nameof(points));
      }

      var overridenAxis1 = axis1;
      // The first generated axis follows the axis1 argument. Note the shift: the Axis1 property is
      // later built from axis0, not from axis1Normalized.
      GeneratePrincipalAxes(overridenAxis1, out var axis0, out var axis1Normalized, out var axis2Normalized);
      var svd = new SVD(axis0, axis1Normalized, axis2Normalized);
      // The NaN values are only placeholders; the first point overwrites all six.
      double axis1Min = double.NaN, axis1Max = double.NaN;
      double axis2Min = double.NaN, axis2Max = double.NaN;
      double axis3Min = double.NaN, axis3Max = double.NaN;

      bool firstPoint = true;
      // The sequence is enumerated exactly once, so the lazy points from GetPointsOnTrack are
      // evaluated here.
      foreach (var point in points)
      {
        // The three components are used as coordinates along axis0, axis1Normalized and
        // axis2Normalized. The Origin computation below maps them back using these axes as matrix
        // columns.
        var newVal = svd.Solve(point.ToArray());
        if (firstPoint)
        {
          axis1Min = axis1Max = newVal[0];
          axis2Min = axis2Max = newVal[1];
          axis3Min = axis3Max = newVal[2];
          firstPoint = false;
        }
        else
        {
          UpdateBoundingBoxValues(newVal[0], ref axis1Min, ref axis1Max);
          UpdateBoundingBoxValues(newVal[1], ref axis2Min, ref axis2Max);
          UpdateBoundingBoxValues(newVal[2], ref axis3Min, ref axis3Max);
        }
      }

      // No point was seen, so the box has no extent at all.
      if (firstPoint)
      {
        throw new ArgumentException(nameof(points));
      }

      var a1Length = axis1Max - axis1Min;
      var a2Length = axis2Max - axis2Min;
      var a3Length = axis3Max - axis3Min;

      // The two-argument constructor passes false, so coplanar or collinear points give a
      // zero-length axis and a Volume of 0 instead of an exception.
      if (throwOnEmptyDimension)
      {
        if (a1Length <= 1e-10 || a2Length <= 1e-10 || a3Length <= 1e-10)
        {
          throw new ArgumentException("One of the dimensions is empty");
        }
      }

      // The matrix columns are the three axes, so this maps the local minimum corner back to world
      // coordinates.
      Origin = new Matrix3D(
        axis0.X, axis1Normalized.X, axis2Normalized.X,
        axis0.Y, axis1Normalized.Y, axis2Normalized.Y,
        axis0.Z, axis1Normalized.Z, axis2Normalized.Z)
        * new Point3D(axis1Min, axis2Min, axis3Min);


      // Each axis vector is scaled to the extent along it, so Origin + Axis1 + Axis2 + Axis3 is
      // the opposite corner.
      Axis1 = a1Length * axis0;
      Axis2 = a2Length * axis1Normalized;
      Axis3 = a3Length * axis2Normalized;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the origin of the oriented bounding box.
    /// </summary>
    public Point3D Origin { get; }

    /// <summary>
    /// Gets the first scaled axis of the oriented bounding box.
    /// </summary>
    public Vector3D Axis1 { get; }

    /// <summary>
    /// Gets the second scaled axis of the oriented bounding box.
    /// </summary>
    public Vector3D Axis2 { get; }

    /// <summary>
    /// Gets the third scaled axis of the oriented bounding box.
    /// </summary>
    public Vector3D Axis3 { get; }

    /// <summary>
    /// Gets the volume of the three dimensions.
    /// </summary>
    public double Volume
    {
      get
      {
        return Axis1.Length() * Axis2.Length() * Axis3.Length();
      }
    }

    #endregion

    #region Object overrides

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "O:{0};V:{1}; W:{2}; L:{3}; H:{4}", Origin, Volume, Axis1, Axis2, Axis3);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Generates three normalized, mutually orthogonal axes, the first of which points along <paramref name="axis"/>.
    /// </summary>
    /// <param name="axis">The direction of the first axis.</param>
    /// <param name="axis0">The normalized first axis.</param>
    /// <param name="axis1">The normalized second axis.</param>
    /// <param name="axis2">The normalized third axis.</param>
    private static void GeneratePrincipalAxes(Vector3D axis, out Vector3D axis0, out Vector3D axis1, out Vector3D axis2)
    {
      // Crossing with -Z gives a horizontal perpendicular. When the axis is parallel to Z this is
      // near zero, so Y is used instead.
      var perpendicular = Vector3D.CrossProduct(axis, -Vector3D.ZAxis);
      if (perpendicular.SquaredLength() <= 1e-10)
      {
        perpendicular = Vector3D.CrossProduct(axis, Vector3D.YAxis);
      }

      // The third axis is orthogonal to both of the others. Normalizing only afterwards keeps the
      // input lengths out of the directions.
      var third = Vector3D.CrossProduct(axis, perpendicular);
      axis0 = axis.Normalize();
      axis1 = perpendicular.Normalize();
      axis2 = third.Normalize();
    }

    /// <summary>
    /// Helper function to calculate the minimal and maximal axis values, basically doing a MinMax on the passed in value
    /// and the current boundaries.
    /// </summary>
    /// <param name="newValue">The value for the latest axis calculation.</param>
    /// <param name="minBoundary">The minimal boundary.</param>
    /// <param name="maxBoundary">The maximum boundary.</param>
    private static void UpdateBoundingBoxValues(double newValue, ref double minBoundary, ref double maxBoundary)
    {
      // The else-if is enough because min <= max holds from the first point on, so a value cannot
      // be below min and above max at the same time.
      if (newValue < minBoundary)
      {
        minBoundary = newValue;
      }
      else if (newValue > maxBoundary)
      {
        maxBoundary = newValue;
      }
    }

    #endregion

    #region creator functions

    /// <summary>
    /// Create a new oriented bounding box for a portion of the track with the lateral dimension specified in <paramref name="bounds"/>.
    /// </summary>
    /// <param name="track">The track OBB must create.</param>
    /// <param name="parametricKnotValues">Spline parameter values to create a linearized copy of the track.</param>
    /// <param name="bounds">Specifies the lateral dimensions.</param>
    /// <returns>A new bounding box.</returns>
    public static OrientedBoundingBox3D Create(BSplineTrack track, double[] parametricKnotValues, Bounds2D bounds)
    {
      if (track == null)
      {
        throw new ArgumentNullException(nameof(track));
      }

      if (parametricKnotValues is null)
      {
        throw new ArgumentNullException(nameof(track));
      }

      var numKnots = parametricKnotValues.Length;
      // The first and last knots define the box direction, so at least two are required.
      if (numKnots < 2)
      {
        throw new ArgumentException("There has to be at least two elements in knot values, identified: " + numKnots);
      }

      // Intermediate knots only add corner points; they do not change the direction.
      var from = track.LocalTrack.EvaluateAtParametric(parametricKnotValues[0]);
      var to = track.LocalTrack.EvaluateAtParametric(parametricKnotValues[numKnots - 1]);
      var directionVector = new Vector3D(from.TrackCenter, to.TrackCenter);
      var points = GetPointsOnTrack(track, parametricKnotValues, bounds);
      return new OrientedBoundingBox3D(directionVector, points);
    }

    /// <summary>
    /// Create a new oriented bounding box for a portion of the track with the lateral dimension specified in <paramref name="bounds"/>.
    /// </summary>
    /// <param name="track">The track OBB must create.</param>
    /// <param name="from">
    /// Start position of the OBB. The local track information specifies the position (start) of the OBB.
    /// </param>
    /// <param name="to">End position of the OBB.</param>
    /// <param name="bounds">Specifies the OBB height and width.</param>
    /// <returns> The new OBB.</returns>
    public static OrientedBoundingBox3D Create(BSplineTrack track, ILocalTrackInfo from, ILocalTrackInfo to, Bounds2D bounds)
    {
      if (track is null || from is null || to is null)
      {
        throw new ArgumentNullException(nameof(track));
      }

      var directionVector = new Vector3D(from.TrackCenter, to.TrackCenter);
      // The knots span the parametric locations of from and to. The direction still comes from the
      // two track centers.
      var knots = track.LocalTrack.ComputeLinearizedKnotValues(LinearizationMode.ConsiderInclination, from.ParametricSplineLocation, to.ParametricSplineLocation);
      var points = GetPointsOnTrack(track, knots, bounds);
      return new OrientedBoundingBox3D(directionVector, points);
    }

    /// <summary>
    /// Create a new oriented bounding box for a portion of the track with the lateral dimension specified in <paramref name="bounds"/>.
    /// </summary>
    /// <param name="track">The track OBB must create.</param>
    /// <param name="tStart">Start position of the OBB. t spline parameter from 0 to 1 where 0 is the lower end of the spline </param>
    /// <param name="tEnd">End position of the OBB.</param>
    /// <param name="bounds">Specifies the OBB height and width.</param>
    /// <returns> The new OBB.</returns>
    public static OrientedBoundingBox3D Create(BSplineTrack track, double tStart, double tEnd, Bounds2D bounds)
    {
      if (track is null)
      {
        throw new ArgumentNullException(nameof(track));
      }

      // Both parameters are turned into local track info, and the rest is left to the overload
      // that linearizes between them.
      var from = track.LocalTrack.EvaluateAtParametric(tStart);
      var to = track.LocalTrack.EvaluateAtParametric(tEnd);
      return Create(track, from, to, bounds);
    }

    /// <summary>
    /// Get all the points of the track model of the OBB. On the left,front side, right,front side,left,end side and right,end side.
    /// </summary>
    /// <param name="track">track to obtain information from.</param>
    /// <param name="parametricKnotValues">The knot values to linearize.</param>
    /// <param name="bounds">Defines the boundary to apply it's values to each point in the list.</param>
    /// <returns>List of <see cref="Point3D"> Point3D</see></returns>
    /// <remarks>
    /// This method should not be used when the width at the end or start of the OBB is different.
    /// This will result in a trapezoid instead of a rectangle. This method will create a rectangle as (bounds.MinX, bounds.MinY)
    /// and (bounds.MaxX, bounds.MaxY) are applied to obtain to corner points.
    /// </remarks>
    private static IEnumerable<Point3D> GetPointsOnTrack(BSplineTrack track, IEnumerable<double> parametricKnotValues, Bounds2D bounds)
    {
      foreach (var t in parametricKnotValues)
      {
        var knotLocation = track.LocalTrack.EvaluateAtParametric(t);
        // Each knot adds four points, so n knots give 4n points.
        foreach (var point in GetPointsPerKnotLocation(knotLocation, bounds))
        {
          yield return point;
        }
      }
    }

    /// <summary>
    /// Gets the 4 points on the local track model that represent the lateral dimension of the track.
    /// </summary>
    /// <param name="localTrackInfo">local track to obtain information from.</param>
    /// <param name="bounds">lateral dimensions to apply</param>
    /// <returns>List of <see cref="Point3D">Point3D</see></returns>
    private static IEnumerable<Point3D> GetPointsPerKnotLocation(ILocalTrackInfo localTrackInfo, Bounds2D bounds)
    {
      var trackCenter = localTrackInfo.TrackCenter;
      var directionRight = localTrackInfo.DirectionRight;
      var directionUpwards = localTrackInfo.DirectionUpwards;

      // The X bounds go along DirectionRight and the Y bounds along DirectionUpwards. Example:
      // MinX=-2, MaxX=2, MinY=0, MaxY=3 gives corners 2 left or right of the center, at height 0
      // or 3.
      yield return trackCenter + bounds.MinX * directionRight + bounds.MinY * directionUpwards;
      yield return trackCenter + bounds.MinX * directionRight + bounds.MaxY * directionUpwards;
      yield return trackCenter + bounds.MaxX * directionRight + bounds.MinY * directionUpwards;
      yield return trackCenter + bounds.MaxX * directionRight + bounds.MaxY * directionUpwards;
    }

    #endregion
  }
}
