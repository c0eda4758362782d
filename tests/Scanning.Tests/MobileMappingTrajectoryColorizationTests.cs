using System;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's mission trajectory colouring through the host runner.</summary>
    public class MobileMappingTrajectoryColorizationTests
    {
        private static MobileMappingMission StartWithMission(HostRunner runner)
        {
            runner.Start(typeof(MissionTrajectoryColorizationCmd).Assembly.Location);
            return MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
        }

        // Given a mode (its second parameter), the command colours every mission by it without showing its panel.
        [Fact]
        public void TheMissionsAreColouredByTheModeGiven()
        {
            var runner = new HostRunner(new StringWriter());
            var mission = StartWithMission(runner);
            Assert.Equal(HostRunner.Ok, runner.RunCommand("MissionTrajectoryColorizationCmd", new object[] { "missions", "2" }));
            Assert.Equal(TrajectoryColorizationMode.Process, mission.ColorizationMode);
        }

        // One parameter is not enough: the command wants the mode as its second.
        [Fact]
        public void AModeWithoutItsFirstParameterIsRefused()
        {
            var runner = new HostRunner(new StringWriter());
            StartWithMission(runner);
            var e = Assert.Throws<ArgumentException>(() => new MissionTrajectoryColorizationCmd().Execute("2"));
            Assert.Contains("Two parameters required", e.Message);
        }
    }
}
