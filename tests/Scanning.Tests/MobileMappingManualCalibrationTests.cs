using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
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
        private static HostRunner Start(out MobileMappingRun2 run, out MobileMappingCaptureDevice camera)
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(ManualCameraCalibrationMxdbCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            run = mission.Add<MobileMappingRun2>();
            run.ActiveTrajectoryVersion = mission.Add<TrajectoryVersion>();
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
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(ManualCameraCalibrationMxdbCmd.CommandKey, new object[0]));
        }

        // The command is offered while a telescopic or panoramic camera is selected. Its panel shows every trajectory of the
        // camera's mission (to pick a position on), names the camera, and a pitch typed in its editor becomes the camera's
        // calibration.
        [Fact]
        public void ThePanelCalibratesTheSelectedCamera()
        {
            var runner = Start(out var run, out var camera);
            var command = new ManualCameraCalibrationMxdbCmd { Tool = new ButtonTool("calibrate") };
            command.UpdateTool(command.Tool, runner.Project);
            Assert.False(command.Tool.SharedProps.Enabled);
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(camera);
            command.UpdateTool(command.Tool, runner.Project);
            Assert.True(command.Tool.SharedProps.Enabled);

            run.ActiveTrajectoryVersion.Visible = false;
            command.Execute();
            var panel = command.CommandUI;
            Assert.True(run.ActiveTrajectoryVersion.Visible);
            Assert.Contains(panel.Controls.Find("lblInfo", true), c => c.Text == "Camera 1");

            var pitch = panel.Controls.Find("calibrationEditor", true).Single().Controls[0].Controls.OfType<AngularEdit>().First().Controls.OfType<TextBox>().Single();
            pitch.Text = "10";
            Assert.Equal(10 * Math.PI / 180, new DeviceCalibrationController(camera).GetCalibrationValues().Pitch, 9);

            camera.DeviceType = MobileMappingDeviceType.Scanner;
            command.UpdateTool(command.Tool, runner.Project);
            Assert.False(command.Tool.SharedProps.Enabled);
        }
    }
}
