using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Takeoff.Reports;
using Takeoff.UI;
using Xunit;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Tests
{
    /// <summary>027's elevate-contours (by label, by crossing) and boring log commands on the host runner's project.</summary>
    [Collection("Host runner")]
    public class ContoursAndBoringLogsTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;
        private readonly WorldView world;

        public ContoursAndBoringLogsTests()
        {
            runner.Start(typeof(CreateBoringLog).Assembly.Location);
            project = runner.Project.VceCoreProject;
            world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
        }

        /// <summary>A host menu command a panel puts on its toolbar (it takes its caption and icon).</summary>
        private class MenuCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            private readonly string key;
            public MenuCommand(string key) { this.key = key; }
            public override string Key => key;
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        private static T Field<T>(object panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        private static void Click(Control panel, string handler)
            => panel.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });

        private Linestring Line(double y, double z)
        {
            var line = world.Add<Linestring>();
            line.Append(new PolySeg(new[] { new Point3D(0, y, z), new Point3D(20, y, z) }));
            return line;
        }

        private DepthSurface Stratum()
        {
            var stratum = world.Add<DepthSurface>();
            TakeoffSettings.ProvideObject(project).StrataSurfaces = new[] { new TakeoffSettings.StrataSurfaceInfo { Surface = stratum.SerialNumber } };
            return stratum;
        }

        [Theory]
        [InlineData("ES.ElevateContoursByLabel")]
        [InlineData("ElevateContoursByCrossing_DOCKEY")]
        [InlineData("CreateBC")]
        [InlineData("EDITBORINGLOG")]
        public void TheRunnerStopsTheCommandsAtTheirLicence(string key)
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(key, new object[0]));
        }

        // Behind the licence, what the label panel's OK runs (its joiner): a contour line crossed by a label "105" takes the
        // label's elevation, and so does the label; a line no label touches keeps its own.
        [Fact]
        public void AContourTakesTheElevationOfTheLabelOnIt()
        {
            var labelled = Line(0, 0);
            var other = Line(10, 0);
            var label = world.Add<TextEntity>();
            label.TextString = "105";
            label.AlignmentPoint = new Point3D(10, -0.5, 0);

            var joiner = new ContourLabel(project);
            foreach (var member in new Brimeto.Vce.Interfaces.SnapIn.ISnapIn[] { labelled, other, label })
                joiner.Add(member);
            joiner.JoinFlag = false;

            Assert.True(joiner.Update());
            Assert.Equal(1, joiner.Modified);
            Assert.All(labelled.ComputePolySeg().ToPoint3DArray(), p => Assert.Equal(105, p.Z, 9));
            Assert.All(other.ComputePolySeg().ToPoint3DArray(), p => Assert.Equal(0, p.Z, 9));
            Assert.Equal(105, label.AlignmentPoint.Z, 9);
        }

        // The crossing panel's contours: a line at zero is not taken as elevated (it gets the next elevation), one at 105 is;
        // contours sort by their station along the crossing line.
        [Fact]
        public void OnlyContoursAboveZeroCountAsElevated()
        {
            var flat = new Contour(Line(0, 0)) { Station = 8 };
            var high = new Contour(Line(5, 105)) { Station = 3 };
            flat.GetElevation();
            high.GetElevation();

            Assert.False(flat.Elevated);
            Assert.True(high.Elevated);
            Assert.Equal(105, high.Elevation, 9);
            var contours = new[] { flat, high }.ToList();
            contours.Sort(Contour.CompareStation);
            Assert.Same(high, contours[0]);
        }

        // Behind the licence: a boring log at (5, 5), elevation 100, with its strata (what the strata dialog gives) becomes a bore
        // hole named as typed, each strata surface takes it as an influence, and the name moves on to the next one.
        [Fact]
        public void OkCreatesABoringLogThatTheStrataSurfacesFollow()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("Takeoff.CreateBoringLogUI", () => new MenuCommand("Takeoff.CreateBoringLogUI"));
            var stratum = Stratum();
            using (var panel = new CreateBoringLogUI(new CreateBoringLog()))
            {
                Field<TextBox>(panel, "nameTextBox").Text = "BH1";
                var location = Field<CoordinateEdit>(panel, "coordinateEdit");
                location.SetCoordinate(new Point3D(5, 5), project, location.LockedCoordinateSystem);
                Field<ElevationEdit>(panel, "elevationEdit").SetElevation(100, project);
                panel.GetType().GetField("depthSurfaceElevations", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(panel,
                    new[] { new BoreHole.DepthSurfaceElevations(stratum.SerialNumber, 2, BoreHole.BoreHoleElevationType.Depth) });

                Click(panel, "Ok_Click");

                var hole = world.OfType<BoreHole>().Single();
                Assert.Equal("BH1", hole.Name);
                Assert.Equal(new Point3D(5, 5, 100), hole.Point0);
                Assert.Equal(2, hole.Elevations.Single().Elevation);
                Assert.True(stratum.IsInfluencedBy(hole.SerialNumber));
                Assert.Equal("BH2", Field<TextBox>(panel, "nameTextBox").Text);
            }
        }

        // Behind the licence: OK without a location is refused on the location edit, and without strata settings on the
        // strata button; no boring log is made.
        [Fact]
        public void OkWithoutLocationOrStrataIsRefused()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("Takeoff.CreateBoringLogUI", () => new MenuCommand("Takeoff.CreateBoringLogUI"));
            Stratum();
            using (var panel = new CreateBoringLogUI(new CreateBoringLog()))
            {
                var status = Field<StatusProvider>(panel, "statusProvider");
                var location = Field<CoordinateEdit>(panel, "coordinateEdit");
                Click(panel, "Ok_Click");
                Assert.NotEqual(string.Empty, status.GetError(location));

                location.SetCoordinate(new Point3D(5, 5), project, location.LockedCoordinateSystem);
                Field<ElevationEdit>(panel, "elevationEdit").SetElevation(100, project);
                Click(panel, "Ok_Click");
                Assert.NotEqual(string.Empty, status.GetError(Field<Button>(panel, "strataButton")));
                Assert.Empty(world.OfType<BoreHole>());
            }
        }

        // Behind the licence: a boring log location typed in (no point name, no coordinate system) is not called invalid.
        [Fact]
        public void ATypedBoringLogLocationIsNotCalledInvalid()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("Takeoff.CreateBoringLogUI", () => new MenuCommand("Takeoff.CreateBoringLogUI"));
            using (var panel = new CreateBoringLogUI(new CreateBoringLog()))
            {
                var location = Field<CoordinateEdit>(panel, "coordinateEdit");
                location.SetCoordinate(new Point3D(5, 5), project);
                panel.GetType().GetMethod("CoordinateEdit_ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { location, null });
                Assert.Equal(string.Empty, Field<StatusProvider>(panel, "statusProvider").GetError(location));
            }
        }

        // Behind the licence: the edit panel renames the boring log picked and puts it among the strata surface's influences.
        [Fact]
        public void EditingABoringLogRenamesItAndTiesItToTheStrata()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register("BoringLogSettingsCommand", () => new MenuCommand("BoringLogSettingsCommand"));
            var stratum = Stratum();
            var hole = world.Add<BoreHole>();
            hole.Name = "BH1";
            hole.Point0 = new Point3D(5, 5, 100);
            using (var panel = new EditBoringLogUI(new EditBoringLog()))
            {
                Field<ComboBoxEntityPicker>(panel, "cboBoringLogs").SelectBySerialNumber(hole.SerialNumber);
                Field<TextBox>(panel, "txtName").Text = "BH-North";

                Click(panel, "Ok_Click");

                Assert.Equal("BH-North", hole.Name);
                Assert.True(stratum.IsInfluencedBy(hole.SerialNumber));
            }
        }
    }
}
