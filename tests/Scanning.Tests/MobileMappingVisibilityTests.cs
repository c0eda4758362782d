using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's visibility toggle of a mission and its runs, through the host runner.</summary>
    public class MobileMappingVisibilityTests
    {
        private const string Toggle = "CRX.Commands.MobileMapping.ToggleMissionMemberVisibilityCmd";

        // The serial number must come as a number; as text the command toggles nothing. Hiding a mission hides its runs.
        [Fact]
        public void HidingAMissionHidesItsRunsAndASerialNumberAsTextTogglesNothing()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingMission));
            var run = (MobileMappingRun2)mission.Add(typeof(MobileMappingRun2));

            Assert.Equal(HostRunner.Ok, runner.RunCommand(Toggle, new object[] { mission.SerialNumber.ToString(), false, true, null, null, false }));
            Assert.True(mission.Visible);

            Assert.Equal(HostRunner.Ok, runner.RunCommand(Toggle, new object[] { mission.SerialNumber, false, true, null, null, false }));
            Assert.False(mission.Visible);
            Assert.False(run.Visible);
        }

        // The trajectory version named by its serial number is shown or hidden; a serial number of another member changes nothing.
        [Fact]
        public void ViewingAVersionedTrajectoryTogglesOnlyATrajectoryVersion()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ToggleMissionMemberVisibilityCmd).Assembly.Location);
            var mission = (MobileMappingMission)runner.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(MobileMappingMission));
            var version = (TrajectoryVersion)mission.Add(typeof(TrajectoryVersion));
            var shown = version.Visible;

            Assert.Equal(HostRunner.Ok, runner.RunCommand("Traceability.ViewVersionedTrajectoryCmd", new object[] { mission.SerialNumber }));
            Assert.Equal(shown, version.Visible);

            Assert.Equal(HostRunner.Ok, runner.RunCommand("Traceability.ViewVersionedTrajectoryCmd", new object[] { version.SerialNumber }));
            Assert.Equal(!shown, version.Visible);
        }
    }
}
