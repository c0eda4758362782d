namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The ids of a report's image fields in the Excel writer's image layout.
    /// </summary>
    internal static class ContentImageType
    {
        internal const int Topsheet = 0;
        internal const int Legend = 1;
        internal const int OverheadView = 2;
        internal const int HistogramView = 3;
        internal const int XAxisTriview = 4;
    }
}
