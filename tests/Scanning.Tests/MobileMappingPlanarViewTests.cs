using System;
using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's side and backward planar views through the host runner.</summary>
    public class MobileMappingPlanarViewTests
    {
        // The side view hands the host's camera operator (the runner's view command) the right side camera slot.
        [Fact]
        public void TheSideViewSetsTheRightSideCamera()
        {
            // The writer is kept so the view command's line can be read back.
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(MobileMappingSidePlanarView).Assembly.Location);
            Assert.Equal(HostRunner.Ok, runner.RunCommand("MobileMappingSidePlanarView", new object[0]));
            // The runner records the view command as text: the operator's name followed by the
            // camera slot.
            Assert.Contains("view: Brimeto.Vce.Navigation.SetCameraOperator SideRight", output.ToString());
        }

        // The backward view is offered for a selected run only while its left side strip's raw file is there.
        [Fact]
        public void TheBackwardViewWantsTheLeftStripsRawFile()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(MobileMappingBackwardPlanarView).Assembly.Location);
            var run = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>().Add<MobileMappingRun2>();
            var strip = run.Add<MobileMappingDeviceData>();
            strip.VisualizationMode = MobileMappingRunVisualizationMode.SingleStrip;
            strip.Orientation = ObliqueCameraOrientation.SideLeft;
            // A new GUID gives a path that does not exist yet.
            strip.RawFilePath = Path.Combine(Path.GetTempPath(), "strip" + Guid.NewGuid().ToString("N") + ".raw");
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(run);
            var tool = new ButtonTool("backward");
            // Tool must be set before UpdateTool, which writes Enabled on it.
            var command = new MobileMappingBackwardPlanarView { Tool = tool };
            try
            {
                command.UpdateTool(tool, runner.Project);
                // No raw file means the view is not offered.
                Assert.False(tool.SharedProps.Enabled);
                // An empty file is enough, because only the file being there is tested.
                File.WriteAllText(strip.RawFilePath, string.Empty);
                command.UpdateTool(tool, runner.Project);
                Assert.True(tool.SharedProps.Enabled);
            }
            finally
            {
                GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Clear();
                // File.Delete does not throw when the file is absent, so this cleanup also holds
                // if the test failed before the write.
                File.Delete(strip.RawFilePath);
            }
        }
    }
}
