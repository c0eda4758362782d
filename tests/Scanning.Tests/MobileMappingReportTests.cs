using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.Reports.MobileMappingReports;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's mobile-mapping report command through the host runner.</summary>
    public class MobileMappingReportTests
    {
        // The command makes the report for the open project and hands it to the host's quick report command.
        [Fact]
        public void TheReportIsMadeForTheOpenProjectAndShown()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(RunMobileMappingReportCmd).Assembly.Location);

            Assert.Equal(HostRunner.Ok, runner.RunCommand("MobileMapping.Reports.RunMobileMappingReportCommand", new object[0]));
            var report = Assert.IsType<MobileMappingReport>(RunnerQuickReportCommand.LastReport);
            Assert.Same(runner.Project.VceCoreProject, report.Project);
            Assert.Contains("report: MobileMappingReport", output.ToString());
        }
    }
}
