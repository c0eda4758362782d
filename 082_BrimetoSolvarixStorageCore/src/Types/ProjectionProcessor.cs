namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Definition of which processor handles coordinate system transformation calculations
    /// </summary>
    public enum ProjectionProcessor : byte
    {
        /// <summary>
        /// Stored as a byte; only 0 and 1 are defined.
        /// </summary>
        SOLVARIX = 0,
        BRIMETO = 1
    }
}
