using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Brimeto.DiskIO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Monitoring.Importers;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.UI.MonitoringCommands.Commands;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Monitoring.Tests
{
    // 072's commands and 092's epochs importer through the host runner: the runner builds the host's container from the
    // parts' dependency injectors (072's registers the monitoring services for the monitoring products, its client pointed
    // at the monitoring server stand-in by MonitoringConfig) and creates the classes whose constructors take them.
    public sealed class MonitoringCommandsTests : IDisposable
    {
        private readonly MonitoringServer.MonitoringServer _server = new MonitoringServer.MonitoringServer();
        private readonly StringWriter _output = new StringWriter();
        private readonly HostRunner _runner;
        private readonly string _file = Path.Combine(Path.GetTempPath(), "epochs-" + Guid.NewGuid().ToString("N") + ".json");

        private static string[] Parts => new[] { typeof(SyncMonitoringProjectCmd).Assembly.Location, typeof(MonitoringEpochsImporter).Assembly.Location };

        public MonitoringCommandsTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.AddProject("tc-42", "tenant-a", 7);
            var version = typeof(Brimeto.MonSol.ClientLib.MonitoringClientBuilder).Assembly.GetName().Version;
            _server.ClientLibVersions[$"{version.Major}.{version.Minor}.{version.Build}"] = "OK";
            _server.Start($"http://127.0.0.1:{port}/");

            ConfigurationHelper.AppSettings["ProductName"] = "Damage Survey Card";
            ConfigurationHelper.AppSettings["ProductVersion"] = "5.9";
            ConfigurationHelper.AppSettings["MonitoringConfig"] = _server.BaseUrl;
            File.WriteAllText(_file, "{\"Version\":\"1\",\"Epochs\":[{\"TimestampUtc\":\"2024-05-01T08:00:00Z\",\"Points\":[" +
                                     "{\"PointId\":\"P1\",\"Northing\":100,\"Easting\":200,\"Elevation\":10}," +
                                     "{\"PointId\":\"P2\",\"Northing\":110,\"Easting\":205,\"Elevation\":11}]}]}");
            _runner = new HostRunner(_output);
            _runner.Start(Parts);
        }

        [Fact]
        public void TheCommandsTakingMonitoringServicesAreRegisteredAndStopAtTheLicence()
        {
            Assert.Contains("SyncMonitoringProjectCmd", BrimetoOffice.TheOffice.CommandProcessor.CommandList);
            Assert.Equal(HostRunner.NotLicensed, _runner.RunCommand("AssignMonitoringProjectForImporterCmd", new object[0]));
            Assert.Contains("not licensed: AssignMonitoringProjectForImporterCmd", _output.ToString());
        }

        // Behind the points spreadsheet's licence, its panel takes the monitoring services from the project (the runner's
        // project scope) and gives the project its spreadsheet settings; it then stops at its form resources (no file has them).
        [Fact]
        public void ThePointsSpreadsheetTakesItsServicesFromTheProject()
        {
            Assert.Throws<System.Resources.MissingManifestResourceException>(() => new Brimeto.Vce.UI.MonitoringCommands.Views.MonitoringPointsSpreadsheetCmdUi());
            Assert.NotNull(new MonitoringSettingsService(new MonitoringProjectService()).FindMonitoringPointsSpreadsheetSettings(_runner.Project));
        }

        // From the runner's start, the importer made from the container checks the client library with the service, then
        // asks the assignment command for a monitoring project, which stops at its licence: nothing is imported.
        [Fact]
        public void TheEpochsImportFromTheStartStopsAtTheAssignmentLicence()
        {
            var output = new StringWriter();
            var rc = new HostRunner(output).Run(Parts.Concat(new[] { "--no-window", "--import", _file }).ToArray());

            Assert.Equal(HostRunner.Ok, rc);
            Assert.Contains("imported " + _file + " with MonitoringEpochsImporter (nothing)", output.ToString());
            Assert.Contains(_server.Requests, r => r.EndsWith("/api/clientlib/versions", StringComparison.OrdinalIgnoreCase));
            Assert.DoesNotContain(_server.Requests, r => r.EndsWith("/epochfiles", StringComparison.OrdinalIgnoreCase));
        }

        // Behind that licence (the project assigned as the command would assign it), the import sends the file to the
        // service; it then fetches the project's settings, which the server stand-in doesn't serve, and fails.
        [Fact]
        public void BehindTheLicenceTheEpochsGoToTheAssignedProject()
        {
            new MonitoringProjectService().FindOrCreateMonitoringProject(_runner.Project).BrimetoConnectProjectId = "tc-42";

            Assert.ThrowsAny<Exception>(() => _runner.Import(_file));

            Assert.Contains(_server.Requests, r => r.EndsWith("/api/tenants/tenant-a/projects/7/epochfiles", StringComparison.OrdinalIgnoreCase));
            Assert.Contains(_server.Requests, r => r.EndsWith("/api/tenants/tenant-a/projects/7/settings", StringComparison.OrdinalIgnoreCase));
        }

        public void Dispose()
        {
            _runner.Container?.Dispose();
            _server.Dispose();
            File.Delete(_file);
        }
    }
}
