using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Exceptions
{
  /// <summary>
  /// A station equation makes stations repeat, so a station no longer names one place.
  /// </summary>
  public class AmbiguousStationEquationException : ArgumentException
  {
    public AmbiguousStationEquationException(double station, double plainStation)
      : base(string.Format(CultureInfo.InvariantCulture, "The station equation at {0} (plain {1}) makes stations ambiguous.", station, plainStation))
    {
      this.Station = station;
      this.PlainStation = plainStation;
    }

    public double Station { get; }

    public double PlainStation { get; }
  }
}
