using System;
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces.Analytics;

namespace SdkCommands.Tests
{
    /// <summary>Keeps what the code reports, with its level.</summary>
    internal sealed class RecordingAnalytics : IAnalyticsReporter
    {
        /// <summary>
        /// Every overload adds one entry and drops the action, label, message and exception, so
        /// tests can check only region and level.
        /// </summary>
        public List<(string region, AnalyticsReportLevel level)> Reports { get; } = new List<(string, AnalyticsReportLevel)>();

        public void Report(string region, string action, string label, AnalyticsReportLevel level) => Reports.Add((region, level));
        public void ReportException(Exception exception, string region, string action, AnalyticsReportLevel level, string information) => Reports.Add((region, level));
        public void Report(string region, string message, AnalyticsReportLevel level) => Reports.Add((region, level));
        public void ReportException(Exception exception, string region, string message, AnalyticsReportLevel level) => Reports.Add((region, level));
        /// <summary>
        /// Only the exception's type name is kept, as the region, always at Error level; a null
        /// exception throws here.
        /// </summary>
        public void ReportException(Exception exception) => Reports.Add((exception.GetType().Name, AnalyticsReportLevel.Error));
    }
}
