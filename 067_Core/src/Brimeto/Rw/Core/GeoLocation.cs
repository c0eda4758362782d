/*
 * Stores a position as latitude and longitude in radians, with NaN marking an undefined position.
 * The degree properties scale the radians. The DMS methods format those degrees as degree, minute
 * and second text with a hemisphere letter, and ToString and the map link combine the two.
 * GetEarthRate derives a vector that depends on latitude.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Brimeto.Rw.Core.VectorMath;
namespace Brimeto.Rw.Core
{
  public struct GeoLocation
  {
    private const double RadiansToDegrees = 57.29577951308232;
    private const double DegreesToRadians = 0.017453292519943295;
    public readonly double Latitude;
    public readonly double Longitude;

    public GeoLocation(double latitude, double longitude)
    {
      // Bounds are in radians and the end values are allowed. NaN fails every comparison, so it
      // passes and gives an undefined location.
      if (latitude < -Math.PI / 2.0 || latitude > Math.PI / 2.0)
        throw new ArgumentOutOfRangeException(nameof (latitude), string.Format(NumberFormatInfo.InvariantInfo, "Latitude must be less than 90 (pi / 2)degrees North and more than -90 (-pi / 2) degrees North. Value provided was {0}.", latitude));
      if (longitude < -Math.PI || longitude > Math.PI)
        throw new ArgumentOutOfRangeException(nameof (longitude), string.Format(NumberFormatInfo.InvariantInfo, "Longitude must be less than 180 (pi) degrees East and more than -180 (-pi) degrees East. Value provided was {0}.", longitude));
      this.Latitude = latitude;
      this.Longitude = longitude;
    }

    /// <summary>
    /// The flag is not read. This overload only sets both fields to NaN, and Undefined is its one
    /// use.
    /// </summary>
    private GeoLocation(bool undefined)
    {
      this.Latitude = double.NaN;
      this.Longitude = double.NaN;
    }

    /// <summary>
    /// True when either coordinate is NaN, not only when both are.
    /// </summary>
    public bool IsUndefined
    {
      [ExcludeFromCodeCoverage] get
      {
        if (!double.IsNaN(this.Latitude))
          return double.IsNaN(this.Longitude);
        return true;
      }
    }

    public double LatitudeDegree
    {
      get
      {
        return this.Latitude * 57.29577951308232;
      }
    }

    public double LongitudeDegree
    {
      get
      {
        return this.Longitude * 57.29577951308232;
      }
    }

    [ExcludeFromCodeCoverage]
    public Uri GoogleMapsLink
    {
      get
      {
        // Invariant culture keeps a decimal point in the address whatever the current culture is.
        NumberFormatInfo info = NumberFormatInfo.InvariantInfo;
        return new Uri(string.Format(info, "https://www.google.com/maps/place/{0}+{1}/@{0},{1},19z/", this.LatitudeDms(info), this.LongitudeDms(info)));
      }
    }

    public Vector3D GetEarthRate()
    {
      // Both components share one factor, so the vector's length equals that factor at any
      // latitude. Latitude 0 gives (0, −factor, 0), and π/2 gives about (0, 0, −factor).
      double x = -Math.Cos(this.Latitude) * 7.292115E-05;
      return new Vector3D(0.0, x, -Math.Sin(this.Latitude) * 7.292115E-05);
    }

    public string LatitudeDms(IFormatProvider formatProvider)
    {
      // Zero compares >= 0, so the equator is labelled N. Negative values are flipped because
      // FormatDms throws on them.
      if (this.Latitude >= 0.0)
        return GeoLocation.FormatDms(this.LatitudeDegree, formatProvider) + "N";
      return GeoLocation.FormatDms(-this.LatitudeDegree, formatProvider) + "S";
    }

    public string LongitudeDms(IFormatProvider formatProvider)
    {
      if (this.Longitude >= 0.0)
        return GeoLocation.FormatDms(this.LongitudeDegree, formatProvider) + "E";
      return GeoLocation.FormatDms(-this.LongitudeDegree, formatProvider) + "W";
    }

    public override string ToString()
    {
      // Uses the current culture, so the decimal separator in the seconds can differ between
      // machines.
      return this.ToString((IFormatProvider) NumberFormatInfo.CurrentInfo);
    }

    public string ToString(IFormatProvider fmt)
    {
      if (!this.IsUndefined)
        return string.Format("{0} {1}", this.LatitudeDms(fmt), this.LongitudeDms(fmt));
      return "Undefined";
    }

    private static string FormatDms(double arcSeconds, IFormatProvider formatProvider)
    {
      // NaN and infinities are printed as they are, with a degree sign. A NaN latitude arrives
      // through the negative branch, so its text ends in S.
      if (double.IsNaN(arcSeconds))
        return arcSeconds.ToString(formatProvider) + "°";
      if (double.IsInfinity(arcSeconds))
        return arcSeconds.ToString(formatProvider) + "°";
      if (arcSeconds < 0.0)
        throw new ArgumentOutOfRangeException(nameof (arcSeconds), "Angle is expected to be positive. Actual value is " + arcSeconds.ToString() + ".");
      // The input is taken as degrees. It is multiplied by 3600 and rounded to 0.1 s before
      // splitting, so 0.99999999 becomes 3600.0 s and prints 1°0'0" rather than a seconds field of
      // 60.
      double totalSeconds = Math.Round(arcSeconds * 3600.0, 1);
      int wholeDegrees = (int) Math.Floor(totalSeconds / 3600.0);
      double remainingSeconds = totalSeconds - (double) (wholeDegrees * 3600);
      // For 49.5: 178200 s, then 49 degrees leave 1800 s, which gives 30 minutes and 0 seconds,
      // printed as 49°30'0".
      int wholeMinutes = (int) Math.Floor(remainingSeconds / 60.0);
      double restSeconds = remainingSeconds - (double) (wholeMinutes * 60);
      return string.Format(formatProvider, "{0}°{1}'{2}\"", wholeDegrees, wholeMinutes, restSeconds);
    }

    public static readonly GeoLocation Undefined = new GeoLocation(true);
    /// <summary>
    /// Both values pass the constructor's range check, so they are in radians.
    /// </summary>
    public static readonly GeoLocation ProsselsheimStation = new GeoLocation(0.870298413317066, 0.17669083283330625);
    public static readonly GeoLocation WiesentheidHeadquarters = new GeoLocation(0.8689371263136806, 0.180526839636387);
  }
}
