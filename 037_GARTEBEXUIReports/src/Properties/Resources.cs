namespace GARTEBEX.UI.Reports.Properties
{
    /// <summary>
    /// The part's resource texts the finished pavement report's legend reads (its other texts are in the string table); the
    /// texts are plain choices.
    /// </summary>
    internal static class Resources
    {
        internal static string ClassColor_Maximum => "Above maximum";
        internal static string ClassColor_Normal => "Within tolerance";
        internal static string ClassColor_Minimum => "Below minimum";
        internal static string ClassColor_Uncompact => "Not compacted";
        internal static string ClassColor_CompactionIsExceededTitle => "Compaction exceeded";
        internal static string ClassColor_UncoveredPlace => "Not covered";
    }
}
