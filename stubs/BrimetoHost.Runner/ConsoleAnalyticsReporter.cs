// Stand-in for the host's analytics reporter: the runner hands it to the commands that ask for one; it writes each report
// to the runner's output instead of sending it anywhere.
using System;
using System.IO;
using Brimeto.Sdk.Interfaces.Analytics;

namespace Brimeto.Host.Runner
{
    public class ConsoleAnalyticsReporter : IAnalyticsReporter
    {
        private readonly TextWriter output;

        public ConsoleAnalyticsReporter(TextWriter output) { this.output = output; }

        public void Report(string region, string action, string label, AnalyticsReportLevel level)
            => output.WriteLine("analytics: " + region + " " + action + " " + label);

        public void ReportException(Exception exception, string region, string action, AnalyticsReportLevel level, string information)
            => output.WriteLine("analytics: " + region + " " + action + ": " + exception.Message);

        public void Report(string region, string message, AnalyticsReportLevel level)
            => output.WriteLine("analytics: " + region + " " + message);

        public void ReportException(Exception exception, string region, string message, AnalyticsReportLevel level)
            => output.WriteLine("analytics: " + region + " " + message + ": " + exception.Message);

        public void ReportException(Exception exception) => output.WriteLine("analytics: " + exception.Message);
    }
}
