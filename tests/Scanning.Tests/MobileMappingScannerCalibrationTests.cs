using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.Controls;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's scanner calibration panel through the host runner.</summary>
    public class MobileMappingScannerCalibrationTests
    {
        private static void ClickOk(CalibrateScannersCmd command)
        {
            var ok = (Button)command.CommandUI.Controls.Find("Ok", true)[0];
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ok, new object[] { EventArgs.Empty });
        }

        // The panel opens (the command needs no licence); a project never saved is not calibrated.
        [Fact]
        public void AProjectNeverSavedIsNotCalibrated()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CalibrateScannersCmd).Assembly.Location);
            Assert.Equal(HostRunner.Ok, runner.RunCommand("CalibrateScanners", new object[0]));
            var command = new CalibrateScannersCmd();
            command.Execute();
            ClickOk(command);
            Assert.Equal(StrongTable.CalibrateScannerCmd_ProjectNotSaved, VceMessageBox.LastMessage);
        }

        // On a saved project the selected runs go to the calibration job, which fails with its reason (the engine is not
        // here); then the panel refreshes the point clouds and view (scan generation's callbacks) and shows the results,
        // whose scanner list holds WPF combo box items, which Mono lacks.
        [Fact]
        public void TheJobOfTheSelectedRunsReportsItsFailure()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CalibrateScannersCmd).Assembly.Location);
            runner.Project.FileName = Path.GetTempFileName();
            Assert.True(runner.Project.Save());
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>().Add<MobileMappingRun2>());
            var messages = new StringWriter();
            var error = Console.Error;
            Console.SetError(messages);
            try
            {
                var command = new CalibrateScannersCmd();
                command.Execute();
                command.CommandUI.GetType().GetMethod("CalibrateScannersCmdUI_Load", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(command.CommandUI, new object[] { null, EventArgs.Empty });
                var e = Assert.Throws<TargetInvocationException>(() => ClickOk(command));
                Assert.IsType<TypeLoadException>(e.InnerException);
            }
            finally
            {
                Console.SetError(error);
                selection.Clear();
                File.Delete(runner.Project.FileName);
            }
            Assert.Contains("error: ScannerCalibrationProcessor: The host's scanner calibration engine is not here.", messages.ToString());
            Assert.Contains("view: RenderProject", output.ToString());
        }
    }
}
