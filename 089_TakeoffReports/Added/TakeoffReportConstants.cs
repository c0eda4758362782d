// TakeoffReportConstants: the token the report layouts mark the
// automatic screening of a table with.
namespace Takeoff.Reports
{
    internal static class TakeoffReportConstants
    {
        public const string TakeoffReport_AutoscreenToken = "{autoscreen}";
    }
}
