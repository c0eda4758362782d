/*
 * A list of angle/reading rows with set-like equality: two tables are equal when every row of each
 * occurs in the other, ignoring order and repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Rw.Core.Devices.Trolleys.Sensors
{
  public sealed class InclinationCorrectionTable : List<ICTKeyValuePair>, IEquatable<InclinationCorrectionTable>
  {
    public override bool Equals(object obj) => Equals(obj as InclinationCorrectionTable);

    public bool Equals(InclinationCorrectionTable p)
    {
      if ((object) p == null)
        return false;
      if ((object) this == (object) p)
        return true;
      // Except is a set difference, so [A, A, B] and [B, A] count as equal, and an empty table
      // equals only another empty table.
      return !(GetType() != p.GetType()) && !this.Except(p).Any() && !p.Except(this).Any();
    }

    /// <summary>
    /// Combines the row hashes with XOR, which makes the result independent of row order.
    /// </summary>
    public override int GetHashCode() => this.Select(a => a.GetHashCode()).Aggregate(0, (a, b) => a ^ b);

    /// <summary>
    /// Two nulls are equal, and null is never equal to a non-null table.
    /// </summary>
    public static bool operator ==(InclinationCorrectionTable lhs, InclinationCorrectionTable rhs)
    {
      if ((object) lhs != null)
        return lhs.Equals(rhs);
      return (object) rhs == null;
    }

    public static bool operator !=(InclinationCorrectionTable lhs, InclinationCorrectionTable rhs) => !(lhs == rhs);
  }
}
