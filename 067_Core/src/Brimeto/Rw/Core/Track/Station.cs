using System;
using System.Globalization;
using Brimeto.Rw.Core.Units;

namespace Brimeto.Rw.Core.Track
{
  /// <summary>
  /// Immutable data structure for a station along a track alignment.
  /// </summary>
  public struct Station : IEquatable<Station>
  {
    /// <summary>
    /// All units supported by the <see cref="TryParse"/> method.
    /// </summary>
    public static readonly Unit[] SupportedUnits = new[]
    {
      Unit.Millimeter, Unit.Centimeter, Unit.Kilometer, Unit.Meter, Unit.Foot, Unit.UsSurveyFoot
    };
    private readonly double sumInMeters;
    private readonly bool isOverlength;

    /// <summary>
    /// Tries to parse the given global station string.
    /// </summary>
    /// <param name="str">Input string.</param>
    /// <param name="fmt">Format of the global station string. German global stations can have the station/error suffix,
    /// Scandinavian global stations can have the 'BK' suffix for over length global stations.</param>
    /// <param name="globalStation">Output station.</param>
    /// <returns>False if parsing was not successful, true otherwise.</returns>
    public static bool TryParse(string str, GlobalStationFormat fmt, out Station globalStation)
    {
      globalStation = default(Station);
      if (str == null)
        return false;

      // Trimming first means a trailing unit symbol is the last character, and a blank string is
      // rejected as empty.
      var s = str.Trim();
      str = s;

      var length = str.Length;
      if (length == 0)
        return false;

      var unit = Unit.Meter;
      // A trailing letter marks a unit suffix. Without one the value is taken as meters. A letter
      // that matches no supported symbol also falls back to meters and is left in the text, so the
      // format parser will normally reject it.
      if (Char.IsLetter(str[length - 1]))
        unit = ParseUnitSuffix(ref str);

      bool success;
      switch (fmt)
      {
        case GlobalStationFormat.Germany:
          success = HundredsStationText.TryParseHundredsStation(str, out globalStation);
          break;
        case GlobalStationFormat.Scandinavia:
          success = ThousandsStationText.TryParseThousandsStation(str, out globalStation);
          break;
        default:
          throw new NotSupportedException(fmt.ToString());
      }

      if (!success)
        return false;

      // The parsers work in the suffix unit, so the value is divided by the unit's conversion
      // factor to get meters. Overlength is carried across, but the constructor clears it again if
      // the converted value is below 100.
      if (unit != Unit.Meter)
        globalStation = new Station(globalStation.sumInMeters/unit.ConversionFactor(), globalStation.isOverlength);

      return true;
    }

    private static Unit ParseUnitSuffix(ref string str)
    {
      var un = SupportedUnits;
      // The first symbol that matches wins, so the order of SupportedUnits matters. A symbol that
      // is a suffix of another must come after the longer one.
      for (var i = 0; i < un.Length; i++)
      {
        var unit = un[i];
        var symbol = unit.Symbol();

        if (!str.EndsWith(symbol))
          continue;

        str = str.Substring(0, str.Length - symbol.Length);
        return unit;
      }
      return Unit.Meter;
    }

    /// <summary>
    /// This snaps a value lying within 0.0001 below end onto end, or a value within 0.0001 above
    /// alignmentStart onto alignmentStart. The end check is made first. Any other value is returned
    /// unchanged.
    /// </summary>
    internal static double ClampWithTolerance(double start, double end, double alignmentStart)
    {
      if (start < end && start + 0.0001 >= end)
        return end;

      if (start > alignmentStart && start - 0.0001 <= alignmentStart)
        return alignmentStart;

      return start;
    }

    internal static Station FromStationParts(int km, double m)
    {
      if (Double.IsNaN(m) || Double.IsInfinity(m))
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(30436), m), LocalizedStrings.GetString(30415));

