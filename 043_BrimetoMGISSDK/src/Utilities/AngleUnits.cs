namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>
    /// Radians is zero and so is the default unit. The numeric values must stay fixed because they
    /// are matched to another definition.
    /// </summary>
    public enum AngleUnits
    {
        #region Definitions matched to AppServices
        /// <summary>
        /// Angles are specified or returned in radians of arc.
        /// </summary>
        Radians = 0,

        /// <summary>
        /// Angles are specified or returned in degrees of arc.
        /// </summary>
        Degrees = 1,

        /// <summary>
        /// Angles are specified or returned in gons (length units per 90 degrees, for example, mils and grads).
        /// </summary>
        Gons = 2
        #endregion

    }
}
