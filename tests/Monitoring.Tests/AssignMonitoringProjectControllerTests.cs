using System;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Monitoring.ViewModel;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Moq;
using Xunit;

namespace Monitoring.Tests
{
    // 092's controller behind 072's assign command: on opening, it fetches the pins (the cloud's monitoring data) of the
    // monitoring project the assumed project is linked to.
    public class AssignMonitoringProjectControllerTests
    {
        [Fact]
        public void PinsAreFetchedOnlyForAProjectLinkedToAMonitoringProject()
        {
            var project = new Project("site");
            var sync = new Mock<IMonitoringCloudSynchronizationService>();
            sync.Setup(s => s.FetchMonitoringDataFromCloudAsync(project, It.IsAny<CancellationToken>(), It.IsAny<Action<int, string>>()))
                .Returns(Task.FromResult(new FetchedMonitoringProjectDataDto()));
            // Only the assumed project, the project service and the synchronisation service are
            // needed here; the rest are null.
            var controller = new AssignMonitoringProjectUiCmdController(null, Mock.Of<IClientSupport>(c => c.InputSettings.AssumedProject == project),
                null, new MonitoringProjectService(), sync.Object, null);

            // At first the project has no monitoring project at all.
            controller.SyncPinsAsync("menu", CancellationToken.None).Wait();
            // A separate service instance creates it, yet the controller finds it, so the link
            // lives with the project.
            var monitoringProject = new MonitoringProjectService().FindOrCreateMonitoringProject(project);
            // A monitoring project with no cloud id is not enough to fetch.
            controller.SyncPinsAsync("menu", CancellationToken.None).Wait();
            sync.Verify(s => s.FetchMonitoringDataFromCloudAsync(project, It.IsAny<CancellationToken>(), It.IsAny<Action<int, string>>()), Times.Never);

            // Once the cloud id is set, the next sync fetches exactly once.
            monitoringProject.BrimetoConnectProjectId = "tc-42";
            controller.SyncPinsAsync("menu", CancellationToken.None).Wait();
            sync.Verify(s => s.FetchMonitoringDataFromCloudAsync(project, It.IsAny<CancellationToken>(), It.IsAny<Action<int, string>>()), Times.Once);
        }
    }
}
