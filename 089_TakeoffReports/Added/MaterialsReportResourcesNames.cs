// 089's own missing names of its materials report's string-table keys, written from their callers (no file holds them).
namespace Takeoff.Reports
{
    internal static class MaterialsReportResourcesNames
    {
        public const string AssembliesRecords_RawMMR = "AssembliesRecords_RawMMR";
    }
}
