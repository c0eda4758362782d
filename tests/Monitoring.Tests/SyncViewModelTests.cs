using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brimeto.MonSol.ClientLib;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Monitoring.ViewModel;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Microsoft.Extensions.Logging.Abstractions;
using Moq;
using Xunit;

namespace Monitoring.Tests
{
    // 092's synchronisation view model (behind 072's sync command): version check with the service, the monitoring
    // service's checks of the project, then the cloud synchronisation of the project's monitoring project.
    public sealed class SyncViewModelTests : IDisposable
    {
        private readonly MonitoringServer.MonitoringServer _server = new MonitoringServer.MonitoringServer();
        private readonly Mock<IMonitoringService> _monitoring = new Mock<IMonitoringService>();
        private readonly Mock<IMonitoringCloudSynchronizationService> _sync = new Mock<IMonitoringCloudSynchronizationService>();
        private readonly SyncMonitoringProjectCmdViewModel _viewModel;

        public SyncViewModelTests()
        {
            // The system picks a free loopback port, and the probe releases it for the server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.Start($"http://127.0.0.1:{port}/");
            var v = typeof(MonitoringClientBuilder).Assembly.GetName().Version;
            _server.ClientLibVersions[$"{v.Major}.{v.Minor}.{v.Build}"] = "OK";

            var cloudClient = new MonitoringCloudClient(new MonitoringClientBuilder().ConfigureAppConfiguration(_server.BaseUrl).Build(), new Authenticator());
            // The product version is fixed at 5.9 for the compatibility check.
            var validator = new MonitoringVersionCompatibilityValidator(cloudClient, null, Mock.Of<IProductInfoModel>(p => p.ProductVersion == 5.9));
            _viewModel = new SyncMonitoringProjectCmdViewModel(NullLogger<SyncMonitoringProjectCmdViewModel>.Instance, _monitoring.Object,
                new MonitoringProjectService(), _sync.Object, null, null, validator);
        }

        [Fact]
        public void AProjectWithoutMonitoringProjectIsNotSynchronised()
        {
            // The monitoring service accepts the project with an empty message. The project holds
            // no monitoring project, so the result is null and the synchronisation service is
            // never called.
            string none = string.Empty;
            _monitoring.Setup(m => m.ValidateMonitoringProjectBeforeSynchronization(It.IsAny<IProject>(), out none)).Returns(true);

            var result = _viewModel.Synchronize(new Project("site")).Result;

            Assert.Null(result);
            Assert.Empty(_sync.Invocations);
        }

        [Fact]
        public void AProjectTheMonitoringServiceRefusesGivesItsMessageAndIsNotSynchronised()
        {
            string problem = "duplicated point P1";
            _monitoring.Setup(m => m.ValidateMonitoringProjectBeforeSynchronization(It.IsAny<IProject>(), out problem)).Returns(false);
            var project = new Project("site");
            // This uses a second MonitoringProjectService instance, so the view model can reach
            // the monitoring project and its connect id only through the project.
            new MonitoringProjectService().FindOrCreateMonitoringProject(project).BrimetoConnectProjectId = "tc-42";

            var result = _viewModel.Synchronize(project).Result;

            // The service's message is returned unchanged, and no synchronisation runs after a
            // refused check.
            Assert.Equal("duplicated point P1", result);
            Assert.Empty(_sync.Invocations);
        }

        /// <summary>
        /// xUnit makes one instance per test, so each test stops its own server.
        /// </summary>
        public void Dispose() => _server.Dispose();
    }
}
