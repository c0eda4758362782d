// Stand-in for the host application's usage reporter, as the runner gives it to the parts' commands: it writes each
// report to the runner's output.
using System;
using System.IO;
using Brimeto.Sdk.Interfaces.Analytics;

namespace Brimeto.Host.Runner
{
    public class ConsoleAnalyticsReporter : IAnalyticsReporter
    {
        private readonly TextWriter output;

        public ConsoleAnalyticsReporter(TextWriter output)
        {
            this.output = output;
        }

        public void Report(string region, string action, string label, AnalyticsReportLevel level) => output.WriteLine("report: " + region + " " + action + " " + label);

        public void ReportException(Exception exception, string region, string action, AnalyticsReportLevel level, string information) => output.WriteLine("report: " + region + " " + action + " " + exception.Message);

        public void Report(string region, string message, AnalyticsReportLevel level) => output.WriteLine("report: " + region + " " + message);

        public void ReportException(Exception exception, string region, string message, AnalyticsReportLevel level) => output.WriteLine("report: " + region + " " + message + " " + exception.Message);

        public void ReportException(Exception exception) => output.WriteLine("report: " + exception.Message);
    }
}
