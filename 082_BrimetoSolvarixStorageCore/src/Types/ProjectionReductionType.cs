namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Defines the type of reduction, which is used to calculate offset correction
    /// applied to coordinates (UTM or Area system)
    /// </summary>
    public enum ProjectionReductionType
    {
        /// <summary>
        /// None is 0, meaning no reduction offset is applied.
        /// </summary>
        None = 0,
        UTM = 1,
        GK = 2,
        Soldner = 3,
    }
}
