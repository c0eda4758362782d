namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// The DataColletionWorkflow describe various options
    /// for the real-time and post-procesing workflows.
    /// </summary>
    public enum DataCollectionWorkflow
    {
        /// <summary>
        /// Zero, so a default value reads as no workflow chosen.
        /// </summary>
        Unknown = 0,

        RealTimeOnly = 1,

        RealTimeOrPostProcessed = 2,

        /// <summary>
        /// Numbered apart from the fixed workflows at 1 and 2.
        /// </summary>
        FieldUserSelected = 10 // Field User Selected
    }
}
