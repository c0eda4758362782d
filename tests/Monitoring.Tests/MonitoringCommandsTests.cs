using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Services.BrimetoConnect;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.MonitoringCommands.Commands;
using Brimeto.Vce.UI.UIManager;
using Moq;
using Xunit;

namespace Monitoring.Tests
{
    // 072's commands through the host runner: the runner hands the commands the host's services, registers them under
    // their keys and runs one; the monitoring licence stays in force.
    public class MonitoringCommandsTests
    {
        private static string PartPath => typeof(AssignMonitoringProjectForEpochsImporterCmd).Assembly.Location;

        [Fact]
        public void AssigningAMonitoringProjectForTheImporterIsRegisteredAndStopsAtTheLicence()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Services[typeof(IBrimetoConnectService)] = new BrimetoConnectService();
            runner.Services[typeof(IClientSupport)] = Mock.Of<IClientSupport>();
            runner.Services[typeof(IMonitoringService)] = Mock.Of<IMonitoringService>();
            runner.Start(PartPath);

            Assert.Contains("AssignMonitoringProjectForImporterCmd", BrimetoOffice.TheOffice.CommandProcessor.CommandList);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("AssignMonitoringProjectForImporterCmd", new object[0]));
            Assert.Contains("not licensed: AssignMonitoringProjectForImporterCmd", output.ToString());
        }
    }
}
