// Stand-in for the host SDK's usage report with extra properties (Brimeto.Sdk.Interfaces.Analytics): the report goes
// to the reporter with its properties written after the label.
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.Analytics
{
    public static class AnalyticsReporterExtensions
    {
        public static void Report(this IAnalyticsReporter reporter, string region, string action, string label, AnalyticsReportLevel level, IDictionary<string, string> properties)
            => reporter.Report(region, action, properties == null || properties.Count == 0 ? label : label + " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)), level);

        /// <summary>Reports an event of a region: its action and label (details, e.g. JSON), at the low level.</summary>
        public static void Report(this IAnalyticsReporter reporter, string region, string action, string label)
            => reporter.Report(region, action, label, AnalyticsReportLevel.Low);
    }
}
