// ReportDataGenerator's c_emptyStr, which its report data files call (EarthworkSummaryData, CustomTakeoffReport,
// MaterialAndSiteImprovementReport): an empty name column.
namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        internal const string c_emptyStr = "";
    }
}
