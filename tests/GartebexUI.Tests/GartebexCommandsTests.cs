using System;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's commands through the host runner: registered under their class names (they name no key) and stopped
    /// by the GARTEBEX licence, which the host stand-in never grants.</summary>
    public class GartebexCommandsTests
    {
        private static string PartPath => typeof(CommandBaseJapan).Assembly.Location;

        private static int Run(string key, StringWriter output)
        {
            var runner = new HostRunner(output);
            runner.Start(PartPath);
            // Registration is checked before running, so a missing command fails here rather than
            // showing up as a licence result.
            Assert.Contains(key, BrimetoOffice.TheOffice.CommandProcessor.CommandList);
            // The command gets no arguments, because it is expected to be refused before it would
            // use any.
            return runner.RunCommand(key, new object[0]);
        }

        [Fact]
        public void TheDailyAsBuiltReportStopsAtTheLicence()
        {
            var output = new StringWriter();
            Assert.Equal(HostRunner.NotLicensed, Run("DailyAsBuiltReportCmd", output));
            Assert.Contains("not licensed: DailyAsBuiltReportCmd", output.ToString());
        }

        [Fact]
        public void ImportingACsvIntoAPointCloudStopsAtTheLicence()
        {
            var output = new StringWriter();
            Assert.Equal(HostRunner.NotLicensed, Run("CommandImportCSVIntoCurDataAsPointCloudCommand", output));
        }

        [Fact]
        public void TheDailyAsBuiltReportWantsTheHostsAnalyticsReporter()
        {
            var type = typeof(CommandBaseJapan).Assembly.GetType("GARTEBEX.UI.Commands.DailyAsBuiltReportCmd");
            // Activator wraps the constructor's exception in a TargetInvocationException. The
            // inner ArgumentNullException shows that a null reporter is refused at construction.
            var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => Activator.CreateInstance(type, new object[] { null }));
            Assert.IsType<ArgumentNullException>(error.InnerException);
        }
    }
}
