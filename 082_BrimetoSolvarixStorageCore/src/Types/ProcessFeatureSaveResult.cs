namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Anticipates the possible results for processing the saving of a feature mode
    /// </summary>
    public enum ProcessFeatureSaveResult
    {
        /// <summary>
        /// Only OK is 0, so test for success by comparing with OK.
        /// </summary>
        OK = 0,

        /// <summary>
        /// the feature already exists in project
        /// </summary>
        Exists = 1,

        /// <summary>
        /// A save error occurred.
        /// </summary>
        SaveError = 2,

        UnknownError = 3
    }
}
