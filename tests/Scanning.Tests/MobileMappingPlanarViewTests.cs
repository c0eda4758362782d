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
        // Stands for the host's camera operator command: keeps the camera slot it is given.
        private class CameraOperator : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public object Slot;
            public override string Key => "Brimeto.Vce.Navigation.SetCameraOperator";
            public override void Execute(params object[] parameters) => Slot = parameters[0];
        }

        // The side view hands the host's camera operator the right side camera slot.
        [Fact]
        public void TheSideViewSetsTheRightSideCamera()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(MobileMappingSidePlanarView).Assembly.Location);
            var cameraOperator = new CameraOperator();
            BrimetoOffice.TheOffice.CommandProcessor.Register("Brimeto.Vce.Navigation.SetCameraOperator", () => cameraOperator);
            Assert.Equal(HostRunner.Ok, runner.RunCommand("MobileMappingSidePlanarView", new object[0]));
            Assert.Equal("SideRight", cameraOperator.Slot);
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
            strip.RawFilePath = Path.Combine(Path.GetTempPath(), "strip" + Guid.NewGuid().ToString("N") + ".raw");
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(run);
            var tool = new ButtonTool("backward");
            var command = new MobileMappingBackwardPlanarView { Tool = tool };
            try
            {
                command.UpdateTool(tool, runner.Project);
                Assert.False(tool.SharedProps.Enabled);
                File.WriteAllText(strip.RawFilePath, string.Empty);
                command.UpdateTool(tool, runner.Project);
                Assert.True(tool.SharedProps.Enabled);
            }
            finally
            {
                GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Clear();
                File.Delete(strip.RawFilePath);
            }
        }
    }
}
