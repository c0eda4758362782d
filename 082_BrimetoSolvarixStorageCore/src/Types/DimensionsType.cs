namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Type of dimension line
    /// </summary>
    public enum DimensionsType
    {
        /// <summary>
        /// Value 4 is unassigned and must not be reused for a new kind.
        /// </summary>
        Unknown = 0,
        Linear = 1,
        Angle = 2,
        Bearing = 3,
        Chain = 5,
        Offset = 6,
    }
}
