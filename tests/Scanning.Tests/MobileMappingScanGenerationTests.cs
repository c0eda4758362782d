using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's scan generation (the generate and update scans commands and their form) through the host runner.</summary>
    public class MobileMappingScanGenerationTests
    {
        private static void Click(Form form, string button)
        {
            var control = (Button)form.Controls.Find(button, true)[0];
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        // The commands need the scan processing (or recovery) licence, which the host stand-in never grants. The recovery
        // command's key is a text of the part's hidden string table: the runner registers it by its class name.
        [Theory]
        [InlineData("generateScansCmd")]
        [InlineData("MM_UpdateScansCmd")]
        [InlineData("ScansRecoveryCmd")]
        public void TheScanCommandsStopAtTheLicence(string key)
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(GenerateScansCmd).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
        }

        // Behind it, the form offers the mission's selected runs without scans; a run that has scans is not generated
        // again, so with nothing to offer the form tells so and closes.
        [Fact]
        public void ARunWithScansIsNotOfferedForGeneration()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(GenerateScansCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            run.Add<MobileMappingScan>();
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(run);
            try
            {
                using (var form = new ProcessDataForm(mission, ScanGenerationType.GenerateNewScans))
                    form.GetType().GetMethod("Page_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            finally
            {
                selection.Clear();
            }
            Assert.Equal(StrongTable.NoRunsAvailableForProcessing, VceMessageBox.LastMessage);
        }

        // Through the wizard's pages the ticked run goes to the scan generation job (on the UI thread, as the form wants):
        // the job fails with its reason (the engine is not here), then the point clouds and the view are refreshed.
        [Fact]
        public void TheTickedRunGoesToTheScanGenerationJob()
        {
            var output = new StringWriter();
            var messages = new StringWriter();
            var error = Console.Error;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var runner = new HostRunner(output);
                    runner.Start(typeof(GenerateScansCmd).Assembly.Location);
                    var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
                    var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
                    selection.Add(mission.Add<MobileMappingRun2>());
                    using (var form = new ProcessDataForm(mission, ScanGenerationType.GenerateNewScans))
                    {
                        Click(form, "next_button");
                        Click(form, "next_button");
                        Click(form, "process_button");
                    }
                    selection.Clear();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            Console.SetError(messages);
            try
            {
                thread.Start();
                thread.Join();
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Null(failure);
            Assert.Contains("error: ScanProcessor: The host's scan generation engine is not here.", messages.ToString());
            Assert.Contains("view: RenderProject", output.ToString());
        }
    }
}