      // The km part and the meter part must share a sign, and zero is allowed on either side. For
      // example, km = -1 with m = 5 is rejected.
      if ((km < 0 && m > 0.0) || (km > 0 && m < 0.0))
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(30405), km, m));

      if (m <= -1000.0 || m >= 1000.0)
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(29987), km/10.0, m));
      // A km part counts as 100 m here. For example, km = 12 with m = 34.5 gives 1234.5, and km =
      // 12 with m = 150 gives 1350 flagged as overlength.
      double sumInMeters = 100.0*km + m;
      bool isOverlength = Math.Abs(m) >= 100.0;
      return new Station(sumInMeters, isOverlength);
    }

    /// <summary>
    /// Creates a new station in normal notation (regular km-notation).
    /// </summary>
    /// <param name="meters">Station value in meters.</param>
    public Station(double meters)
    {
      if (Double.IsNaN(meters) || Double.IsInfinity(meters))
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(30062), meters), LocalizedStrings.GetString(30065));
      this.sumInMeters = meters;
      this.isOverlength = false;
    }

    /// <summary>
    /// Creates a new station.
    /// </summary>
    /// <param name="meters">Station value in meters.</param>
    /// <param name="isOverlength">True if station should be given in overlength notation.</param>
    public Station(double meters, bool isOverlength)
    {
      if (Double.IsNaN(meters) || Double.IsInfinity(meters))
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(30024), meters), LocalizedStrings.GetString(30035));
      this.sumInMeters = meters;
      // Overlength is only kept for values of at least 100 m. Below that the flag is always false,
      // whatever the caller passed.
      this.isOverlength = isOverlength && meters >= 100.0;
    }

    /// <summary>
    /// True if station is already in overlength notation.
    /// </summary>
    public bool IsOverlength
    {
      get
      {
        return this.isOverlength;
      }
    }

    /// <summary>
    /// Gets the station value as meters.
    /// </summary>
    /// <returns>The station value in meters.</returns>
    public double GetSumInMeters()
    {
      return this.sumInMeters;
    }

    /// <summary>
    /// Converts this station to overlength notation.
    /// </summary>
    public Station ToOverlengthNotation()
    {
      // This returns the same station when it is already overlength. Values under 100 m throw,
      // because the constructor would drop the flag.
      if (this.IsOverlength)
        return this;

      var d = this.sumInMeters;
      if (d < 100.0)
        throw new ArgumentException(ToString());
      return new Station(d, true);
    }

    /// <summary>
    /// Formats the station value using the specified format provider.
    /// </summary>
    /// <param name="fmt">Format to use.</param>
    /// <param name="style">Which units to use. See formatting details.</param>
    /// <param name="provider">Format provider.</param>
    /// <param name="appendUnitSymbol">True if unit symbol is to be appended to the string. See fomatting details.</param>
    /// <returns>Formatted station value.</returns>
    public string Format(GlobalStationFormat fmt, UnitDisplayStyle style, IFormatProvider provider, bool appendUnitSymbol = false)
    {

      switch (fmt)
      {
        case GlobalStationFormat.Germany:
          return HundredsStationText.FormatHundredsStation(this, provider, style, appendUnitSymbol);
        case GlobalStationFormat.Scandinavia:
          return ThousandsStationText.FormatThousandsStation(this, provider, style, appendUnitSymbol);
        default:
          throw new NotSupportedException(fmt.ToString());
      }
    }

    public bool Equals(Station other)
    {
      // Equality compares both the meter value and the overlength flag. So 150 m in normal
      // notation and 150 m in overlength notation are not equal, even though the ordering
      // operators see them as level.
      return this == other;
    }

    public override bool Equals(object obj)
    {
      return obj is Station && this.Equals((Station) obj);
    }

    public override int GetHashCode()
    {
      // The hash uses the same two fields as ==, which keeps it consistent with equality.
      return (391 + this.sumInMeters.GetHashCode())*23 + this.isOverlength.GetHashCode();
    }

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, this.IsOverlength ? LocalizedStrings.GetString(30114) : LocalizedStrings.GetString(30122), this.sumInMeters);
    }

    /// <summary>
    /// Compares the two stations.
    /// </summary>
    public static bool operator <(Station a, Station b)
    {
      return a.sumInMeters < b.sumInMeters;
    }

    /// <summary>
    /// Compares the two stations.
    /// </summary>
    public static bool operator >(Station a, Station b)
    {
      return a.sumInMeters > b.sumInMeters;
    }

    /// <summary>
    /// Compares the two stations for equality.
    /// </summary>
    public static bool operator ==(Station a, Station b)
    {
      return a.sumInMeters.Equals(b.sumInMeters) && a.isOverlength == b.isOverlength;
    }

    /// <summary>
    /// Compares the two stations for inequality.
    /// </summary>
    public static bool operator !=(Station a, Station b)
    {
      return !(a.sumInMeters.Equals(b.sumInMeters) && a.isOverlength == b.isOverlength);
    }

    /// <summary>
    /// Compares the two stations.
    /// </summary>
    public static bool operator <=(Station a, Station b)
    {
      // A pair with equal meters but different overlength flags is neither < nor ==, so <= and >=
      // both return false for it.
      if (!(a < b))
        return a == b;
      return true;
    }

    /// <summary>
    /// Compares the two stations.
    /// </summary>
    public static bool operator >=(Station a, Station b)
    {
      if (!(a > b))
        return a == b;
      return true;
    }
  }
}
