using System;

namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// Factors from the base units (meters, radians) into each unit, and the unit symbols.
  /// </summary>
  public static class UnitExtensions
  {
    /// <summary>
    /// The number of units in one meter (distances) or one radian (angles).
    /// </summary>
    public static double ConversionFactor(this Unit unit)
    {
      // Meter and Rad are the base units, so their factor is 1. Multiply a value in base units by
      // the factor to get it in the unit.
      switch (unit)
      {
        case Unit.Millimeter: return UnitConversion.Distance.ToMillimeter;
        case Unit.Centimeter: return UnitConversion.Distance.ToCentimeter;
        case Unit.Meter: return 1.0;
        case Unit.Kilometer: return UnitConversion.Distance.ToKilometer;
        case Unit.Foot: return UnitConversion.Distance.ToInternationalFeet;
        case Unit.Inch: return UnitConversion.Distance.ToInternationalInches;
        case Unit.Mile: return UnitConversion.Distance.ToInternationalMile;
        case Unit.UsSurveyFoot: return UnitConversion.Distance.ToUsSurveyFeet;
        case Unit.UsSurveyInch: return UnitConversion.Distance.ToUsSurveyInches;
        case Unit.UsSurveyMile: return UnitConversion.Distance.ToUsSurveyMile;
        case Unit.Rad: return 1.0;
        case Unit.Degree: return UnitConversion.Angles.ToDegree;
        case Unit.Gon: return UnitConversion.Angles.ToGon;
        // Unit values not listed here throw instead of returning a factor.
        default: throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
      }
    }

    public static string Symbol(this Unit unit)
    {
      switch (unit)
      {
        case Unit.Millimeter: return "mm";
        case Unit.Centimeter: return "cm";
        case Unit.Meter: return "m";
        case Unit.Kilometer: return "km";
        case Unit.Foot: return "ft";
        case Unit.Inch: return "in";
        case Unit.Mile: return "mi";
        // The US survey units carry a "US" suffix so they cannot be confused with the
        // international ones.
        case Unit.UsSurveyFoot: return "ftUS";
        case Unit.UsSurveyInch: return "inUS";
        case Unit.UsSurveyMile: return "miUS";
        case Unit.Rad: return "rad";
        // This is the degree sign, written as an escape.
        case Unit.Degree: return "\u00B0";
        case Unit.Gon: return "gon";
        default: throw new ArgumentOutOfRangeException(nameof(unit), unit, null);
      }
    }
  }
}
