using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.ProjectExplorer2;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's project explorer nodes of a mission and its runs (MobileMappingMissionNode, MobileMappingRun2Node).</summary>
    public class MobileMappingRunNodeTests
    {
        /// <summary>
        /// The version number, not the add order, sets where the node lists it.
        /// </summary>
        private static TrajectoryVersion Version(MobileMappingMission mission, MobileMappingRun2 run, TrajectoryOrigin origin, int number)
        {
            var version = (TrajectoryVersion)mission.Add(typeof(TrajectoryVersion));
            version.Run = run;
            version.Origin = origin;
            version.Version = number;
            return version;
        }

        // The mission node lists its runs; a run's node lists the run's own trajectory versions in version order and the version a
        // mission registration made for that run, not the versions of another run or those a registration made.
        [Fact]
        public void RunNodeListsItsOwnVersionsInOrderAndItsMissionRegistrationsVersion()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingMission));
            var run = (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2));
            var other = (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2));
            // Version 2 is added before version 1, so the order below comes from the numbers.
            var second = Version(mission, run, TrajectoryOrigin.Original, 2);
            var first = Version(mission, run, TrajectoryOrigin.Original, 1);
            // A version of the other run must not appear under this run.
            Version(mission, other, TrajectoryOrigin.Original, 1);
            // A registration version that no MissionRegistration names is left out.
            Version(mission, run, TrajectoryOrigin.Registration, 3);
            // Version 4 is named by the mission's registration for this run, so it is listed.
            var registered = Version(mission, run, TrajectoryOrigin.Registration, 4);
            var registration = (MissionRegistration)mission.Add(typeof(MissionRegistration));
            ((RelatedRegistrationTrajectoryAndRun)registration.Add(typeof(RelatedRegistrationTrajectoryAndRun))).RegisteredTrajectory = registered;
            ((RelatedRegistrationTrajectoryAndRun)registration.Add(typeof(RelatedRegistrationTrajectoryAndRun))).RegisteredTrajectory =
                Version(mission, other, TrajectoryOrigin.Registration, 2);

            var missionNode = new MobileMappingMissionNode(null, mission);
            missionNode.Populate();
            var runNode = missionNode.Items.OfType<MobileMappingRun2Node>().Single(n => n.Entity == run);
            runNode.Populate();

            Assert.Equal(2, missionNode.Items.OfType<MobileMappingRun2Node>().Count());
            // The run's own versions come first in number order (1, 2), then the registration's
            // version (4).
            Assert.Equal(new[] { first, second, registered },
                runNode.Items.OfType<MobileMappingTrajectoryVersionNode>().Select(n => n.Entity).ToArray());
        }

        // A trajectory version added to an expanded run node is listed once, and only under its own run.
        [Fact]
        public void AddedVersionJoinsOnlyItsOwnRunsExpandedNode()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingMission));
            var run = (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2));
            var other = (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2));
            // Both nodes are expanded, so the only difference between them is their run.
            var node = new MobileMappingRun2Node(null, run) { Expanded = true };
            var otherNode = new MobileMappingRun2Node(null, other) { Expanded = true };
            var version = Version(mission, run, TrajectoryOrigin.Original, 1);

            // The node reports that it took its own run's version.
            Assert.True(node.OnEntityAdded(version));
            // Adding the same version again must not list it twice.
            node.OnEntityAdded(version);
            // A version of another run leaves this node empty.
            otherNode.OnEntityAdded(version);

            Assert.Same(version, Assert.Single(node.Items).Entity);
            Assert.Empty(otherNode.Items);
        }
    }
}
