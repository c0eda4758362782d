namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>
    /// Hectares has a conversion constant but no member here. The numeric values must stay fixed
    /// because they are matched to another definition.
    /// </summary>
    public enum AreaUnits
    {
        #region Definitions matched to AppServices
        /// <summary>
        /// Area is specified and returned in square meters.
        /// </summary>
        SquareMeters = 0,

        /// <summary>
        /// Area is specified and returned in square feet.
        /// </summary>
        SquareFeet = 1,

        /// <summary>
        /// Area is specified and returned in square kilometers.
        /// </summary>
        SquareKilometers = 2,

        /// <summary>
        /// Area is specified or returned in acres.
        /// </summary>
        Acres = 3
        #endregion

    }
}
