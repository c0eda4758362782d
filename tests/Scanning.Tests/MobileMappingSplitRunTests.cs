using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's split run command and panel: the command stops at the licence; behind it a pick on the plan view and OK
    /// split the run.</summary>
    public class MobileMappingSplitRunTests
    {
        private class Click : Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter
        {
            public Click(int x, int y) { X = x; Y = y; }
            public Brimeto.Sdk.Interfaces.UI.eMouseButtons Button => default(Brimeto.Sdk.Interfaces.UI.eMouseButtons);
            public int Clicks => 1;
            public int X { get; }
            public int Y { get; }
            public int Delta => 0;
            public System.Drawing.Point Location => new System.Drawing.Point(X, Y);
        }

        private static readonly DateTime GpsEpoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        // A run from GPS second 1000 to 1020 driven along the X axis, 1 m/s, selected, and the command holding it.
        private static SplitRunCmd SelectedRun(out HostRunner runner, out MobileMappingRun2 run)
        {
            runner = new HostRunner(new StringWriter());
            runner.Start(typeof(SplitRunCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            run = mission.Add<MobileMappingRun2>();
            run.StartTime = GpsEpoch.AddSeconds(1000);
            run.EndTime = GpsEpoch.AddSeconds(1020);
            run.ActiveTrajectoryVersion = mission.Add<TrajectoryVersion>();
            run.ActiveTrajectoryVersion.Run = run;
            for (int t = 0; t <= 20; t += 10)
                run.ActiveTrajectoryVersion.Trajectory.TrajectoryTimeLine.Add(new TimeStamp(1000 + t), new Point3D(t, 0, 5));
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(run);
            var command = new SplitRunCmd { Tool = new ButtonTool("split") };
            command.UpdateTool(command.Tool, runner.Project);
            return command;
        }

        [Fact]
        public void TheCommandStopsAtTheLicence()
        {
            SelectedRun(out var runner, out _);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("CRX.Commands.MobileMapping.SplitRunCmd", new object[0]));
        }

        // A pick 3 m beside the trajectory at 12 m marks GPS second 1012; OK splits there: the run ends at 1012 and a new run
        // of the mission, split from it, goes on to 1020, each with its part of the trajectory (12 m and 8 m).
        [Fact]
        public void APickAndOkSplitTheRunAtThePickedTime()
        {
            var command = SelectedRun(out var runner, out var run);
            var panel = new SplitRunCmdUI(command);
            GestureDispatcher.OnMouseDown(new HoopsPlanView(), new Click(12, 3));
            Assert.Equal(1012.0, command.SplitTimeStamp.GpsSeconds, 6);

            var ok = panel.Controls.Find("Ok", true).Single();
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ok, new object[] { EventArgs.Empty });

            var runs = run.ContainingMission.Runs.ToList();
            Assert.Equal(2, runs.Count);
            Assert.Equal(GpsEpoch.AddSeconds(1012), run.EndTime);
            Assert.Equal(GpsEpoch.AddSeconds(1012), runs[1].StartTime);
            Assert.Equal(GpsEpoch.AddSeconds(1020), runs[1].EndTime);
            Assert.Equal(run.SerialNumber, runs[1].OriginalRunId);
            Assert.Equal(12.0, run.ActiveTrajectoryVersion.Trajectory.GetCoveredDistance(new TimeStamp(1000), new TimeStamp(1020)), 6);
            Assert.Equal(8.0, runs[1].ActiveTrajectoryVersion.Trajectory.GetCoveredDistance(new TimeStamp(1000), new TimeStamp(1020)), 6);
        }

        // A run with generated point clouds is not split; one with a registered trajectory version is not offered.
        [Fact]
        public void ARunWithScansOrARegisteredTrajectoryIsNotSplit()
        {
            var command = SelectedRun(out var runner, out var run);
            run.ActiveRelatedScans.Add(run.Add<GeneratedScan>());
            command.Execute();
            Assert.Null(command.CommandUI);
            Assert.Equal(Brimeto.Vce.UI.MobileMappingCommands.StrongTable.SplitRun_HasScans, VceMessageBox.LastMessage);

            run.ActiveTrajectoryVersion.Origin = TrajectoryOrigin.Registration;
            command.UpdateTool(command.Tool, runner.Project);
            Assert.False(command.Tool.SharedProps.Enabled);
        }
    }
}
