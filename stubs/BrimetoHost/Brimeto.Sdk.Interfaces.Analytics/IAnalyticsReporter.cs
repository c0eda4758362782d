// Stand-in for Brimeto.Sdk.Interfaces.Analytics.IAnalyticsReporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.Analytics
{
    public interface IAnalyticsReporter
    {
            void Report(string region, string action, string label, AnalyticsReportLevel level);
        void ReportException(Exception exception, string region, string action, AnalyticsReportLevel level, string information);
        void Report(string region, string message, AnalyticsReportLevel level);
        void ReportException(Exception exception, string region, string message, AnalyticsReportLevel level);
        void ReportException(Exception exception);
}
}
