namespace Brimeto.MGISSDK.Positions
{
    /// <summary>
    /// The members are ordinal from 0, so HorizontalCEA is the default. CEA and PPA each have a
    /// horizontal and a vertical member, while HorizontalBest has no vertical counterpart.
    /// </summary>
    public enum AccuracyType
    {
        /// <summary>
        /// Horizontal accuracy of the constructed position  CEA
        /// </summary>
        HorizontalCEA = 0,

        /// <summary>
        /// Vertical accuracy of the constructed position  CEA
        /// </summary>
        VerticalCEA = 1,

        /// <summary>
        /// Horizontal accuracy of the constructed position  PPA
        /// </summary>
        HorizontalPPA = 2,

        /// <summary>
        /// Vertical accuracy of the constructed position  PPA
        /// </summary>
        VerticalPPA = 3,

        /// <summary>
        /// Best horizontal accuracy of the constructed position
        /// </summary>
        HorizontalBest = 4
    }
}
