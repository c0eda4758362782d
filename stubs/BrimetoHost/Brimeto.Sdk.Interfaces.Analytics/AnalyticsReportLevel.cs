// Stand-in for Brimeto.Sdk.Interfaces.Analytics.AnalyticsReportLevel of the host application's SDK: how important a usage report is.
namespace Brimeto.Sdk.Interfaces.Analytics
{
    public enum AnalyticsReportLevel
    {
        Low,
        Medium,
        High,
        Critical,
        Error,
        Default,
    }
}
