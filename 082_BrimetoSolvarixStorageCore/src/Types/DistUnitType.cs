namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Unit the distance type is expressed in.
    /// </summary>
    public enum DistUnitType
    {
        /// <summary>
        /// Values 3 to 9 are unassigned; DEGREE is angular rather than linear.
        /// </summary>
        NONE = 0,
        METRES = 1,
        FEET = 2,
        USFEET = 10,
        MM = 11,
        INCH = 12,
        USINCH = 13,
        MILE = 14,
        DEGREE = 15,
    }
}
