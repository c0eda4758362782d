using System.Collections.Generic;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;
using Moq;
using Xunit;

namespace Monitoring.Tests
{
    // 072's project explorer flags what still has to be synchronised with the monitoring cloud.
    public class ExplorerFlagTests
    {
        /// <summary>
        /// Convergence points differ only in whether they are synced.
        /// </summary>
        private static ITunnelConvergenceMonitoringPoint ConvergencePoint(bool synced) =>
            Mock.Of<ITunnelConvergenceMonitoringPoint>(p => p.IsSync == synced);

        private static IStationMonitoringObject Station(bool synced, List<int> toUnlink, params IMonitoringPointBase[] points) =>
            Mock.Of<IStationMonitoringObject>(s => s.IsSync == synced && s.MonitoringPointsCloudIdsToUnlink == toUnlink && s.MonitoringPoints == points);

        /// <summary>
        /// A null station is never flagged; any unsynced part or pending unlink id flags it.
        /// </summary>
        [Fact]
        public void AStationIsFlaggedUntilItAndItsConvergencePointsAreSyncedAndNothingWaitsToBeUnlinked()
        {
            Assert.False(TunnelStationMonitoringObjectNode.IsFlagged(Station(true, new List<int>(), ConvergencePoint(true))));
            Assert.True(TunnelStationMonitoringObjectNode.IsFlagged(Station(false, new List<int>(), ConvergencePoint(true))));
            // One unsynced convergence point flags its station even when the station is synced.
            Assert.True(TunnelStationMonitoringObjectNode.IsFlagged(Station(true, new List<int>(), ConvergencePoint(true), ConvergencePoint(false))));
            // A cloud id waiting to be unlinked flags a fully synced station.
            Assert.True(TunnelStationMonitoringObjectNode.IsFlagged(Station(true, new List<int> { 12 }, ConvergencePoint(true))));
            Assert.False(TunnelStationMonitoringObjectNode.IsFlagged(null));
        }

        [Fact]
        public void TheObjectsCollectionIsFlaggedByAFlaggedStationOfASyncedTunnelOrAnObjectWaitingToBeDeleted()
        {
            var syncedStation = Station(true, new List<int>());
            var unsyncedStation = Station(false, new List<int>());
            // Both tunnels are synced themselves; only the second holds an unsynced station.
            var cleanTunnel = Mock.Of<ITunnelMonitoringObject>(t => t.IsSync == true && t.ChildrenObjects == new IMonitoringObject[] { syncedStation });
            var tunnelWithUnsyncedStation = Mock.Of<ITunnelMonitoringObject>(t => t.IsSync == true && t.ChildrenObjects == new IMonitoringObject[] { syncedStation, unsyncedStation });

            Assert.False(MonitoringObjectsCollectionNode.IsFlagged(Mock.Of<IMonitoringObjectsCollection>(c =>
                c.Members == new IMonitoringObject[] { cleanTunnel } && c.ObjectCloudIdsToDelete == new long[0])));
            // The unsynced station flags the collection through a tunnel that is synced itself.
            Assert.True(MonitoringObjectsCollectionNode.IsFlagged(Mock.Of<IMonitoringObjectsCollection>(c =>
                c.Members == new IMonitoringObject[] { cleanTunnel, tunnelWithUnsyncedStation } && c.ObjectCloudIdsToDelete == new long[0])));
            // An object id waiting for deletion flags the collection even when every member is
            // clean.
            Assert.True(MonitoringObjectsCollectionNode.IsFlagged(Mock.Of<IMonitoringObjectsCollection>(c =>
                c.Members == new IMonitoringObject[] { cleanTunnel } && c.ObjectCloudIdsToDelete == new long[] { 5 })));
            Assert.True(TunnelMonitoringObjectNode.IsFlagged(Mock.Of<ITunnelMonitoringObject>(t => t.IsSync == false && t.ChildrenObjects == new IMonitoringObject[0])));
        }

