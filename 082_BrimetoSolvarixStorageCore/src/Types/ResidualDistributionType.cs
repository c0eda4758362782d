namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Defines how the residual distances are distributed
    /// </summary>
    public enum ResidualDistributionType : byte
    {
        /// <summary>
        /// Stored as a byte; NoDistribution 0 is the default.
        /// </summary>
        NoDistribution = 0,
        OnePerDistance = 1,
        OnePerDistance32 = 2,
        OnePerDistance2 = 3
    }
}
