using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// An angle held in radians, created from and read in radians, degrees or gons.
  /// </summary>
  public struct Angle : IEquatable<Angle>, IComparable<Angle>
  {
    /// <summary>
    /// Equals uses double.Equals, so Undefined equals itself. The &lt;, &gt;, &lt;= and &gt;=
    /// operators give false for it.
    /// </summary>
    public static readonly Angle Undefined = new Angle(double.NaN);
    public static readonly Angle Zero = new Angle(0.0);

    private readonly double rad;

    private Angle(double rad)
    {
      this.rad = rad;
    }

    public double Rad => this.rad;

    public double Deg => this.rad * 180.0 / Math.PI;

    /// <summary>
    /// There are 200 gon in π radians. For example, π/2 gives 100 gon.
    /// </summary>
    public double Gon => this.rad * 200.0 / Math.PI;

    public bool IsUndefined => double.IsNaN(this.rad);

    public static Angle FromRad(double rad) => new Angle(rad);

    public static Angle FromDeg(double deg) => new Angle(deg * Math.PI / 180.0);

    public static Angle FromGon(double gon) => new Angle(gon * Math.PI / 200.0);

    /// <summary>
    /// Brings the angle into the range [min, min + 2π) by whole turns.
    /// </summary>
    public static Angle Normalize(Angle angle, double min, double max)
    {
      double turn = 2.0 * Math.PI;
      double value = angle.rad - min;
      // This removes whole turns. Example: angle 3π/2 and min -π give value 5π/2. Floor(5/4) = 1
      // turn is removed, leaving π/2. Adding min back gives -π/2.
      value -= Math.Floor(value / turn) * turn;
      return new Angle(value + min);
    }

    public bool Equals(Angle other) => this.rad.Equals(other.rad);

    public override bool Equals(object obj) => obj is Angle && this.Equals((Angle) obj);

    public override int GetHashCode() => this.rad.GetHashCode();

    public int CompareTo(Angle other) => this.rad.CompareTo(other.rad);

    public override string ToString() => this.rad.ToString(CultureInfo.InvariantCulture) + " rad";

    public static bool operator ==(Angle a, Angle b) => a.Equals(b);

    public static bool operator !=(Angle a, Angle b) => !a.Equals(b);

    /// <summary>
    /// These operators compare raw radians, with no normalizing. So 2π counts as greater than 0.
    /// </summary>
    public static bool operator <(Angle a, Angle b) => a.rad < b.rad;

    public static bool operator >(Angle a, Angle b) => a.rad > b.rad;

    public static bool operator <=(Angle a, Angle b) => a.rad <= b.rad;

    public static bool operator >=(Angle a, Angle b) => a.rad >= b.rad;

    public static Angle operator +(Angle a, Angle b) => new Angle(a.rad + b.rad);

    public static Angle operator -(Angle a, Angle b) => new Angle(a.rad - b.rad);

    public static Angle operator -(Angle a) => new Angle(-a.rad);

    public static Angle operator *(Angle a, double f) => new Angle(a.rad * f);

    public static Angle operator *(double f, Angle a) => new Angle(a.rad * f);

    public static Angle operator /(Angle a, double f) => new Angle(a.rad / f);
  }
}
