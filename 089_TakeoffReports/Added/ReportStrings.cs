// The names of the part's report string-table keys.
namespace Takeoff.Reports
{
    internal static class ReportStrings
    {
        /// <summary>
        /// Each value equals its constant's name and must match a string-table key exactly, so
        /// renaming one means renaming both.
        /// </summary>
        internal static class Resource
        {
            public const string RichnessGoodTitle = "RichnessGoodTitle";
            public const string RichnessPoorTitle = "RichnessPoorTitle";
            public const string TopsoilMaterialNotDefinedText = "TopsoilMaterialNotDefinedText";
            public const string TopsoilRichnessNotDefinedText = "TopsoilRichnessNotDefinedText";
            public const string VolumesPerAOIOverallText = "VolumesPerAOIOverallText";
        }
    }
}
