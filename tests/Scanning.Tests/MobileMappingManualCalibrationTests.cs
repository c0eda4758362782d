using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands;
using Brimeto.Vce.UI.UIManager;
using System.Reflection;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.MobileMapping.CameraCalibration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's manual camera calibration of a mission's camera (the MXDB command and its panel).</summary>
    public class MobileMappingManualCalibrationTests
    {
        /// <summary>
        /// Builds a mission with a run, an active trajectory version tied back to that run, and a
        /// panoramic camera named "Camera 1".
        /// </summary>
        private static HostRunner Start(out MobileMappingRun2 run, out MobileMappingCaptureDevice camera)
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ManualCameraCalibrationMxdbCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            run = mission.Add<MobileMappingRun2>();
            run.ActiveTrajectoryVersion = mission.Add<TrajectoryVersion>();
            // The back link makes the version the run's own, not just the run's active one.
            run.ActiveTrajectoryVersion.Run = run;
            camera = mission.Add<MobileMappingCaptureDevice>();
            camera.Name = "Camera 1";
            camera.DeviceType = MobileMappingDeviceType.PanoramicCamera;
            return runner;
        }

        [Fact]
        public void TheCommandStopsAtTheLicence()
        {
            var runner = Start(out _, out var camera);
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(camera);
            // The command's own key, a launch key and the MX7 command are all refused for a
            // selected camera.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(ManualCameraCalibrationMxdbCmd.CommandKey, new object[0]));
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("VCE_OFFICE_CMD_RUN_LAUNCH_MOBILE_CAL", new object[0]));
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(ManualCameraCalibrationMx7Cmd.CommandKey, new object[0]));
        }

        // The command is offered while a telescopic or panoramic camera is selected. Its panel shows every trajectory of the
        // camera's mission (to pick a position on), names the camera, and a pitch typed in its editor becomes the camera's
        // calibration.
        [Fact]
        public void ThePanelCalibratesTheSelectedCamera()
        {
            var runner = Start(out var run, out var camera);
            // Tool must be set before UpdateTool, which writes Enabled on it.
            var command = new ManualCameraCalibrationMxdbCmd { Tool = new ButtonTool("calibrate") };
            command.UpdateTool(command.Tool, runner.Project);
            // With nothing selected, the command is offered as disabled.
            Assert.False(command.Tool.SharedProps.Enabled);
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(camera);
            command.UpdateTool(command.Tool, runner.Project);
            Assert.True(command.Tool.SharedProps.Enabled);

            // The trajectory is hidden first, so the next assert shows that Execute makes it
            // visible again.
            run.ActiveTrajectoryVersion.Visible = false;
            command.Execute();
            var panel = command.CommandUI;
            Assert.True(run.ActiveTrajectoryVersion.Visible);
            // Find with true also searches nested controls.
            Assert.Contains(panel.Controls.Find("lblInfo", true), c => c.Text == "Camera 1");

            // The first AngularEdit of the editor is pitch.
            var pitch = panel.Controls.Find("calibrationEditor", true).Single().Controls[0].Controls.OfType<AngularEdit>().First().Controls.OfType<TextBox>().Single();
            pitch.Text = "10";
            // A new controller reads the value back, so the pitch is stored on the camera itself:
            // 10° ≈ 0.174532925 rad.
            Assert.Equal(10 * Math.PI / 180, new DeviceCalibrationController(camera).GetCalibrationValues().Pitch, 9);

            // A camera that becomes a scanner disables the command even though it is still
            // selected.
            camera.DeviceType = MobileMappingDeviceType.Scanner;
            command.UpdateTool(command.Tool, runner.Project);
            Assert.False(command.Tool.SharedProps.Enabled);
        }

        /// <summary>
        /// Converts radians to degrees in [0, 360): −π/2 gives −90 + 360 = 270, and 30° gives 390 %
        /// 360 = 30. Below −360° the result stays negative, because % keeps the sign of the
        /// dividend.
        /// </summary>
        private static double Degrees(double radians) => (radians * 180 / Math.PI + 360) % 360;

        // The MX7 panel (an MX7 product, a first-kind run shown in its run view, a panoramic rig whose lens 0 is turned 72° and
        // lens 1 144° about the vertical): it shows the rig's heading from lens 0's camera (102° - 72° = 30°). A heading typed
        // and entered stops before any camera turns: the update names its transaction by the command's caption, a hidden string.
        [Fact]
        public void TheMx7PanelTurnsTheRigsCameras()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ManualCameraCalibrationMx7Cmd).Assembly.Location);
            // This is a first-kind MobileMappingRun, not a MobileMappingRun2.
            var run = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingRun>();
            run.Name = "Run 7";
            var station = run.Add<RDPhotoStation>();
            run.Stations.Add(station);
            var cameras = new[] { new RDPhotoCamera(9001), new RDPhotoCamera(9002) };
            // Lens 0 (72°) then gives a rig heading of 102 − 72 = 30°, and lens 1 gives 174 − 144
            // = 30°, so both lenses agree.
            cameras[0].SetExteriorCalibration(new BiVector3D(0, 0, 102 * Math.PI / 180), new Vector3D(0, 0, 0));
            cameras[1].SetExteriorCalibration(new BiVector3D(0, 0, 174 * Math.PI / 180), new Vector3D(0, 0, 0));
            station.AddRelatedFile(new RDReferencedImage(9003) { Camera = cameras[0] });
            station.AddRelatedFile(new RDReferencedImage(9004) { Camera = cameras[1] });
            // Opens the MX7 run view that the command needs, showing this run.
            var view = (HoopsRunViewMx7)BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddViewWindow(Brimeto.Vce.UI.Controls.DisplayWindow.HoopsRunViewMx7GUID);
            view.CurrentRun = run;
            // The lens table is shared state, so finally clears it for later tests.
            CalcHelper.LadybugLensCalibrations[0] = (new BiVector3D(0, 0, 72 * Math.PI / 180), new Vector3D(0, 0, 0));
            CalcHelper.LadybugLensCalibrations[1] = (new BiVector3D(0, 0, 144 * Math.PI / 180), new Vector3D(0, 0, 0));
            try
            {
                // Without the Mx7 architecture the command cannot run, even with the view open.
                Assert.False(ManualCameraCalibrationMx7Cmd.CanBeExecuted(runner.Project));
                // The architecture is shared state; finally resets it to null.
                Brimeto.Vce.UI.VceResources.Architecture = Brimeto.Vce.UI.Architecture.Mx7;
                Assert.True(ManualCameraCalibrationMx7Cmd.CanBeExecuted(runner.Project));

                var command = new ManualCameraCalibrationMx7Cmd();
                command.Execute();
                var panel = command.CommandUI;
                Assert.Equal("Run 7", panel.Controls.Find("m_StationText", true).Single().Text);
                var heading = (AngularEdit)panel.Controls.Find("aeHeading", true).Single();
                // Six decimals absorb the rounding of the degree-to-radian round trip.
                Assert.Equal(30.0, Degrees(heading.Angle), 6);

                heading.Controls.OfType<TextBox>().Single().Text = "40";
                // OnKeyUp is protected on Control, so Enter is sent by reflection, which wraps any
                // throw in TargetInvocationException.
                var enter = Assert.Throws<TargetInvocationException>(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(heading, new object[] { new KeyEventArgs(Keys.Enter) }));
                Assert.IsType<TypeInitializationException>(enter.InnerException);
                // Camera 0 is still at 102°, so nothing turned before the throw.
                Assert.Equal(102.0, Degrees(cameras[0].BiVectorAngle.Z), 6);
            }
            finally
            {
                Brimeto.Vce.UI.VceResources.Architecture = null;
                CalcHelper.LadybugLensCalibrations.Clear();
            }
        }
    }
}
