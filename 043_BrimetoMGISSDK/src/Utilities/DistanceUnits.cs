namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>
    /// The values must stay fixed because they are matched to another definition and may be stored.
    /// Centimeters was given 12 at the end rather than placed beside millimeters, so a new unit
    /// takes 13.
    /// </summary>
    public enum DistanceUnits
    {
        #region Definitions matched to AppServices

        /// <summary>
        /// Distance is specified or returned in meters.
        /// </summary>
        Meters = 0,

        /// <summary>
        /// Distance is specified or returned in feet.
        /// </summary>
        Feet = 1,

        /// <summary>
        /// Distance is specified or returned in inches.
        /// </summary>
        Inches = 2,

        /// <summary>
        /// Distance is specified or returned in yards.
        /// </summary>
        Yards = 3,

        /// <summary>
        /// Distance is specified or returned in kilometers.
        /// </summary>
        Kilometers = 4,

        /// <summary>
        /// Distance is specified or returned in miles.
        /// </summary>
        Miles = 5,

        /// <summary>
        /// Distance is specified or returned in nautical miles.
        /// </summary>
        NauticalMiles = 6,

        /// <summary>
        /// Distance is specified or returned in US survey feet.
        /// </summary>
        USSurveyFeet = 7,

        /// <summary>
        /// Distance is specified or returned in millimeters.
        /// </summary>
        Millimeters = 8,

        /// <summary>
        /// Distance is specified or returned in namibian meters.
        /// </summary>
        NamibianMeters = 9,

        /// <summary>
        /// Distance is specified or returned in chains.
        /// </summary>
        Chains = 10,

        /// <summary>
        /// Distance is specified or returned in links
        /// </summary>
        Links = 11,

        /// <summary>
        /// Distance is specified or returned in centimeters..
        /// </summary>
        Centimeters = 12
        #endregion

    }
}
