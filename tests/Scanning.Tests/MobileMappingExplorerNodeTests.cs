using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls.ProjectExplorer;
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
        private static (HostRunner, MobileMappingMission, MobileMappingRun2) Run()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingMission));
            return (runner, mission, (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2)));
        }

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
            var scan = (GeneratedScan)run.Add(typeof(GeneratedScan));
            version.GeneratedScans.Add(scan);
            var node = new MobileMappingTrajectoryVersionNode(new SnapInNode<MobileMappingRun2>(null, run), version);

            Assert.True(node.HasChildren);
            node.Populate();
            Assert.Same(scan, ((GeneratedScanNode)Assert.Single(node.Items)).Entity);

            Assert.Equal(HostRunner.Ok, runner.RunCommand("Traceability.ViewVersionedTrajectoryCmd", new object[] { version.SerialNumber }));
            Assert.False(version.Visible);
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
            along.Trajectory = version;
            ((GeneratedScan)run.Add(typeof(GeneratedScan))).Trajectory = other;

            var node = new MobileMappingTrajectoryVersionNode(new SnapInNode<MobileMappingRun2>(null, run), version);
            node.Populate();

            Assert.Same(along, ((GeneratedScanNode)Assert.Single(node.Items)).Entity);
        }
    }
}
