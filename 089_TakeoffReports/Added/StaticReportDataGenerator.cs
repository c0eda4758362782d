// 089's own ReportDataGenerator: c_emptyStr, which its report data files call (EarthworkSummaryData, CustomTakeoffReport,
// MaterialAndSiteImprovementReport), is in no file and is written from its callers (an empty name column).
namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        internal const string c_emptyStr = "";
    }
}
