using System;

using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.VectorMath;


namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
  /// <summary>
  /// Provides methods to compute corrections from reference point observations.
  /// </summary>
  public static class IMUDataSynchronization
  {

    #region public methods		

    /// <summary>
    /// Computes the corrections for a number of reference points.
    /// </summary>
    /// <param name="referencePoints">The reference points.</param>
    /// <param name="rotation">Returns the rotation matrix.</param>
    /// <param name="odoScale">Returns the odometer scale factor.</param>
    /// <param name="offset">Returns the position offset.</param>
    public static void ComputeLinearCorrections(DistantReferencePoint[] referencePoints, out Matrix3D rotation, out double odoScale, out Vector3D offset)
    {
      // Passing null leveling selects the same two-point path; leveling is not read by the
      // overload below.
      ComputeLinearCorrections(referencePoints, null, out rotation, out odoScale, out offset);
    }

    /// <summary>
    /// Computes the corrections for a number of reference points.
    /// </summary>
    /// <param name="referencePoints">The reference points.</param>
    /// <param name="leveling">The leveling data.</param>
    /// <param name="rotation">Returns the rotation matrix.</param>
    /// <param name="odoScale">Returns the odometer scale factor.</param>
    /// <param name="offset">Returns the position offset.</param>
    public static void ComputeLinearCorrections(DistantReferencePoint[] referencePoints, Core.IMU.Models.Measurements.LevelingData leveling, out Matrix3D rotation, out double odoScale, out Vector3D offset)
    {
      // Only exactly two points are handled here; one, three or more points throw, so callers with
      // more points must use ComputeLinearNPointCorrections.
      if (referencePoints.Length == 2)
      {
        // compute a rotation and translation that exactly satisfied the two observation references
        // using a simple 2D translation and 2D rotation (http://en.wikipedia.org/wiki/Transformation_matrix#Rotation)
        Compute2DTransformation(referencePoints[0], referencePoints[1], out rotation, out odoScale, out offset);
      }
      else
      {
        throw new ArgumentException(LocalizedStrings.GetString(9065));
      }
    }

    /// <summary>
    /// Both directions are taken between the left rail inner edges of the two points, measured (u)
    /// and surveyed (t). Example: u of length 100 and t of length 100.2 give an odometer scale of
    /// 1.002.
    /// </summary>
    private static void Compute2DTransformation(DistantReferencePoint left, DistantReferencePoint right, out Matrix3D rotation, out double odoScale, out Vector3D offset)
    {
      var t1 = left.GetWorldLeftRailInnerEdge();
      var t2 = right.GetWorldLeftRailInnerEdge();
      Vector3D t = new Vector3D(t1, t2);
      Vector3D u = new Vector3D(left.GetIMULeftRailInnerEdge(), right.GetIMULeftRailInnerEdge());
      double oldLen = u.Length();
      rotation = ComputeDirectionRotation(u, t);
      // A zero-length measured baseline (both points at the same IMU position) falls back to scale
      // 1 instead of dividing by zero.
      odoScale = oldLen > 0d ? t.Length() / oldLen : 1d;
      // The offset only moves the first point onto its surveyed position; the second point is
      // matched by the rotation and scale, not by the offset.
      offset = left.GetTargetOffset();
    }

    /// <summary>
    /// Computes a rotation matrix that rotates <paramref name="srcDirection"/> in a way
    /// that the orientation of <paramref name="dstDirection"/> is reproduced. 
    /// </summary>
    /// <param name="srcDirection">Source direction.</param>
    /// <param name="dstDirection">Target direction.</param>
    /// <returns>The rotation matrix.</returns>
    internal static Matrix3D ComputeDirectionRotation(Vector3D srcDirection, Vector3D dstDirection)
    {
      // the temp direction to which first rotation is performed
      Vector3D srcInt = srcDirection.Normalize();
      // The cross product with the z axis is zero when the direction is vertical, so the frame is
      // undefined for a purely vertical direction.
      Vector3D yAxis = Vector3D.CrossProduct(srcInt, Vector3D.ZAxis).Normalize();

      // yields the base transformation of the source system
      Vector3D srcX = yAxis;
      // srcZ is built from two unit vectors that are perpendicular, so together with srcInt the
      // three columns form an orthonormal basis and its transpose is its inverse.
      Vector3D srcZ = Vector3D.CrossProduct(srcX, srcInt).Normalize();
      Matrix3D xSrcBase = new Matrix3D(srcX, srcInt, srcZ);

      Vector3D dstY = dstDirection.Normalize();
      yAxis = Vector3D.CrossProduct(dstY, Vector3D.ZAxis).Normalize();

      // yields the base transformation of the target system
      Vector3D dstX = yAxis;
      Vector3D dstZ = Vector3D.CrossProduct(dstX, dstY).Normalize();
      Matrix3D xDstBase = new Matrix3D(dstX, dstY, dstZ);

      // Transposing the source basis maps the source frame to the axes, and the target basis maps
      // the axes to the target frame; heading and grade change, but the frame stays level about
      // the direction.
      return xDstBase * xSrcBase.Transpose();
    }

    /// <summary>
    /// Computes the corrections for more than two reference points by a least-squares
    /// registration of the left rail inner edges.
    /// </summary>
    /// <param name="referencePoints">The reference points.</param>
    /// <param name="rotation">The rotation.</param>
    /// <param name="odoScale">The odo scale.</param>
    /// <param name="offset">The offset.</param>
    /// <exception cref="ArgumentException">Thrown when fewer than three reference points are given.</exception>
    public static void ComputeLinearNPointCorrectionsOld(DistantReferencePoint[] referencePoints, out Matrix3D rotation, out double odoScale, out Vector3D offset)
    {
      // At least three points are required; with two the cross-covariance is rank-deficient and
      // the rotation is not determined.
      int n = referencePoints.Length;
      if (n <= 2)
      {
        throw new ArgumentException(LocalizedStrings.GetString(9046) + n.ToString());
      }

      // p and x accumulate the centroids of the measured and surveyed left rail edges, so that
      // rotation and scale are estimated independently of translation.
      Point3D p = new Point3D(0d, 0d, 0d);
      Point3D x = new Point3D(0d, 0d, 0d);
      for (int i = 0; i < n; i++)
      {
        var plan = referencePoints[i].GetIMULeftRailInnerEdge();
        var gleis = referencePoints[i].GetWorldLeftRailInnerEdge();
        p += plan;
        x += gleis;
      }

      p /= (double)n;
      x /= (double)n;

      double[,] XX = new double[3, n];
      double[,] Y = new double[3, n];
      double xsum = 0d;
      for (int i = 0; i < n; i++)
      {
        var plan = referencePoints[i].GetIMULeftRailInnerEdge();
        var gleis = referencePoints[i].GetWorldLeftRailInnerEdge();
        var xcXX = new Vector3D(p, plan);
        var xcY = new Vector3D(x, gleis);
        // XX has columns that contain the vectors xcXX to the i-th IMU 3D position
        XX[0, i] = xcXX.X;
        XX[1, i] = xcXX.Y;
        XX[2, i] = xcXX.Z;
        // xsum is the spread of the measured points about their centroid, the denominator of the
        // least-squares scale.
        xsum += xcXX.SquaredLength();
        // Y has columns that contain the vectors xcY to the i-th rail 3D position
        Y[0, i] = xcY.X;
        Y[1, i] = xcY.Y;
        Y[2, i] = xcY.Z;
      }

      // XX * Y' = USV'
      var svdA = new SVD((new Matrix(XX) * new Matrix(Y).Transpose()).ToArray());
      var U = new Matrix(svdA.U);
      var V = new Matrix(svdA.V);
      var D = Matrix.Identity(V.Columns, U.Columns);
      // D flips the last axis when U*V' has determinant -1, so the result is a proper rotation
      // rather than a reflection.
      D[2, 2] = (U * V.Transpose()).ToMatrix3D().Determinant();

      rotation = (V * D * U.Transpose()).ToMatrix3D();

      // The scale is the trace of the singular values, corrected by D, divided by the measured
      // spread; identical point sets give a scale of 1.
      odoScale = 1d / xsum * (Matrix.Diagonal(svdA.W) * D).Trace();
      offset = new Vector3D(odoScale * rotation * (p - referencePoints[0].GetIMULeftRailInnerEdge()), x - referencePoints[0].GetIMULeftRailInnerEdge());
    }

    /// <summary>
    /// Same as <see cref="ComputeLinearNPointCorrectionsOld"/>, but using both rail edges for the computation of sigma distance.
    /// </summary>
    /// <param name="referencePoints">The reference points.</param>
    /// <param name="rotation">The rotation.</param>
    /// <param name="odoScale">The odo scale.</param>
    /// <param name="offset">The offset.</param>
    /// <exception cref="ArgumentException">Thrown when fewer than three reference points are given.</exception>
    public static void ComputeLinearNPointCorrections(DistantReferencePoint[] referencePoints, out Matrix3D rotation, out double odoScale, out Vector3D offset)
    {
      int n = referencePoints.Length;
      if (n <= 2)
      {
        throw new ArgumentException(LocalizedStrings.GetString(9141) + n.ToString());
      }

      Point3D p = new Point3D(0d, 0d, 0d);
      Point3D x = new Point3D(0d, 0d, 0d);
      for (int i = 0; i < n; i++)
      {
        // Left and right edges are summed together, so p and x are centroids over 2n points and
        // are divided by 2n below.
        p += referencePoints[i].GetIMULeftRailInnerEdge() + referencePoints[i].GetIMURightRailInnerEdge();
        x += referencePoints[i].GetWorldLeftRailInnerEdge() + referencePoints[i].GetWorldRightRailInnerEdge();
      }

      p /= (double)(2 * n);
      x /= (double)(2 * n);
      double[,] XX = new double[3, 2 * n];
      double[,] Y = new double[3, 2 * n];
      double xsum = 0d;
      for (int i = 0; i < n; i++)
      {
        var leftplan = referencePoints[i].GetIMULeftRailInnerEdge();
        var leftx = referencePoints[i].GetWorldLeftRailInnerEdge();
        var rightplan = referencePoints[i].GetIMURightRailInnerEdge();
        var rightx = referencePoints[i].GetWorldRightRailInnerEdge();
        var xcLeftXX = new Vector3D(p, leftplan);
        var xcRightXX = new Vector3D(p, rightplan);
        var xcLeftY = new Vector3D(x, leftx);
        var xcRightY = new Vector3D(x, rightx);

        // XX has columns that contain the vectors xcXX to the i-th IMU 3D position
        XX[0, i] = xcLeftXX.X;
        // Right edge vectors go into columns n to 2n-1, after the n left edge columns; XX and Y
        // must use the same column for the same rail point.
        XX[0, i + n] = xcRightXX.X;
        XX[1, i] = xcLeftXX.Y;
        XX[1, i + n] = xcRightXX.Y;
        XX[2, i] = xcLeftXX.Z;
        XX[2, i + n] = xcRightXX.Z;
        xsum += xcLeftXX.SquaredLength() + xcRightXX.SquaredLength();
        // Y has columns that contain the vectors xcY to the i-th rail 3D position
        Y[0, i] = xcLeftY.X;
        Y[0, i + n] = xcRightY.X;
        Y[1, i] = xcLeftY.Y;
        Y[1, i + n] = xcRightY.Y;
        Y[2, i] = xcLeftY.Z;
        Y[2, i + n] = xcRightY.Z;
      }

      // XX * Y' = USV'
      var svdA = new SVD((new Matrix(XX) * new Matrix(Y).Transpose()).ToArray());
      var U = new Matrix(svdA.U);
      var V = new Matrix(svdA.V);
      var D = Matrix.Identity(V.Columns, U.Columns);
      D[2, 2] = (U * V.Transpose()).ToMatrix3D().Determinant();

      rotation = (V * D * U.Transpose()).ToMatrix3D();

      odoScale = 1d / xsum * (Matrix.Diagonal(svdA.W) * D).Trace();
      offset = new Vector3D(odoScale * rotation * (p - referencePoints[0].GetIMULeftRailInnerEdge()), x - referencePoints[0].GetIMULeftRailInnerEdge());
    }

    #endregion
  }
}
