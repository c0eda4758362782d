using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's run views (generic, side and panoramic) through the host runner.</summary>
    public class MobileMappingRunViewTests
    {
        // Stands for the host's plan view command: counts its runs.
        private class PlanViewCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public int Runs;
            public override string Key => "PlanView";
            public override void Execute(params object[] parameters) => Runs++;
        }

        private static HostRunner Start()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(RunSideViewCmd).Assembly.Location);
            return runner;
        }

        private static MobileMappingRun2 SelectedRun(HostRunner runner, bool generic)
        {
            var run = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>().Add<MobileMappingRun2>();
            run.IsGeneric = generic;
            GlobalSelection.SelectedMembers(runner.Project.VceCoreProject).Add(run);
            return run;
        }

        private static HoopsRunView[] RunViews => BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>().ToArray();

        // The generic run view opens a view for each scanner and camera of the selected generic run: a scanner's point cloud
        // from the rear, a camera's image from the front, both on the run.
        [Fact]
        public void TheGenericRunViewShowsEachScannerAndCamera()
        {
            var runner = Start();
            var run = SelectedRun(runner, true);
            var lidar = run.Add<MobileMappingDeviceData>();
            lidar.Name = "Lidar";
            lidar.DeviceType = MobileMappingDeviceType.Scanner;
            var camera = run.Add<MobileMappingDeviceData>();
            camera.Name = "Cam1";
            camera.DeviceType = MobileMappingDeviceType.Camera;
            run.Add<MobileMappingDeviceData>().DeviceType = MobileMappingDeviceType.MX9;

            Assert.Equal(HostRunner.Ok, runner.RunCommand("VCE_OFFICE_CMD_GENERIC_RUN_VIEW", new object[0]));

            var views = RunViews.OrderBy(v => v.GenericDeviceName).ToArray();
            Assert.Equal(new[] { "Cam1", "Lidar" }, views.Select(v => v.GenericDeviceName));
            Assert.Equal(MobileMappingRunVisualizationMode.ObliqueCameraImage, views[0].VisualizationMode);
            Assert.Equal(ObliqueCameraOrientation.Front, views[0].Side);
            Assert.Equal(1, views[0].CameraImageCenterings);
            Assert.Equal(MobileMappingRunVisualizationMode.LidarPointCloud, views[1].VisualizationMode);
            Assert.Equal(ObliqueCameraOrientation.Rear, views[1].Side);
            Assert.Equal(0, views[1].CameraImageCenterings);
            Assert.All(views, v => Assert.Equal(new RunContext(runner.Project.Guid, run.SerialNumber), v.CarrierRun.ContainerRunContext.Value));
        }

        // A device named as a parameter gets its view, an open view of it is reused, and a run that is not generic gets none.
        [Fact]
        public void TheGenericRunViewTakesTheNamedDeviceAndOnlyGenericRuns()
        {
            var runner = Start();
            var run = SelectedRun(runner, false);
            foreach (var name in new[] { "Cam1", "Cam2" })
            {
                var camera = run.Add<MobileMappingDeviceData>();
                camera.Name = name;
                camera.DeviceType = MobileMappingDeviceType.Camera;
            }
            runner.RunCommand("VCE_OFFICE_CMD_GENERIC_RUN_VIEW", new object[0]);
            Assert.Empty(RunViews);

            run.IsGeneric = true;
            runner.RunCommand("VCE_OFFICE_CMD_GENERIC_RUN_VIEW", new object[] { "Cam2", "Cam9" });
            runner.RunCommand("VCE_OFFICE_CMD_GENERIC_RUN_VIEW", new object[] { "Cam2" });
            Assert.Equal(new[] { "Cam2" }, RunViews.Select(v => v.GenericDeviceName));
        }

        // The side views open one view for each side named (by name or number), each in its own tab group, on the selected
        // run; without parameters every side; a parameter naming no side opens none.
        [Fact]
        public void TheSideViewsOpenTheNamedSidesOfTheSelectedRun()
        {
            var runner = Start();
            var run = SelectedRun(runner, false);

            runner.RunCommand("MM - &Side Views ...", new object[] { "top" });
            Assert.Empty(RunViews);

            runner.RunCommand("MM - &Side Views ...", new object[] { "back," + (int)ObliqueCameraOrientation.SideLeft });
            Assert.Equal(new List<ObliqueCameraOrientation> { ObliqueCameraOrientation.Back, ObliqueCameraOrientation.SideLeft }, RunViews.Select(v => v.Side).ToList());
            Assert.All(RunViews, v => Assert.Equal(MobileMappingRunVisualizationMode.Normal, v.VisualizationMode));
            Assert.All(RunViews, v => Assert.Equal(run.SerialNumber, v.CarrierRun.ContainerRunContext.Value.RunSerialNumber));
            Assert.Equal(2, BrimetoOffice.TheOffice.MainWindow.AppMdiManager.TabGroups.Count(g => g.Tabs.Count > 0));

            runner.RunCommand("MM - &Side Views ...", new object[0]);
            Assert.Equal(new List<ObliqueCameraOrientation> { ObliqueCameraOrientation.Front, ObliqueCameraOrientation.Back, ObliqueCameraOrientation.SideLeft, ObliqueCameraOrientation.SideRight },
                RunViews.Select(v => v.Side).ToList());
        }

        // The panoramic view of a selected MX7 photo station with images opens a plan view first where none is open; a station
        // without images is not viewed.
        [Fact]
        public void ThePanoramicViewOfAStationOpensAPlanView()
        {
            var runner = Start();
            var planView = new PlanViewCommand();
            BrimetoOffice.TheOffice.CommandProcessor.Register("PlanView", () => planView);
            var block = runner.Project.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView).Add<RawDataBlock>();
            var station = block.Add<RDPhotoStation>();
            station.InstrumentType = InstrumentType.MMS7;
            station.PivotPosition = new Point3D(10, 20, 5);
            var selection = GlobalSelection.SelectedMembers(runner.Project.VceCoreProject);
            selection.Add(station);

            runner.RunCommand("RunPanoramicViewCmd", new object[0]);
            Assert.Equal(0, planView.Runs);

            station.AddRelatedFile(new RDReferencedImage(9000));
            runner.RunCommand("RunPanoramicViewCmd", new object[0]);
            Assert.Equal(1, planView.Runs);
        }

        private class ExportDataCollector : IMxdbExportDataCollector
        {
            public bool CanExport { get; set; }
        }

        // Before a TMX export: with no panoramic station view open the export goes on; with one open the user is asked to
        // close it, and unattended (cancelled) the export does not go on and the view stays.
        [Fact]
        public void TheTmxExportWaitsForOpenPanoramicViewsToClose()
        {
            var runner = Start();
            var collector = new ExportDataCollector();
            Assert.Equal(HostRunner.Ok, runner.RunCommand("BeforeExportTMX", new object[] { null, collector }));
            Assert.True(collector.CanExport);

            var view = (HoopsRunView)BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddViewWindow(DisplayWindow.HoopsRunViewGUID);
            view.VisualizationMode = MobileMappingRunVisualizationMode.Panoramic;
            view.IsMobileMappingStationView = true;
            runner.RunCommand("BeforeExportTMX", new object[] { null, collector });
            Assert.False(collector.CanExport);
            Assert.Equal(new[] { view }, RunViews);
        }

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

        // Going to a position with a 360 camera: a plan view pick near a run's trajectory opens the side view of the camera's
        // side on that run and marks the picked time on the run; a pick far from every trajectory says so. A camera of
        // another kind is refused.
        [Fact]
        public void GoingToAPositionOpensTheCamerasSideViewOfTheNearestRun()
        {
            var runner = Start();
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            run.Name = "Run 1";
            run.ActiveTrajectoryVersion = mission.Add<TrajectoryVersion>();
            run.ActiveTrajectoryVersion.Run = run;
            run.ActiveTrajectoryVersion.Trajectory.TrajectoryTimeLine.Add(new TimeStamp(1000), new Point3D(0, 0, 5));
            run.ActiveTrajectoryVersion.Trajectory.TrajectoryTimeLine.Add(new TimeStamp(1020), new Point3D(20, 0, 5));
            var camera = mission.Add<MobileMappingCaptureDevice>();
            camera.ObliqueCameraOrientation = ObliqueCameraOrientation.SideLeft;
            camera.DeviceType = MobileMappingDeviceType.MX50;
            var control = new GoToPosition();
            Assert.Throws<Brimeto.Vce.Data.MobileMapping.Exceptions.MobileMappingException>(() => control.Camera = camera);

            camera.DeviceType = MobileMappingDeviceType.PanoramicCamera;
            control.Camera = camera;
            control.EnableMouseTracking(true);
            GestureDispatcher.OnMouseDown(new HoopsPlanView(), new Click(5, 500));
            Assert.Empty(RunViews);
            Assert.Equal(StrongTable.GotoRunPositionCmd_NotActiveTrajectory, control.Controls.Find("m_info_trajectory", true).Single().Text);

            GestureDispatcher.OnMouseDown(new HoopsPlanView(), new Click(5, 2));
            control.EnableMouseTracking(false);
            Assert.Equal(ObliqueCameraOrientation.SideLeft, RunViews.Single().Side);
            Assert.Equal(run.SerialNumber, RunViews.Single().CarrierRun.ContainerRunContext.Value.RunSerialNumber);
            Assert.Equal(1005.0, run.MarkerGpsTime.GpsSeconds, 6);
            Assert.Equal("Run 1", control.Controls.Find("m_info_runname", true).Single().Text);
        }
    }
}
