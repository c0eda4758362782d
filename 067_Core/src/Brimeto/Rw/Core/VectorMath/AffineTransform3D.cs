/*
 * Represents an affine map x → M·x + t in 3D, stored as a row-major 3×3 matrix plus a translation.
 * Points get both parts and vectors get only M. Composing a1*a2 applies a2 first, then a1, and
 * TryInvert builds its result from that composition. Inversion succeeds only for matrices that are
 * orthogonal to within 1E-10. Equality, hashing and text use all twelve numbers field by field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Brimeto.Rw.Core.VectorMath
{
  public struct AffineTransform3D : IEquatable<AffineTransform3D>
  {
    /// <summary>
    /// Row-major: m21 is row 2, column 1, in the order Transformation reads the fields back.
    /// </summary>
    private readonly double m11;
    private readonly double m12;
    private readonly double m13;
    private readonly double m21;
    private readonly double m22;
    private readonly double m23;
    private readonly double m31;
    private readonly double m32;
    private readonly double m33;
    private readonly double t1;
    private readonly double t2;
    private readonly double t3;

    public AffineTransform3D(double m11, double m12, double m13, double m21, double m22, double m23, double m31, double m32, double m33, double t1, double t2, double t3)
    {
      this.m11 = m11;
      this.m12 = m12;
      this.m13 = m13;
      this.m21 = m21;
      this.m22 = m22;
      this.m23 = m23;
      this.m31 = m31;
      this.m32 = m32;
      this.m33 = m33;
      this.t1 = t1;
      this.t2 = t2;
      this.t3 = t3;
    }

    public AffineTransform3D(Matrix3D m, Vector3D t)
    {
      this.m11 = m.M11;
      this.m12 = m.M12;
      this.m13 = m.M13;
      this.m21 = m.M21;
      this.m22 = m.M22;
      this.m23 = m.M23;
      this.m31 = m.M31;
      this.m32 = m.M32;
      this.m33 = m.M33;
      this.t1 = t.X;
      this.t2 = t.Y;
      this.t3 = t.Z;
    }

    public AffineTransform3D(Matrix3D m)
      : this(m, new Vector3D())
    {
    }

    public AffineTransform3D(Vector3D t)
      : this(Matrix3D.Identity, t)
    {
    }

    public Matrix3D Transformation
    {
      get
      {
        return new Matrix3D(this.m11, this.m12, this.m13, this.m21, this.m22, this.m23, this.m31, this.m32, this.m33);
      }
    }

    public Vector3D Translation
    {
      get
      {
        return new Vector3D(this.t1, this.t2, this.t3);
      }
    }

    public bool IsUndefined
    {
      [ExcludeFromCodeCoverage] get
      {
        // True if either the matrix part or the translation part reports undefined.
        if (!this.Transformation.IsUndefined)
          return this.Translation.IsUndefined;
        return true;
      }
    }

    public bool TryInvert(out AffineTransform3D inverse)
    {
      Matrix3D transformation = this.Transformation;
      // An orthogonal M satisfies M·Mᵀ = I, and then Mᵀ is its inverse. This product tests that
      // condition.
      Matrix3D m = transformation.Transpose();
      Matrix3D product = this.Transformation * m;
      // Every entry must lie within 1E-10 of the identity, so a uniform scaling by 2 (diagonal 4)
      // returns false with Undefined.
      if (Math.Abs(product.M11 - 1.0) > 1E-10 || Math.Abs(product.M12) > 1E-10 || (Math.Abs(product.M13) > 1E-10 || Math.Abs(product.M21) > 1E-10) || (Math.Abs(product.M22 - 1.0) > 1E-10 || Math.Abs(product.M23) > 1E-10 || (Math.Abs(product.M31) > 1E-10 || Math.Abs(product.M32) > 1E-10)) || Math.Abs(product.M33 - 1.0) > 1E-10)
      {
        inverse = AffineTransform3D.Undefined;
        return false;
      }
      // The right operand applies first, giving x → Mᵀ·(x − t) = Mᵀx − Mᵀt, which undoes M·x + t.
      // Swapping the operands would give Mᵀx − t, which differs whenever M is not the identity.
      inverse = new AffineTransform3D(m) * new AffineTransform3D(-this.Translation);
      return true;
    }

    public override bool Equals(object obj)
    {
      if (obj is AffineTransform3D)
        return this.Equals((AffineTransform3D) obj);
      return false;
    }

    public bool Equals(AffineTransform3D other)
    {
      return this == other;
    }

    public override int GetHashCode()
    {
      // Starts at 391 and multiplies by 23 per field. Int overflow wraps in the default unchecked
      // context.
      return (((((((((((391 + this.m11.GetHashCode()) * 23 + this.m12.GetHashCode()) * 23 + this.m13.GetHashCode()) * 23 + this.m21.GetHashCode()) * 23 + this.m22.GetHashCode()) * 23 + this.m23.GetHashCode()) * 23 + this.m31.GetHashCode()) * 23 + this.m32.GetHashCode()) * 23 + this.m33.GetHashCode()) * 23 + this.t1.GetHashCode()) * 23 + this.t2.GetHashCode()) * 23 + this.t3.GetHashCode();
    }

    public override string ToString()
    {
      // Twelve invariant-culture numbers: the matrix row by row, then the translation.
      return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11}", new object[12]{ this.m11, this.m12, this.m13, this.m21, this.m22, this.m23, this.m31, this.m32, this.m33, this.t1, this.t2, this.t3 });
    }

    public static readonly AffineTransform3D Identity = new AffineTransform3D(Matrix3D.Identity);
    public static readonly AffineTransform3D Undefined = new AffineTransform3D(Matrix3D.Undefined, Vector3D.Undefined);

    public static bool operator ==(AffineTransform3D a, AffineTransform3D b)
    {
      // double.Equals treats NaN as equal to NaN, so Undefined == Undefined is true, unlike with
      // the double == operator.
      if (a.m11.Equals(b.m11) && a.m12.Equals(b.m12) && (a.m13.Equals(b.m13) && a.m21.Equals(b.m21)) && (a.m22.Equals(b.m22) && a.m23.Equals(b.m23) && (a.m31.Equals(b.m31) && a.m32.Equals(b.m32))) && (a.m33.Equals(b.m33) && a.t1.Equals(b.t1) && a.t2.Equals(b.t2)))
        return a.t3.Equals(b.t3);
      return false;
    }

    public static bool operator !=(AffineTransform3D a, AffineTransform3D b)
    {
      return !(a == b);
    }

    public static Point3D operator *(AffineTransform3D a, Point3D x)
    {
      double px = x.X;
      double py = x.Y;
      double pz = x.Z;
      // Computes M·p + t row by row. For example, a pure translation by (1,2,3) moves the origin
      // to (1,2,3).
      return new Point3D(px * a.m11 + py * a.m12 + pz * a.m13 + a.t1, px * a.m21 + py * a.m22 + pz * a.m23 + a.t2, px * a.m31 + py * a.m32 + pz * a.m33 + a.t3);
    }

    /// <summary>
    /// Vectors are free, so only the linear part M is applied and the translation is not added.
    /// </summary>
    public static Vector3D operator *(AffineTransform3D a, Vector3D x)
    {
      double px = x.X;
      double py = x.Y;
      double pz = x.Z;
      return new Vector3D(px * a.m11 + py * a.m12 + pz * a.m13, px * a.m21 + py * a.m22 + pz * a.m23, px * a.m31 + py * a.m32 + pz * a.m33);
    }

    public static AffineTransform3D operator *(AffineTransform3D a1, AffineTransform3D a2)
    {
      double a11 = a1.m11;
      double a12 = a1.m12;
      double a13 = a1.m13;
      double a21 = a1.m21;
      double a22 = a1.m22;
      double a23 = a1.m23;
      double a31 = a1.m31;
      double a32 = a1.m32;
      double a33 = a1.m33;
      double b11 = a2.m11;
      double b12 = a2.m12;
      double b13 = a2.m13;
      double b21 = a2.m21;
      double b22 = a2.m22;
      double b23 = a2.m23;
      double b31 = a2.m31;
      double b32 = a2.m32;
      double b33 = a2.m33;
      double bt1 = a2.t1;
      double bt2 = a2.t2;
      double bt3 = a2.t3;
      // The linear part is M1·M2 and the translation is M1·t2 + t1, so a2's translation passes
      // through a1's matrix. Take a1 as a translation by (1,0,0) and a2 as a scaling by 2. Then
      // a1*a2 maps x to 2x + (1,0,0), while a2*a1 gives 2x + (2,0,0).
      return new AffineTransform3D(a11 * b11 + a12 * b21 + a13 * b31, a11 * b12 + a12 * b22 + a13 * b32, a11 * b13 + a12 * b23 + a13 * b33, a21 * b11 + a22 * b21 + a23 * b31, a21 * b12 + a22 * b22 + a23 * b32, a21 * b13 + a22 * b23 + a23 * b33, a31 * b11 + a32 * b21 + a33 * b31, a31 * b12 + a32 * b22 + a33 * b32, a31 * b13 + a32 * b23 + a33 * b33, a11 * bt1 + a12 * bt2 + a13 * bt3 + a1.t1, a21 * bt1 + a22 * bt2 + a23 * bt3 + a1.t2, a31 * bt1 + a32 * bt2 + a33 * bt3 + a1.t3);
    }
  }
}
