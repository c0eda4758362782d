using System.IO;
using Brimeto.Host.Runner;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.DepthPlane;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.CrackCommands.MeasureCracks;
using GARTEBEX.UI.CrackCommands.MeasureCracks.Form;
using Moq;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>054's crack editor: the command through the host runner, and the crack point control's placing of points on the
    /// project's active depth plane.</summary>
    public class EditCrackTests
    {
        private static HostRunner Start()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(EditCrackCmd).Assembly.Location);
            return runner;
        }

        private static DepthPlane AddDepthPlane(HostRunner runner, Point3D first, Point3D second)
        {
            var plane = runner.Project.GetMemberContainer(MandatoryContainers.WorldView).Add<DepthPlane>();
            plane.Coordinate1 = first;
            plane.Coordinate2 = second;
            plane.IsActive = true;
            return plane;
        }

        // A view showing a spacial container of the project (the host stand-in's world view is not one).
        private static IViewSupportsCursor ViewOf(HostRunner runner)
        {
            var container = new Mock<IMemberManagement>();
            container.As<ISpacialMemberManagement>();
            container.As<IProjectSite>().Setup(c => c.HostingProject).Returns(runner.Project);
            var view = new Mock<IViewSupportsCursor>();
            view.As<IRenderedModel>().Setup(v => v.ViewContainer).Returns(container.Object);
            return view.Object;
        }

        [Fact]
        public void EditingACrackStopsAtTheLicenceAndBehindItAtThePointControlsMissingResources()
        {
            var runner = Start();
            Assert.Contains("EditCrackCmd", BrimetoOffice.TheOffice.CommandProcessor.CommandList);

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("EditCrackCmd", new object[0]));

            // Behind the licence the command makes its panel, whose crack point control's form resources are not in the assembly.
            var error = Assert.Throws<System.Resources.MissingManifestResourceException>(() => new EditCrackCmd().Execute());
            Assert.Contains("CrackPointUICtrl", error.Message);
        }

        [Fact]
        public void APickThroughTheActiveDepthPlaneLandsWhereItsRayCrossesThePlane()
        {
            var runner = Start();
            DepthPlane depthPlane = AddDepthPlane(runner, new Point3D(0, 0, 0), new Point3D(10, 0, 0));

            // The view's active plane: the vertical plane through the depth plane's two points.
            var view = ViewOf(runner);
            Assert.True(CrackPointUICtrl.GetActivePlaneOfView(view, out Plane3D plane, out double tolerance, out double offset));
            Assert.Equal(10.0, plane.Origin.X);
            Assert.Equal(1.0, System.Math.Abs(plane.Normal.Y), 9);
            Assert.Equal(0.05, tolerance);

            // A pick from a camera at (5, -10, 1) through (5, -5, 1) snaps to the plane at (5, 0, 1).
            Assert.True(CrackPointUICtrl.RunningSnapLocal(new[] { SnapMode.Intersecting }, new[] { depthPlane.SerialNumber }, new Limits3D(),
                new Point3D(5, -5, 1), Point3D.Undefined, out Point3D snapped, out SnapMode mode, out uint on, new Point3D(5, -10, 1)));
            Assert.Equal(5.0, snapped.X, 9);
            Assert.Equal(0.0, snapped.Y, 9);
            Assert.Equal(1.0, snapped.Z, 9);
            Assert.Equal(SnapMode.Intersecting, mode);
            Assert.Equal(depthPlane.SerialNumber, on);
        }

        [Fact]
        public void ADepthPlaneWithAnUnsetEndGivesNoPlaneAndAPickWithNothingToSnapToIsRefused()
        {
            var runner = Start();
            AddDepthPlane(runner, new Point3D(0, 0, 0), Point3D.Undefined);
            var view = ViewOf(runner);

            Assert.False(CrackPointUICtrl.GetActivePlaneOfView(view, out Plane3D plane, out _, out _));

            Assert.False(CrackPointUICtrl.RunningSnapLocal(new[] { SnapMode.Intersecting }, new uint[0], new Limits3D(),
                new Point3D(5, -5, 1), Point3D.Undefined, out _, out SnapMode mode, out _, new Point3D(5, -10, 1)));
            Assert.Equal(SnapMode.Undefined, mode);
        }
    }
}
