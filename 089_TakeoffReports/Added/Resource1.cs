// The string class Resource1: each text is looked up by its name
// in the part's string table, as the other entries are (no text is written here).
namespace Takeoff.Reports
{
    internal static class Resource1
    {
        internal static string rptTopsoilSummaryTitle => AssemblyContext.GetResourceString("rptTopsoilSummaryTitle", true);

        internal static string rptEarthworksSummaryTitle => AssemblyContext.GetResourceString("rptEarthworksSummaryTitle", true);

        internal static string SecondaryQuantitySummaryOne => AssemblyContext.GetResourceString("SecondaryQuantitySummaryOne", true);
    }
}
