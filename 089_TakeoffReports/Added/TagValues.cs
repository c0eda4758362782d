// Report tag names: the node the report settings are written under.
namespace SiteImprovement.Reports
{
    internal static class TagValues
    {
        public const string reportSettingsValue = "ReportSettings";
    }
}
