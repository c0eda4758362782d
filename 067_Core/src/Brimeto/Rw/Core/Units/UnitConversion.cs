namespace Brimeto.Rw.Core.Units
{
  /// <summary>
  /// A unit converter for the classic unit types. Note that some values are hard
  /// set due to the fact they were not calculated indirectly (using Pi for example).
  /// </summary>
  public static class UnitConversion
  {
    /// <summary>
    /// Constants for the conversion from internal distance units (which
    /// are in truth, meters).
    /// </summary>
    public static class Distance
    {
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to millimeters.
      /// </summary>
      public const double ToMillimeter = 1000.0;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to centimeters.
      /// </summary>
      public const double ToCentimeter = 100.0;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to kilometers.
      /// </summary>
      public const double ToKilometer = 0.001;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to International Feet.
      /// </summary>
      public const double ToInternationalFeet = 3.28083989501312335958005249343832020997375328083989501312335958;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to Inches.
      /// </summary>
      public const double ToInternationalInches = 39.370078740157480314960629921259842519685039370078740157480315;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to International miles.
      /// </summary>
      public const double ToInternationalMile = 0.0006213711922373339;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to US Survey Feet.
      /// </summary>
      public const double ToUsSurveyFeet = 3.28083333333333333333333333333333333333333333333333333333333333;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to US Survey Inches.
      /// </summary>
      public const double ToUsSurveyInches = 39.37;
      /// <summary>
      /// Factor converting a distance value in internal units (meters) to US Survey Miles.
      /// </summary>
      public const double ToUsSurveyMile = 0.000621369949494949494949494949494949494949494949494949494949494949;
    }

    /// <summary>
    /// Constants defined for the conversion of angle values from the internal unit
    /// system.
    /// </summary>
    public static class Angles
    {
      /// <summary>
      /// Factor converting an angle value in internal units (radians) to Degree.
      /// </summary>
      public const double ToDegree = 57.2957795130823208767981548141051703324054724665643215491602439;
      /// <summary>
      /// Factor converting an angle value in internal units (radians) to Gons (or Grad).
      /// </summary>
      public const double ToGon = 63.6619772367581343075535053490057448137838582961825795101780488;
    }
  }
}
