using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Brimeto.MonSol.ClientLib;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.Streams;
using Brimeto.Vce.Monitoring.Importers;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring;
using Moq;
using Xunit;

namespace Monitoring.Tests
{
    // 092's epochs importer on a file written here, against the monitoring server stand-in: it checks the client
    // library's version with the service, then wants a monitoring project (it asks the host to assign one) before it
    // sends the file.
    public sealed class EpochsImporterTests : IDisposable
    {
        /// <summary>
        /// A single epoch with a single point, P1.
        /// </summary>
        private const string Epochs = "{\"Version\":\"1\",\"Epochs\":[{\"TimestampUtc\":\"2024-05-01T08:00:00Z\",\"Points\":[" +
                                      "{\"PointId\":\"P1\",\"Northing\":100,\"Easting\":200,\"Elevation\":10}]}]}";

        private readonly MonitoringServer.MonitoringServer _server = new MonitoringServer.MonitoringServer();
        private readonly Mock<IUiCommandProcessor> _commands = new Mock<IUiCommandProcessor>();
        private readonly Mock<IMonitoringService> _monitoring = new Mock<IMonitoringService>();
        private readonly Mock<IMonitoringCloudSynchronizationService> _sync = new Mock<IMonitoringCloudSynchronizationService>();
        private readonly MonitoringEpochsImporter _importer;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes its own file and Dispose
        /// deletes it.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "epochs-" + Guid.NewGuid().ToString("N") + ".json");

        public EpochsImporterTests()
        {
            // Port 0 lets the system pick a free port, released before the server binds it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.AddProject("tc-42", "tenant-a", 7);
            _server.Start($"http://127.0.0.1:{port}/");
            File.WriteAllText(_file, Epochs);

            var cloudClient = new MonitoringCloudClient(new MonitoringClientBuilder().ConfigureAppConfiguration(_server.BaseUrl).Build(), new Authenticator());
            var productInfo = Mock.Of<IProductInfoModel>(p => p.ProductVersion == 5.9);
            var validator = new MonitoringVersionCompatibilityValidator(cloudClient, null, productInfo);
            _importer = new MonitoringEpochsImporter(cloudClient, _sync.Object, new MonitoringProjectService(), _monitoring.Object, _commands.Object,
                null, new PointWithCoordinateService(), new RawDataService(), new StreamReaderFactory(), validator);
        }

        /// <summary>
        /// The service lists client library versions as major.minor.build, so the key must take
        /// that form.
        /// </summary>
        private static string ClientLibVersion
        {
            get
            {
                var v = typeof(MonitoringClientBuilder).Assembly.GetName().Version;
                return $"{v.Major}.{v.Minor}.{v.Build}";
            }
        }

        /// <summary>
        /// An upload of the epochs shows up as a request ending in "/epochfiles".
        /// </summary>
        private bool EpochsSent => _server.Requests.Any(r => r.EndsWith("/epochfiles", StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void AFileForAProjectWithoutMonitoringProjectIsRefusedWhenNoneIsAssigned()
        {
            // Listing the library version as "OK" lets the compatibility check pass.
            _server.ClientLibVersions[ClientLibVersion] = "OK";
            // Cancelling the assignment leaves the project without a monitoring project.
            _commands.Setup(c => c.ExecutePreProcessCommand("AssignMonitoringProjectForImporterCmd", false, null)).Returns(eCommandResult.Canceled);

            var imported = _importer.Import(_file, new Project("site"), null, null, out var recompute);

            Assert.Null(imported);
            Assert.False(recompute);
            // The importer asks the host once and gives up when nothing is assigned.
            _commands.Verify(c => c.ExecutePreProcessCommand("AssignMonitoringProjectForImporterCmd", false, null), Times.Once);
            Assert.False(EpochsSent);
        }

        [Fact]
        public void TheEpochsGoToTheMonitoringProjectAssignedDuringTheImport()
        {
            _server.ClientLibVersions[ClientLibVersion] = "OK";
            var project = new Project("site");
            // The callback links the project while the command runs, so the importer must look the
            // monitoring project up again after the command.
            _commands.Setup(c => c.ExecutePreProcessCommand("AssignMonitoringProjectForImporterCmd", false, null))
                .Callback(() => new MonitoringProjectService().FindOrCreateMonitoringProject(project).BrimetoConnectProjectId = "tc-42")
                .Returns(eCommandResult.OK);
            _sync.Setup(s => s.FetchMonitoringDataFromCloudAsync(project, It.IsAny<CancellationToken>(), It.IsAny<Action<int, string>>()))
                .Returns(Task.FromResult(new FetchedMonitoringProjectDataDto()));
            // Each imported point gets one monitoring point whose parent is that point.
            _monitoring.Setup(m => m.CreateMonitoringPoints(It.IsAny<IEnumerable<IPoint>>(), It.IsAny<Brimeto.Vce.Data.Monitoring.IMonitoringProject>()))
                .Returns((IEnumerable<IPoint> points, Brimeto.Vce.Data.Monitoring.IMonitoringProject _) =>
                    points.Select(p => Mock.Of<IMonitoringPoint>(m => m.ParentPoint == (IPointWithCoordinates)p)).ToList());

            var imported = (RawDataBlock)_importer.Import(_file, project, null, null, out _);

            Assert.True(EpochsSent);
            // The import adds P1 to the project as its only point, and the returned block refers
            // to it by serial number.
            var point = new PointWithCoordinateService().GetAllPoints(project).Single();
            Assert.Equal("P1", point.PointID);
            Assert.Contains(point.SerialNumber, imported.RelatedObjects.SerialNumbers);
            Assert.Equal(_file, imported.FileProperties.FullName);
            // The timestamp of the monitoring project is set to the file's epoch.
            _monitoring.Verify(m => m.SetMonitoringProjectEpochTimestamp(new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc), project));
        }

        [Fact]
        public void AClientLibraryTheServiceDoesNotListStopsTheImportBeforeAnything()
        {
            // No version is listed as "OK" here, so the check fails before any assignment or
            // upload.
            var imported = _importer.Import(_file, new Project("site"), null, null, out _);

            Assert.Null(imported);
            Assert.Contains(_server.Requests, r => r.EndsWith("/api/clientlib/versions", StringComparison.OrdinalIgnoreCase));
            _commands.Verify(c => c.ExecutePreProcessCommand(It.IsAny<string>(), It.IsAny<bool>(), It.IsAny<object>(), It.IsAny<object[]>()), Times.Never);
            Assert.False(EpochsSent);
        }

        [Fact]
        public void OnlyJsonFilesTheServiceReadsAsEpochsAreOffered()
        {
            // Only the extension differs from the accepted file, so the extension decides.
            var text = Path.ChangeExtension(_file, ".txt");
            File.WriteAllText(text, Epochs);
            try
            {
                Assert.True(_importer.CanImport(_file, new Project("site")));
                Assert.False(_importer.CanImport(text, new Project("site")));
            }
            finally
            {
                File.Delete(text);
            }
        }

        public void Dispose()
        {
            _server.Dispose();
            File.Delete(_file);
        }
    }
}
