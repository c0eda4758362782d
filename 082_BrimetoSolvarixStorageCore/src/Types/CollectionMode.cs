namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// see Coord  CheckCollectionDistMode
    /// </summary>
    public enum CollectionMode
    {
        /// <summary>
        /// Single to ByTiltCompensated take implicit values 1 to 6; R10TiltCompensated jumps to 10,
        /// leaving 7 to 9 unused.
        /// </summary>
        None = 0,
        Single,
        Averaged,

        /// <summary>
        /// Not used to force rejection at higher level
        /// </summary>
        ByTime,
        ByDistance,
        ByTilt,
        ByTiltCompensated,
        R10TiltCompensated = 10,
    }
}
