using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.UIManager;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's region-of-interest command and panel: a box cut around a point of a mission's trajectory in the 3-D view.</summary>
    public class MobileMappingRegionOfInterestTests
    {
        // A 3-D view window the view manager can open by its id.
        [ViewWindow(false), Guid("3C1F5C2A-6B7E-4D1E-9A30-2B5D0E6F7A83")]
        public class View3d : Brimeto.Vce.UI.Hoops.Hoops3dView
        {
        }

        // A project with a mission whose run drives 100 m along X, and an open 3-D view.
        private static Brimeto.Vce.UI.Hoops.Hoops3dView ProjectWithTrajectory(out HostRunner runner, out TrajectoryVersion version)
        {
            runner = new HostRunner(new StringWriter());
            runner.Start(typeof(RegionOfInterestCmd).Assembly.Location);
            var mission = MobileMappingContainer.GetUniqueInstance(runner.Project.VceCoreProject).Add<MobileMappingMission>();
            var run = mission.Add<MobileMappingRun2>();
            version = mission.Add<TrajectoryVersion>();
            version.Run = run;
            run.ActiveTrajectoryVersion = version;
            version.Visible = true;
            version.LineGeometry.Add(new Point3D(0, 0, 5));
            version.LineGeometry.Add(new Point3D(100, 0, 5));
            return (Brimeto.Vce.UI.Hoops.Hoops3dView)BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddViewWindow(typeof(View3d).GUID);
        }

        private static RegionOfInterestCmdUI Panel()
        {
            // The main window is shown, so the panel loads (it takes the active view then).
            BrimetoOffice.TheOffice.MainWindow.Form.Show();
            return BrimetoOffice.TheOffice.MainWindow.Form.Controls.OfType<RegionOfInterestCmdUI>().Single();
        }

        // The command opens its panel on the 3-D view; the box button makes the view's box (its size from the panel's
        // defaults); a point typed 0.4 m beside the trajectory at 40 m puts the box on the trajectory there.
        [Fact]
        public void APointBesideTheTrajectoryPlacesTheBoxOnIt()
        {
            var view = ProjectWithTrajectory(out var runner, out var version);
            ((Brimeto.Vce.UI.HoopsControls.Hoops3dView)view.View).ViewCache.Project = runner.Project.VceCoreProject;
            Assert.Equal(HostRunner.Ok, runner.RunCommand("RegionOfInterest", new object[0]));
            var panel = Panel();
            Assert.Same(view, panel.OriginalHoopsView);
            Assert.Equal(1u, view.LimitBoxSerial);

            var box = panel.Controls.Find("m_bttnRectangle", true).Single();
            typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { System.EventArgs.Empty });
            var limitBox = runner.Project.VceCoreProject.Concordance.Lookup(view.LimitBoxSerial) as LimitBox;
            Assert.NotNull(limitBox);
            Assert.True(view.LimitBoxActive());

            var location = (CoordinateEdit)panel.Controls.Find("m_cord", true).Single();
            location.SetCoordinateValues(new[] { 40.0, 0.4, 5.0 }, new[] { location.ResultCoordinateSystem.X, location.ResultCoordinateSystem.Y, location.ResultCoordinateSystem.Z });
            Assert.Equal(new Point3D(40, 0, 5), limitBox.Origin);

            // A point 30 m off the trajectory is refused: the box stays where it is.
            location.SetCoordinateValues(new[] { 60.0, 30.0, 5.0 }, new[] { location.ResultCoordinateSystem.X, location.ResultCoordinateSystem.Y, location.ResultCoordinateSystem.Z });
            Assert.Equal(new Point3D(40, 0, 5), limitBox.Origin);
        }

        // A view that already has its region of interest open stops the command with a warning; no panel opens.
        [Fact]
        public void AViewWithARegionOfInterestStopsTheCommand()
        {
            var view = ProjectWithTrajectory(out var runner, out _);
            var project = runner.Project.VceCoreProject;
            ((Brimeto.Vce.UI.HoopsControls.Hoops3dView)view.View).ViewCache.Project = project;
            view.LimitBoxSerial = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView).Add<LimitBox>().SerialNumber;
            Assert.Equal(HostRunner.Ok, runner.RunCommand("RegionOfInterest", new object[0]));
            Assert.Equal(StrongTable.RegionOfInterest_ExistingLimitBoxOpened, VceMessageBox.LastMessage);
            Assert.Empty(BrimetoOffice.TheOffice.MainWindow.Form.Controls.OfType<RegionOfInterestCmdUI>());
        }
    }
}
