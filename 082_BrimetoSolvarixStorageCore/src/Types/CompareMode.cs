namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Mode used to compare against
    /// </summary>
    public enum CompareMode
    {
        /// <summary>
        /// None means no comparison; Between is the only mode needing two bounds.
        /// </summary>
        None = 0,
        Equal = 1,
        NotEqual = 2,
        LessThan = 3,
        LessThanOrEqual = 4,
        GreaterThan = 5,
        GreaterThanOrEqual = 6,
        Between = 7,
    }
}
