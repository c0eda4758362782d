// 089's own missing report tag names, written from their caller (no file holds them): the node the report settings are written under.
namespace SiteImprovement.Reports
{
    internal static class TagValues
    {
        public const string reportSettingsValue = "ReportSettings";
    }
}
