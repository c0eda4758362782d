namespace Brimeto.MonSol.ClientLib.Constants
{
    /// <summary>
    /// Result of checking the API version used by the client.
    /// </summary>
    public enum VersionValidationStatus
    {
        /// <summary>
        /// The API version used is currently valid
        /// </summary>
        OK = 0,

        /// <summary>
        /// The API version used has expired
        /// </summary>
        Decomissioned = 1,

        /// <summary>
        /// The API version used is valid, but will soon expire
        /// </summary>
        Deprecated = 2,

        // The names the monitoring service's version check (049) reads them under.
        Default = OK,
        Incompatible = Decomissioned,
    }
}
