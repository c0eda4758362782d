namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Based on Xml Version Tag verification, if it does not match to hard-coded values
    /// defined in this file, we define a new type to determine how to proceed with the upgrade
    /// </summary>
    public enum InvalidVersionType
    {
        /// <summary>
        /// Order implies severity and controls the upgrade path; values are implicit from 0.
        /// </summary>
        VersionOlderThanSupported,
        VersionOldButSupported,
        VersionNewerThanSupported
    }
}
