/*
 * Immutable pair of an angle and a numeric reading, used as one row of an inclination correction
 * table, with value equality on both fields.
 */
using System;
using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Devices.Trolleys.Sensors
{
  public struct ICTKeyValuePair : IEquatable<ICTKeyValuePair>
  {
    private readonly Angle angle;
    private readonly double value;

    public ICTKeyValuePair(Angle Angle, double Value)
    {
      angle = Angle;
      value = Value;
    }

    public Angle Angle => angle;

    public double Value => value;

    public override bool Equals(object obj) => obj is ICTKeyValuePair && Equals((ICTKeyValuePair) obj);

    public bool Equals(ICTKeyValuePair p)
    {
      // double.Equals treats NaN as equal to NaN, unlike ==, so two rows that both hold NaN
      // readings compare equal.
      if (Angle == p.Angle)
        return Value.Equals(p.Value);
      return false;
    }

    /// <summary>
    /// Equal pairs give equal hashes because both parts come from the compared fields.
    /// </summary>
    public override int GetHashCode() => Angle.GetHashCode() ^ Value.GetHashCode();

    public static bool operator ==(ICTKeyValuePair lhs, ICTKeyValuePair rhs) => lhs.Equals(rhs);

    public static bool operator !=(ICTKeyValuePair lhs, ICTKeyValuePair rhs) => !(lhs == rhs);
  }
}
