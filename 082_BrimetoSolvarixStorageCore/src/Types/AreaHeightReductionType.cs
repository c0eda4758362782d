namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Defines the the reduction is done in the Project(UTM) or Area(Local)
    /// </summary>
    public enum AreaHeightReductionType
    {
        /// <summary>
        /// Numeric values are fixed so stored settings keep their meaning; never renumber existing
        /// members.
        /// </summary>
        None = 0,
        ProjectHeight = 1,
        AreaHeight = 2,
    }
}
