namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>
    /// Definitions of some common SI constants that are useful for length or curve calculations.
    /// </summary>
    public static class Constants
    {
        #region Definitions matched to AppServices

        /// <summary>
        /// Number of inches per foot.
        /// </summary>
        public const double InchesPerFoot = 12.0;

        /// <summary>
        /// Same value as InchesPerFoot, a second name for one constant.
        /// </summary>
        public const double InchesPerFeet = 12.0;

        /// <summary>
        /// Number of feet per yard.
        /// </summary>
        public const double FeetPerYard = 3.0;

        /// <summary>
        /// NMber of yards per mile.
        /// </summary>
        public const double YardsPerMile = 1760.0;

        /// <summary>
        /// Number of feet per mile.
        /// </summary>
        public const double FeetPerMile = 5280.0;

        /// <summary>
        /// 1 Meter = 39.3700787 inches
        /// 1 inch = 0.0254 meters
        /// </summary>
        public const double MetersPerInch = 0.0254;

        /// <summary>
        /// Number of centimeters per meter.
        /// </summary>
        public const double CentimetersPerMeter = 100.0;

        /// <summary>
        /// Number of meters per kilometer.
        /// </summary>
        public const double MetersPerKilometer = 1000.0;

        /// <summary>
        /// 1 meter = 1/0.3048 feet.
        /// 1 foot = 0.3048 meters.
        /// </summary>
        public const double FeetPerMeter = 3.2808398950131235;

        /// <summary>
        /// 1 meter = 3937/1200 US Feet.
        /// 1 Foot = 0.3048006096 meters.
        /// </summary>
        public const double USSurveyFeetPerMeter = 3.28083333333;

        /// <summary>
        /// 1 meter = 1/1852 NM.
        /// 1 NM = 1852 m.
        /// </summary>
        public const double NauticalMilesPerMeter = 0.0005399568034557236;

        /// <summary>
        /// Number of kilometers per meter.
        /// </summary>
        public const double KilometersPerMeter = 0.001;

        /// <summary>
        /// Number of millimeters per meter.
        /// </summary>
        public const double MillimetersPerMeter = 1000.0;

        /// <summary>
        /// Namibian meters per meter, a value just under 1.
        /// </summary>
        public const double NamibianMetersPerMeter = 0.999986403685;

        /// <summary>
        /// With 100 links per chain, one link is 0.66 ft.
        /// </summary>
        public const double FeetPerChain = 66.0;

        public const double LinksPerChain = 100.0;

        /// <summary>
        /// Equals 1/(66 × 0.3048) = 1/20.1168; LinksPerMeter is this times 100.
        /// </summary>
        public const double ChainsPerMeter = 0.04970969537898672;

        /// <summary>
        /// LinksPerChain × ChainsPerMeter = 100 × 0.0497097 ≈ 4.97097.
        /// </summary>
        public const double LinksPerMeter = 4.9709695378986725;

        /// <summary>
        /// 1 meter = 39.3700787 inches.
        /// </summary>
        public const double InchesPerMeter = 39.37007874015748;

        /// <summary>
        /// 1 Meter = 1.0936132983377078 Yards
        /// </summary>
        public const double YardsPerMeter = 1.0936132983377078;

        /// <summary>
        /// 1 meter = 1/1609.344 miles.
        /// 1 mile = 1609.344 meters.
        /// </summary>
        public const double MilesPerMeter = 0.000621371192237334;

        /// <summary>
        /// 1 meter^2 = 0.000247105 Acres.
        /// 1 Acre = 4046.856505168... meters^2.
        /// </summary>
        public const double AcresPerSquareMeter = 0.000247105;

        /// <summary>
        /// 1 meter^2 = 10.763910416709724 Sft.
        /// 1 Sft = 0.09290304 meters^2.
        /// </summary>
        public const double SquareFeetPerSquareMeter = 10.763910416709724;

        /// <summary>
        /// 1 meter^2 = 0.0001 Hectares.
        /// 1 Hectare = 10000 meters^2.
        /// </summary>
        public const double HectaresPerSquareMeter = 0.0001;

        /// <summary>
        /// 1 meter^2 = 1/1000000 Square Kilometers.
        /// 1 Square Kilometer = 1000000 meters^2.
        /// </summary>
        public const double SquareKilometersPerSquareMeter = .000001;

        /// <summary>
        /// 1 meter*2 = 1/2589988.110336 Square Miles.
        /// 1 Square Mile = 2589988.110336 meters^2.
        /// </summary>
        public const double SquareMilesPerSquareMeter = 0.0000003861021585424459;

        /// <summary>
        /// 1 Square Kilometer = 1000000 meters^2.
        /// 1 meter^2 = 1/1000000 Square Kilometers.
        /// </summary>
        public const double SquareMetersPerSquareKilometer = 1000000.0;

        /// <summary>
        /// 1 Acre = 43560 square feet.
        /// </summary>
        public const double SquareFeetPerAcre = 43560;

        /// <summary>
        /// Number of radians per gon.
        /// </summary>
        public const double RadiansPerGon = 0.015707963267948967;

        /// <summary>
        /// Number of gons per Radian.
        /// </summary>
        public const double GonsPerRadian = 63.66197723675813;

        /// <summary>
        /// Number of Radians per Degree.
        /// </summary>
        public const double RadiansPerDegree = 0.017453292519943295;

        /// <summary>
        /// Number of Degrees per Radian.
        /// </summary>
        public const double DegreesPerRadian = 57.29577951308232;

        /// <summary>
        /// RadiansPerMil is 2π/6400, a full turn of 6400 mils. MilsPerRadian, 6400/2π, is its
        /// reciprocal.
        /// </summary>
        public const double RadiansPerMil = 0.0009817477042468104;
        public const double MilsPerRadian = 1018.5916357881301;

        /// <summary>
        /// 60 Seconds per Minute.
        /// </summary>
        public const double SecondsPerMinute = 60.0;

        /// <summary>
        /// 60 Mintues per Hour
        /// </summary>
        public const double MinutesPerHour = 60.0;

        /// <summary>
        /// 3600 Seconds per Hour.
        /// </summary>
        public const double SecondsPerHour = 3600.0;

        /// <summary>
        /// 1000 milliseconds per second.
        /// </summary>
        public const double MilliSecondsPerSecond = 1000.0;

        /// <summary>
        /// 24 hours per Day.
        /// </summary>
        public const double HoursPerDay = 24.0;

        /// <summary>
        /// 7 days per week.
        /// </summary>
        public const double DaysPerWeek = 7.0;


        /// <summary>
        /// 60 minutes per degree
        /// </summary>
        public const double MinutesPerDegree = 60.0;

        /// <summary>
        /// 3600 seconds per degree
        /// </summary>
        public const double SecondsPerDegree = 3600.0;

        /// <summary>
        /// 168 hours per week.
        /// </summary>
        public const double HoursPerWeek = 168.0;

        /// <summary>
        /// 10,080 minutes per week.
        /// </summary>
        public const double MinutesPerWeek = 10080.0;


        /// <summary>
        /// 24 × 60 = 1440.
        /// </summary>
        public const double MinutesPerDay = 1440.0;

        /// <summary>
        /// 604,800 seconds per week.
        /// </summary>
        public const double SecondsPerWeek = 604800.0;
        /// <summary>
        /// Seconds in a Day
        /// </summary>
        public const double SecondsPerDay = 24.0 * 60.0 * 60.0;

        /// <summary>
        /// Number of milliseconds there are in a week.
        /// </summary>
        public const double MilliSecondsPerWeek = 604800000.0;

        /// <summary>
        /// Number of milliseconds there are in a day.
        /// </summary>
        public const double MilliSecondsPerDay = 86400000.0;

        /// <summary>
        /// Number of milliseconds there are in an hour.
        /// </summary>
        public const double MilliSecondsPerHour = 3600000.0;

        /// <summary>
        /// Number of millisconds in a minute.
        /// </summary>
        public const double MilliSecondsPerMinute = 60000.0;

        /// <summary>
        /// An approximation of the radius of the earth.
        /// </summary>
        public const double ApproxWorldRadius = 6378388.0;

        /// <summary>
        /// Same value as ApproxWorldRadius, since one radian of arc on a sphere spans one radius.
        /// The inverse, RadiansPerMeterAtEquator, is 1/6378388.
        /// </summary>
        public const double MetersPerRadianAtEquator = 6378388.0;

        /// <summary>
        /// Reciprocal of MetersPerRadianAtEquator; multiply a distance in meters to get the angle
        /// in radians.
        /// </summary>
        public const double RadiansPerMeterAtEquator = 0.00000015677942451917318;

        /// <summary>
        /// 1 m/s × 3600 s/h ÷ 1000 m/km gives 3.6 km/h.
        /// </summary>
        public const double MetersPerSecondToKilometersPerHour = 3.6;

        /// <summary>
        /// Non-ASCII character, so the file encoding must keep it intact.
        /// </summary>
        public const string DegreeSymbol = "°";
        #endregion

    }
}
