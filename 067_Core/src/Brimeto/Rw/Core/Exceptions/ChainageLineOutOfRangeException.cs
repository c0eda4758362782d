using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Exceptions
{
  /// <summary>
  /// A location lies before the start (atStart) or after the end of the chainage line.
  /// </summary>
  public class ChainageLineOutOfRangeException : ArgumentOutOfRangeException
  {
    public ChainageLineOutOfRangeException(bool atStart, double distance, double projectionTangentAngle)
      : base(null, string.Format(CultureInfo.InvariantCulture, "The location lies {0} the chainage line (distance {1}, angle {2}).", atStart ? "before the start of" : "after the end of", distance, projectionTangentAngle))
    {
      this.AtStart = atStart;
      this.Distance = distance;
      this.ProjectionTangentAngle = projectionTangentAngle;
    }

    public bool AtStart { get; }

    public double Distance { get; }

    public double ProjectionTangentAngle { get; }
  }
}
