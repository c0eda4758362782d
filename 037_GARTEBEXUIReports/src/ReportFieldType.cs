namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The ids of a report's header fields in the Excel writer's field layout (the reports use them).
    /// </summary>
    internal static class ReportFieldType
    {
        /// <summary>
        /// The values run 0 to 25 without gaps, in the alphabetical order of the names. Being
        /// const, each value is compiled into its callers, which keep the old number until they are
        /// rebuilt.
        /// </summary>
        internal const int AlignmentName = 0;
        internal const int AreaBetween = 1;
        internal const int CutArea = 2;
        internal const int Date = 3;
        internal const int DeviceInformation = 4;
        internal const int ExecuteTime = 5;
        internal const int FileName = 6;
        internal const int FillArea = 7;
        internal const int GridInterval = 8;
        internal const int GridSize = 9;
        internal const int Max = 10;
        internal const int MaxDesignOffset = 11;
        internal const int Mean = 12;
        internal const int Min = 13;
        internal const int ModelInformation = 14;
        internal const int OverCut = 15;
        internal const int Project = 16;
        internal const int PtsUsed = 17;
        internal const int StationRange = 18;
        internal const int StndDev = 19;
        internal const int SurfaceName = 20;
        internal const int Title = 21;
        internal const int ToleranceRange = 22;
        internal const int TruckCount = 23;
        internal const int UnderFill = 24;
        internal const int WithinTolerance = 25;
    }
}
