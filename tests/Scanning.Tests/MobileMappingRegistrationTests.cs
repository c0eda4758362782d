using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.MobileMappingCommands;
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

        private GeoReferencedControlPoints OpenPositionFixGrid(out SelectedEntities selection)
        {
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            mission.Name = "M1";
            selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(mission);
            var command = new GeneratePfixCmd();
            command.Execute();
            var panel = command.CommandUI;
            panel.GetType().GetMethod("GeneratePfixCmdUI_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
            selection.Clear();
            return Field<GeoReferencedControlPoints>(panel, "m_grid");
        }

        private Point ControlPoint(string name, double x, double y, double z)
        {
            var point = Point.CreatePoint(runner.Project.VceCoreProject, name);
            point.AddPosition(new Point3D(x, y, z));
            return point;
        }

        // Behind it: the points selected in the project become the grid's control points, each with a pair row; while a
        // pair has no target the panel's OK is off; a pair whose target was picked gives the job its control point with a
        // new project point at the target, named after the mission's fix file and the control point; the other has none.
        [Fact]
        public void PickedTargetsBecomeNamedPointsOfThePositionFixes()
        {
            var grid = OpenPositionFixGrid(out var selection);
            bool? allValid = null;
            grid.TargetsValidated += (s, e) => allValid = e.AllTargetsValid;
            selection.Add(ControlPoint("CP1", 100, 200, 10));
            selection.Add(ControlPoint("CP2", 150, 260, 12));
            Click(Field<Button>(grid, "_btnPrimary"));
            Assert.False(allValid);

            var pairs = Field<GeoreferencingPointPairFlowLayout>(grid, "_georeferencingPointPairFlowLayout").Controls.OfType<GeoreferencingPointPair>().ToList();
            Assert.Equal(2, pairs.Count);
            pairs[0].ToPoint.SetCoordinate(new Point3D(100.04, 199.97, 10.02), runner.Project.VceCoreProject);

            var fixes = grid.GenerateControlPointList("M1.pfix");
            Assert.Equal(new[] { "CP1", "CP2" }, fixes.Select(f => f.Name));
            Assert.Equal("M1.pfix_CP1", fixes[0].TargetName);
            Assert.Equal(new Point3D(100.04, 199.97, 10.02), fixes[0].TargetCoordinate.Position);
            Assert.Equal(new Point3D(100.04, 199.97, 10.02), fixes[0].Target.Position);
            Assert.Equal("M1.pfix_CP1", fixes[0].Target.Name);
            Assert.Null(fixes[1].TargetCoordinate);
        }

        // A control point without an elevation can't register a target: it is refused with its reason.
        [Fact]
        public void AControlPointWithoutElevationIsRefused()
        {
            var grid = OpenPositionFixGrid(out var selection);
            var flat = Point.CreatePoint(runner.Project.VceCoreProject, "CP3");
            flat.AddPosition(new Point3D(100, 200, double.NaN));
            selection.Add(flat);
            var errors = new StringWriter();
            var error = Console.Error;
            Console.SetError(errors);
            try
            {
                Click(Field<Button>(grid, "_btnPrimary"));
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains(StrongTable.GeoReferencedControlPoints_ControlPointError + ": " + StrongTable.GeoReferencedControlPoints_PointNot3D, errors.ToString());
            Assert.Empty(grid.GenerateControlPointList("M1.pfix"));
        }

        // The registrations and the position fixes need their licences (run to run: registered by its class name, its key
        // is empty; the position fixes' key is a Guid; the batch needs the product).
        [Theory]
        [InlineData("RegisterRunToRunCmd")]
        [InlineData("registerRunToRun")]
        [InlineData("MX_RegisterRuns")]
        [InlineData("VCE.Cmd.RegisterMissionToControlPoints")]
        [InlineData("20B21E25-ADBA-43D7-921A-3DBAA2CFBBEB")]
        public void TheRegistrationCommandsStopAtTheLicence(string key)
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
        }

        // Behind it, a scan registration needs a run or a trajectory version: with none selected it is refused.
        [Fact]
        public void AScanRegistrationWithoutARunIsRefused()
        {
            new RegisterScansCmd().Execute();
            Assert.Equal(StrongTable.RegisterScans_ScanPointNotRelated, VceMessageBox.LastMessage);
        }

        // Behind it: the selected mission's active trajectory is registered; its panel proposes the first free temporary
        // name; the control point picked with its target goes to the mission registration job, which fails with its reason
        // (the engine is not here); the scan manager opens, and the job's pairs come back to the panel.
        [Fact]
        public void APickedControlPointGoesToTheMissionRegistrationJob()
        {
            var project = runner.Project.VceCoreProject;
            var mission = MobileMappingContainer.GetUniqueInstance(project).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            mission.ActiveTrajectoryVersion = new Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion(0) { Run = run };
            var selection = GlobalSelection.SelectedMembers(project);
            selection.Add(mission);
            var command = new RegisterMissionToControlPointsCmd();
            command.Execute();
            var panel = (RegisterMissionToControlPointsCmdUI)command.CommandUI;
            Assert.Equal("RegTemp_1.trg", Field<TextBox>(panel, "registrationNameTextBox").Text);

            var grid = Field<GeoReferencedControlPoints>(panel, "fGeoReferencedControlPoints");
            selection.Clear();
            selection.Add(ControlPoint("CP1", 100, 200, 10));
            Click(Field<Button>(grid, "_btnPrimary"));
            var pair = Field<GeoreferencingPointPairFlowLayout>(grid, "_georeferencingPointPairFlowLayout").Controls.OfType<GeoreferencingPointPair>().Single();
            pair.ToPoint.SetCoordinate(new Point3D(100.1, 200.2, 10.3), project);

            var errors = new StringWriter();
            var error = Console.Error;
            Console.SetError(errors);
            try
            {
                panel.GetType().GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("error: MissionRegistrationProcessor: The host's mission registration engine is not here.", errors.ToString());
            Assert.Contains("panel: MobileScanManager", output.ToString());
            var job = Field<MissionRegistrationProcessor>(panel, "_missionRegistrationJob");
            Assert.Equal(JobStatus.Failed, job.Status);
            Assert.Same(mission.ActiveTrajectoryVersion, job.Options.InputTrajectory);
            var fix = job.Options.ControlPoints.Single();
            Assert.Equal("RegTemp_1.trg_CP1", fix.TargetName);
            Assert.Equal(new Point3D(100.1, 200.2, 10.3), fix.TargetCoordinate.Position);
            Assert.Equal(new Point3D(100.1, 200.2, 10.3), Field<GeoreferencingPointPairFlowLayout>(grid, "_georeferencingPointPairFlowLayout").Controls.OfType<GeoreferencingPointPair>().Single().ToCoordinate);
        }

        // Behind the licence, the batch registration of runs refuses a project never saved (no name).
        [Fact]
        public void TheBatchRegistrationWantsASavedProject()
        {
            MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            runner.Project.Name = string.Empty;
            new RegisterRunToRunBatchCmd { Tool = new ButtonTool("batch") }.Execute();
            Assert.Equal(StrongTable.RegisterRunToRunBatchCmd_ProjectNotSaved, VceMessageBox.LastMessage);
        }

        // Behind it: the selected run's scans are registered; the control point picked with its target goes to the scan
        // registration job with the run and the panel's name and kind; the job fails with its reason (the engine is not here).
        [Fact]
        public void APickedControlPointGoesToTheScanRegistrationJob()
        {
            var project = runner.Project.VceCoreProject;
            var mission = MobileMappingContainer.GetUniqueInstance(project).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            run.Name = "Run 1";
            run.ActiveTrajectoryVersion = new Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion(0) { Run = run };
            mission.ActiveTrajectoryVersion = run.ActiveTrajectoryVersion;
            var selection = GlobalSelection.SelectedMembers(project);
            selection.Add(run);
            var command = new RegisterScansCmd();
            command.Execute();
            var panel = (RegisterScansCmdUI)command.CommandUI;

            var grid = Field<GeoReferencedControlPoints>(panel, "geoReferencedControlPoints");
            selection.Clear();
            selection.Add(ControlPoint("CP1", 100, 200, 10));
            Click(Field<Button>(grid, "_btnPrimary"));
            Field<GeoreferencingPointPairFlowLayout>(grid, "_georeferencingPointPairFlowLayout").Controls.OfType<GeoreferencingPointPair>().Single()
                .ToPoint.SetCoordinate(new Point3D(100.1, 200.2, 10.3), project);

            var errors = new StringWriter();
            var error = Console.Error;
            Console.SetError(errors);
            try
            {
                Click((Button)panel.Controls.Find("Ok", true)[0]);
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("error: RegistrationProcessor: The host's scan registration engine is not here.", errors.ToString());
            var job = Field<RegistrationProcessor>(panel, "registrationProcessor");
            Assert.Same(run, job.Options.Run);
            Assert.Equal(Field<TextBox>(panel, "tbRegName").Text, job.Options.RegistrationName);
            Assert.Equal(new Point3D(100.1, 200.2, 10.3), job.Options.ControlPoints.Single().TargetCoordinate.Position);
        }

        // OK names the undo step after the command, whose name is a text of the part's hidden string table (AssemblyContext
        // loads an assembly it doesn't hold), so the position-fix job does not start.
        [Fact]
        public void PositionFixOkStopsAtTheHiddenStringTable()
        {
            var grid = OpenPositionFixGrid(out var selection);
            selection.Add(ControlPoint("CP1", 100, 200, 10));
            Click(Field<Button>(grid, "_btnPrimary"));
            Field<GeoreferencingPointPairFlowLayout>(grid, "_georeferencingPointPairFlowLayout").Controls.OfType<GeoreferencingPointPair>().Single()
                .ToPoint.SetCoordinate(new Point3D(100.1, 200.2, 10.3), runner.Project.VceCoreProject);
            var panel = grid.Parent.Parent.Parent;
            var stop = Assert.Throws<TargetInvocationException>(() => Click((Button)panel.Controls.Find("Ok", true)[0]));
            Assert.Equal("Brimeto.Vce.UI.MobileMappingCommands.AssemblyContext", ((TypeInitializationException)stop.InnerException).TypeName);
        }
    }
}
