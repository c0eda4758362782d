using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's camera calibration panel through the host runner (main window shown).</summary>
    public class MobileMappingCameraCalibrationTests
    {
        // The panel offers the cameras of the selected run's mission; calibrating needs a run view open, and there is none.
        [Fact]
        public void TheMissionsCamerasAreOfferedAndCalibrationWantsARunView()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CalibrateCamerasCmd).Assembly.Location);
            // The mission is added through the project's single MobileMappingContainer.
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            var camera = mission.Add<MobileMappingCaptureDevice>();
            camera.DeviceType = MobileMappingDeviceType.Camera;
            camera.Name = "Front";
            // A scanner is added so that the single offered item shows non-camera devices are left
            // out.
            mission.Add<MobileMappingCaptureDevice>().DeviceType = MobileMappingDeviceType.Scanner;
            // The run is selected, not the mission; the panel reaches the mission's cameras
            // through the run.
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(run);
            var form = BrimetoOffice.TheOffice.MainWindow.Form;
            // The form is shown so the command's panel is docked into it; finally hides it again.
            form.Show();
            try
            {
                Assert.Equal(HostRunner.Ok, runner.RunCommand("CalibrateCamerasCmd", new object[0]));
                // Pending window messages are processed before the panel is looked up.
                Application.DoEvents();
                var panel = form.Controls.OfType<CalibrateCamerasCmdUI>().Single();
                var cameras = All(panel).OfType<ComboBox>().Single();
                // Items are compared by their display text, not by the objects they hold.
                Assert.Equal(new[] { "Front" }, cameras.Items.Cast<object>().Select(cameras.GetItemText).ToArray());
                ((Button)All(panel).Single(c => c.Name == "Ok")).PerformClick();
                // With no run view open, Ok ends in the run-view error message.
                Assert.Equal(StrongTable.CalibrateCameras_RunViewError, VceMessageBox.LastMessage);
            }
            finally
            {
                form.Hide();
                GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Clear();
            }
        }

        /// <summary>
        /// Returns every descendant depth-first, each parent before its children, without the
        /// control itself.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
            => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
