// Stand-in for the host's quick report command (the command the parts hand a report they made, to show it): the runner
// has no report window; it writes which report it was handed, and for which project, to its output.
using System.IO;
using System.Linq;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Host.Runner
{
    public class RunnerQuickReportCommand : ILicense
    {
        private readonly TextWriter output;

        public RunnerQuickReportCommand(TextWriter output)
        {
            this.output = output;
        }

        public Feature[] LicenseCodes => new Feature[0];

        public bool IsLicenseValid() => true;

        /// <summary>Shows the report among the parameters (the first a flag the host reads, the next the report).</summary>
        public void Execute(params object[] parameters)
        {
            var report = parameters?.OfType<ReportBase>().FirstOrDefault();
            if (report == null)
                throw new System.ArgumentException("The quick report command needs a report.");
            LastReport = report;
            output.WriteLine("report: " + report.GetType().Name + " of " + report.Project?.ProjectNiceName);
        }

        /// <summary>The report it was last handed.</summary>
        public static ReportBase LastReport { get; private set; }
    }
}
