using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's registration commands (run to run, scans and mission to control points, position fixes) through the host runner.</summary>
    public class MobileMappingRegistrationTests : IDisposable
    {
        private readonly StringWriter output = new StringWriter();
        private readonly HostRunner runner;

        public MobileMappingRegistrationTests()
        {
            runner = new HostRunner(output);
            runner.Start(typeof(RegisterRunToRunCmd).Assembly.Location);
        }

        public void Dispose()
        {
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Clear();
            MobileMappingJobAdapter.RunningJob = null;
        }

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static void Click(Button button)
            => typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });

        private MobileMappingRun2 AddRun(MobileMappingMission mission, string name, string tmxPath)
        {
            var run = mission.Add<MobileMappingRun2>();
            run.Name = name;
            run.Add<MobileMappingScan>().RelativeTmxPath = tmxPath;
            return run;
        }

        // The run-to-run registration (registered by its class name: its key is empty) needs the mobile mapping licence.
        [Fact]
        public void RunToRunRegistrationStopsAtTheLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("RegisterRunToRunCmd", new object[0]));
        }

        // Behind it (its panel draws a chart, which Mono's WinForms lacks, so the command is called as the panel's OK does):
        // the runs go to the registration job, which fails with its reason (the engine is not here); the task manager opens.
        [Fact]
        public void TheChosenRunsGoToTheRunToRunRegistrationJob()
        {
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var adjusted = AddRun(mission, "Run 1", "run1.tmx");
            var reference = AddRun(mission, "Run 2", "run2.tmx");
            var command = new RegisterRunToRunCmd();
            var errors = new StringWriter();
            var error = Console.Error;
            Console.SetError(errors);
            try
            {
                Assert.True(command.StartRegistration(adjusted, reference, "R2R", RegistrationType.RunToRun, false, false));
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("error: RunToRefRunRegistrationProcessor: The host's run registration engine is not here.", errors.ToString());
            Assert.Contains("panel: Brimeto.Vce.UI.MobileMapping.MxdbCommands.Tasks.TaskManagerCmd", output.ToString());
            Assert.Equal(JobStatus.Failed, command.RegistrationProcessor.Status);
            Assert.Same(adjusted, command.RegistrationProcessor.Options.AdjustedRun);
        }

        // A selected run whose scans have no scanner data file can't be registered: the tool is off.
        [Fact]
        public void ARunWithoutScannerDataCannotBeRegisteredToAnother()
        {
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(AddRun(mission, "Run 1", "run1.tmx"));
            selection.Add(AddRun(mission, "Run 2", null));
            var tool = new ButtonTool("register");
            tool.SharedProps.Enabled = true;
            new RegisterRunToRunCmd().UpdateTool(tool, runner.Project);
            Assert.False(tool.SharedProps.Enabled);
        }
    }
}
