// Stand-in for Brimeto.Vce.UI.BaseCommands.Report of the host application: the command that shows a report in the host's report
// window (plain: the window is not here; it keeps the report it was asked to show).
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class Report
    {
        private readonly IAnalyticsReporter analyticsReporter;

        public Report(IAnalyticsReporter analyticsReporter)
        {
            this.analyticsReporter = analyticsReporter;
        }

        /// <summary>The report last shown.</summary>
        public static ReportBase LastShown { get; private set; }

        /// <summary>Shows the report handed as the first parameter.</summary>
        public void Execute(params object[] parameters)
        {
            LastShown = parameters != null && parameters.Length > 0 ? parameters[0] as ReportBase : null;
        }
    }
}
