using System;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's mission trajectory plots through the host runner: each mission's POSPac project is handed to POSPac.</summary>
    public class MobileMappingTrajectoryPlotsTests
    {
        /// <summary>
        /// Lays out a temp folder with an empty bin/posbat.exe and road/M1-POSPac beside the
        /// project file road.vce. Returns the text of the last message box shown.
        /// </summary>
        private static string RunPlots(bool withPosbat)
        {
            var folder = Path.Combine(Path.GetTempPath(), "plots" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            File.WriteAllText(Path.Combine(folder, "bin", "posbat.exe"), string.Empty);
            Directory.CreateDirectory(Path.Combine(folder, "road", "M1-POSPac"));
            var path = Environment.GetEnvironmentVariable("PATH");
            // posbat.exe can only be found when its folder is put first on PATH. Otherwise the
            // command finds no batch program.
            if (withPosbat)
                Environment.SetEnvironmentVariable("PATH", Path.Combine(folder, "bin") + Path.PathSeparator + path);
            try
            {
                var runner = new HostRunner(new StringWriter());
                runner.Start(typeof(MissionTrajectoryPlotsCmd).Assembly.Location);
                // The test expects the mission's POSPac project under a folder "road", named like
                // this project file, next to it.
                runner.Project.FileName = Path.Combine(folder, "road.vce");
                var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
                mission.PospacMissionProjName = "M1-POSPac";
                Assert.Equal(HostRunner.Ok, runner.RunCommand("MissionTrajectoryPlotsCmd", new object[0]));
                return VceMessageBox.LastMessage;
            }
            finally
            {
                // PATH is process-wide, so it is put back even when the command or an assertion
                // throws.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void TheMissionsPOSPacProjectGoesToPOSPac()
        {
            Assert.Contains(Path.Combine("road", "M1-POSPac"), RunPlots(true));
        }

        // Without the POSPac batch program the plots stop before any project is looked at.
        [Fact]
        public void WithoutPOSPacThePlotsStop()
        {
            Assert.Contains("posbat.exe", RunPlots(false));
        }
    }
}
