/*
 * Describes three axes that are normalized on construction. They are either given directly and
 * checked for pairwise orthogonality, or derived from a slope direction and an inclination.
 * GetRotation puts the axes in matrix columns and GetInverseRotation transposes that matrix.
 * GetInclination computes an angle from a right vector and a forward vector.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Brimeto.Rw.Core.VectorMath
{
  public struct CoordinateSystem3D : IEquatable<CoordinateSystem3D>
  {
    private const double Tolerance = 1E-10;
    public readonly Vector3D Axis1;
    public readonly Vector3D Axis2;
    public readonly Vector3D Axis3;

    /// <summary>
    /// Chaining to this() zero-fills every field first, which a struct constructor needs before it
    /// calls methods on its own fields.
    /// </summary>
    public CoordinateSystem3D(Vector3D axis1, Vector3D axis2, Vector3D axis3)
      : this()
    {
      this.Axis1 = axis1.Normalize();
      this.Axis2 = axis2.Normalize();
      this.Axis3 = axis3.Normalize();
      // The checks run after normalizing, so 1E-10 bounds the cosine of each angle whatever the
      // input lengths. Orthogonality is the only condition checked, so handedness is not checked.
      double dotProduct = this.Axis1.DotProduct(this.Axis2);
      if (Math.Abs(dotProduct) > 1E-10)
        throw new ArgumentException("Axis are not mutually orthogonal. First and second axis not orthogonal, dot product is " + dotProduct.ToString());
      dotProduct = this.Axis1.DotProduct(this.Axis3);
      if (Math.Abs(dotProduct) > 1E-10)
        throw new ArgumentException("Axis are not mutually orthogonal. First and third axis not orthogonal, dot product is " + dotProduct.ToString());
      dotProduct = this.Axis2.DotProduct(this.Axis3);
      if (Math.Abs(dotProduct) > 1E-10)
        throw new ArgumentException("Axis are not mutually orthogonal. Second and third axis not orthogonal, dot product is " + dotProduct.ToString());
    }

    public CoordinateSystem3D(Vector3D slope, double inclinationCw)
      : this()
    {
      this.Axis2 = slope.Normalize();
      // Axis1 starts as the cross product of the slope with ZAxis and is then turned about the
      // slope by the negated inclination. Axis3 is the cross product of Axis1 and Axis2. No
      // orthogonality check runs in this constructor.
      Vector3D horizontal = Vector3D.CrossProduct(this.Axis2, Vector3D.ZAxis);
      Vector3D rotated = horizontal.RotateAbout(this.Axis2, -inclinationCw);
      this.Axis1 = rotated.Normalize();
      Vector3D normal = Vector3D.CrossProduct(this.Axis1, this.Axis2);
      this.Axis3 = normal.Normalize();
    }

    public Matrix3D GetRotation()
    {
      Vector3D axis1 = this.Axis1;
      Vector3D axis2 = this.Axis2;
      Vector3D axis3 = this.Axis3;
      // The axes become columns, so this matrix times (1,0,0) returns Axis1.
      return new Matrix3D(axis1.X, axis2.X, axis3.X, axis1.Y, axis2.Y, axis3.Y, axis1.Z, axis2.Z, axis3.Z);
    }

    public Matrix3D GetInverseRotation()
    {
      Matrix3D matrix3D = this.GetRotation();
      // The transpose is the inverse only because orthonormal axes make the matrix orthogonal.
      return matrix3D.Transpose();
    }

    public override bool Equals(object obj)
    {
      if (obj is CoordinateSystem3D)
        return this.Equals((CoordinateSystem3D) obj);
      return false;
    }

    public bool Equals(CoordinateSystem3D other)
    {
      if (!(this.Axis1 == other.Axis1) || !(this.Axis2 == other.Axis2))
        return false;
      return this.Axis3 == other.Axis3;
    }

    public override int GetHashCode()
    {
      return ((391 + this.Axis1.GetHashCode()) * 23 + this.Axis2.GetHashCode()) * 23 + this.Axis3.GetHashCode();
    }

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", this.Axis1, this.Axis2, this.Axis3);
    }

    public static double GetInclination(Vector3D right, Vector3D forward)
    {
      right = right.Normalize();
      forward = forward.Normalize();
      // sqrt(1 − forward.Z²) is the horizontal length of the unit forward vector. For example, a
      // horizontal forward vector with right.Z = 0.5 gives −asin(0.5) ≈ −0.5236 radians.
      return -Math.Asin(right.Z / Math.Sqrt(1.0 - forward.Z * forward.Z));
    }

    public static readonly CoordinateSystem3D DefaultCoordinateSystem = new CoordinateSystem3D(Vector3D.XAxis, Vector3D.YAxis, Vector3D.ZAxis);
  }
}