        [Fact]
        public void ThePointsCollectionIsFlaggedByUnsyncedPlainPointsAndPendingDeletionsButNotByConvergencePoints()
        {
            IMonitoringPointsCollection Collection(List<int> deleteCompletely, List<string> deleteFromEpoch, params IMonitoringPoint[] points) =>
                Mock.Of<IMonitoringPointsCollection>(c => c.MonitoringPoints == points &&
                    c.MembersPointCloudIdsToDeleteCompletly == deleteCompletely && c.MembersPointIdsToDeleteFromCurrentEpoch == deleteFromEpoch);
            var synced = Mock.Of<IMonitoringPoint>(p => p.IsSync == true);
            var unsynced = Mock.Of<IMonitoringPoint>(p => p.IsSync == false);

            // An unsynced convergence point leaves the points collection unflagged; it flags its
            // station instead.
            Assert.False(MonitoringPointsCollectionNode.IsFlagged(Collection(new List<int>(), new List<string>(), synced, ConvergencePoint(false))));
            Assert.True(MonitoringPointsCollectionNode.IsFlagged(Collection(new List<int>(), new List<string>(), synced, unsynced)));
            // Points waiting to be deleted, either completely or from the current epoch, flag the
            // collection.
            Assert.True(MonitoringPointsCollectionNode.IsFlagged(Collection(new List<int> { 3 }, new List<string>(), synced)));
            Assert.True(MonitoringPointsCollectionNode.IsFlagged(Collection(new List<int>(), new List<string> { "P1" }, synced)));
            Assert.False(MonitoringPointsCollectionNode.IsFlagged(null));
        }
    

        [Fact]
        public void NodesShowWhatIsAddedAfterTheyWereBuilt()
        {
            // The mock hands out this very list, so members added later appear in the collection.
            var members = new List<IMonitoringObject>();
            var collection = Mock.Of<IMonitoringObjectsCollection>(c => c.Members == members && c.ObjectCloudIdsToDelete == new long[0]);
            var project = new Mock<IProject>();
            // The nodes reach their data through services the shown project resolves.
            project.Setup(p => p.ResolveService<IMonitoringObjectsCollectionService>()).Returns(Mock.Of<IMonitoringObjectsCollectionService>(s => s.Find(It.IsAny<IProject>()) == collection));
            project.Setup(p => p.ResolveService<IMonitoringProjectService>()).Returns(Mock.Of<IMonitoringProjectService>());
            project.Setup(p => p.ResolveService<IMonitoringPointsCollectionService>()).Returns(Mock.Of<IMonitoringPointsCollectionService>());
            // The explorer is shared, so its project is put back in finally for the tests that
            // follow.
            var shownProject = ExplorerData.TheExplorer.Project;
            ExplorerData.TheExplorer.Project = project.Object;
            try
            {
                // The first tunnel of an empty, collapsed objects group shows the group.
                var objectsNode = new MonitoringObjectsCollectionNode(null);
                Assert.False(objectsNode.Visible);
                var tunnel = Mock.Of<ITunnelMonitoringObject>(t => t.IsSync == true && t.ChildrenObjects == new IMonitoringObject[0]);
                members.Add(tunnel);
                // The node learns of the tunnel only through this notice; adding it to the list
                // alone does not update the node.
                objectsNode.OnEntityAdded(tunnel);
                Assert.True(objectsNode.Visible);

                // A monitoring project added to a node built without one gives its caption and flag.
                var projectNode = new MonitoringProjectNode(null);
                // A node built without a monitoring project starts out flagged.
                Assert.True(projectNode.Flagged);
                projectNode.OnEntityAdded(Mock.Of<IMonitoringProject>(m => m.IsSync == false));
                Assert.False(projectNode.Flagged);
                // A non-empty caption shows the node picked up the added project.
                Assert.NotEqual(string.Empty, projectNode.Text);
            }
            finally
            {
                ExplorerData.TheExplorer.Project = shownProject;
            }
        }
    }
}
