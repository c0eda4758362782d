// The names of the part's materials report's string-table keys.
namespace Takeoff.Reports
{
    internal static class MaterialsReportResourcesNames
    {
        public const string AssembliesRecords_RawMMR = "AssembliesRecords_RawMMR";
    }
}
