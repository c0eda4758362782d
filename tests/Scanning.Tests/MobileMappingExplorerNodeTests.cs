using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Oblerex.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;
using Brimeto.Sdk.UI;
using GeneratedScan = Brimeto.Vce.Data.MobileMapping.Traceability.GeneratedScan;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's project explorer nodes of a run's trajectory versions and the scans generated along them.</summary>
    public class MobileMappingExplorerNodeTests
    {
        /// <summary>
        /// Each call builds a new runner and project, with one mission on the root and one run in
        /// it.
        /// </summary>
        private static (HostRunner, MobileMappingMission, MobileMappingRun2) Run()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingMission));
            return (runner, mission, (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2)));
        }

        /// <summary>
        /// The version is added to the mission, not the run. Run ties it to its run.
        /// </summary>
        private static TrajectoryVersion Version(MobileMappingMission mission, MobileMappingRun2 run, TrajectoryOrigin origin, string file)
        {
            var version = (TrajectoryVersion)mission.Add(typeof(TrajectoryVersion));
            version.Run = run;
            version.Origin = origin;
            version.FileName = file;
            return version;
        }

        // An imported version lists its generated scans; hiding the version (the view command) unticks its node's box.
        [Fact]
        public void ImportedVersionListsItsScansAndItsBoxFollowsItsVisibility()
        {
            var (runner, mission, run) = Run();
            var version = Version(mission, run, TrajectoryOrigin.Imported, "a.traj");
            // The scan's Trajectory is never set. An imported version lists scans through its
            // GeneratedScans list.
            var scan = (GeneratedScan)run.Add(typeof(GeneratedScan));
            version.GeneratedScans.Add(scan);
            // The run's parent node has no parent of its own (null).
            var node = new MobileMappingTrajectoryVersionNode(new SnapInNode<MobileMappingRun2>(null, run), version);

            // HasChildren is already true before Populate.
            Assert.True(node.HasChildren);
            node.Populate();
            Assert.Same(scan, ((GeneratedScanNode)Assert.Single(node.Items)).Entity);

            // The command takes the version's serial number and turns the visible version to
            // hidden.
            Assert.Equal(HostRunner.Ok, runner.RunCommand("Traceability.ViewVersionedTrajectoryCmd", new object[] { version.SerialNumber }));
            Assert.False(version.Visible);
            // The node's box follows Visible without a repopulate.
            Assert.False(((ExplorerUICheckBoxAdapter)node.ToggleSwitch.ControlAdapter).IsChecked);
        }

        // A version generated in the project lists the run's scans generated along that trajectory file only.
        [Fact]
        public void GeneratedVersionListsOnlyTheRunsScansAlongItsFile()
        {
            var (_, mission, run) = Run();
            var version = Version(mission, run, TrajectoryOrigin.GeneratedInProject, "b.traj");
            var other = Version(mission, run, TrajectoryOrigin.GeneratedInProject, "c.traj");
            var along = (GeneratedScan)run.Add(typeof(GeneratedScan));
            // A version generated in the project picks scans by their Trajectory, not by a
            // GeneratedScans list.
            along.Trajectory = version;
            ((GeneratedScan)run.Add(typeof(GeneratedScan))).Trajectory = other;

            var node = new MobileMappingTrajectoryVersionNode(new SnapInNode<MobileMappingRun2>(null, run), version);
            node.Populate();

            Assert.Same(along, ((GeneratedScanNode)Assert.Single(node.Items)).Entity);
        }

        // Of the scans generated along the run's active trajectory, the newest point cloud stays shown in the view filters and
        // the older one is hidden.
        [Fact]
        public void RetiringPointCloudsKeepsOnlyTheNewestScanAlongTheActiveTrajectoryShown()
        {
            var (runner, mission, run) = Run();
            var project = runner.Project.VceCoreProject;
            // The active version must be set first, because the generated scan below points at it.
            run.ActiveTrajectoryVersion = Version(mission, run, TrajectoryOrigin.Imported, "a.traj");
            var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
            var station = (RDTotalStation)block.CreateRawData(typeof(RDTotalStation).GUID);
            var types = (ImitationEntityTypeCollection)project.GetMemberContainer(MandatoryContainers.ImitationEntityTypes);
            var generated = (GeneratedScan)run.Add(typeof(GeneratedScan));
            generated.Trajectory = run.ActiveTrajectoryVersion;
            var typeSerials = new uint[2];
            // Scan 0 is added first and scan 1 last, so scan 1 is the newest.
            for (int i = 0; i < 2; i++)
            {
                var scan = block.Add<PointCloudScan>();
                station.Scans.Add(scan);
                generated.PointCloudScanSerials.Add(scan.SerialNumber);
                var type = (ImitationEntityType)types.Add(typeof(ImitationEntityType));
                // The type's handle ties it to the scan's imitation type, and the filter's
                // overrides are keyed by the type's serial number.
                type.TypeHandle = scan.ImitationTypeGuid;
                typeSerials[i] = type.SerialNumber;
            }
            // The filter is added after the types, and these asserts read its overrides for them.
            var filter = (ViewFilter)project.GetMemberContainer(MandatoryContainers.ViewFilters).Add(typeof(ViewFilter));

            // With this setup the call returns true.
            Assert.True(RegistrationHelper.MakeRetiredPointCloudsInvisible(mission));
            Assert.False(filter.ImitationTypeOverrides[typeSerials[0]].Visible);
            Assert.True(filter.ImitationTypeOverrides[typeSerials[1]].Visible);
        }

        // Unticking a batch mission's box hides the mission and its runs (the host's toggle); the run's box follows.
        [Fact]
        public void UntickingABatchMissionHidesItsRunsAndTheirBoxesFollow()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingBatchMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingBatchMission));
            var run = (MobileMappingBatchRun2)mission.Add(typeof(MobileMappingBatchRun2));
            // The mission node has no parent (null).
            var node = new MobileMappingBatchMissionNode(null, mission);
            node.Populate();
            var runNode = (MobileMappingBatchRun2Node)Assert.Single(node.Items);
            // A batch run node has no children.
            Assert.False(runNode.HasChildren);

            ((ExplorerUICheckBoxAdapter)node.ToggleSwitch.ControlAdapter).IsChecked = false;

            Assert.False(mission.Visible);
            Assert.False(run.Visible);
            Assert.False(((ExplorerUICheckBoxAdapter)runNode.ToggleSwitch.ControlAdapter).IsChecked);
        }

        // A run's node takes a photo station added to the project only when the station is one of the run's.
        [Fact]
        public void RunNodeTakesOnlyItsOwnPhotoStations()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var run = (MobileMappingRun)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingRun));
            var block = RawDataContainer.ProvideRawDataContainer(runner.Project.VceCoreProject).AddRawDataBlock();
            var own = (RDPhotoStation)block.CreateRawData(typeof(RDPhotoStation).GUID);
            var other = (RDPhotoStation)block.CreateRawData(typeof(RDPhotoStation).GUID);
            // Stations holds serial numbers, so membership is by serial.
            run.Stations.Add(own.SerialNumber);
            var node = new MobileMappingRunNode(null, run);

            // A station that is not the run's adds nothing.
            node.OnEntityAdded(other);
            Assert.Empty(node.Items);
            node.OnEntityAdded(own);
            Assert.Same(own, ((ImageStationNode)Assert.Single(node.Items)).Entity);
        }
    }
}
