using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Takeoff.Reports;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's compute-region-volume command on the host runner's project: a cut/fill map between two surfaces and a
    /// boundary drawn over it.</summary>
    [Collection("Host runner")]
    public class ComputeRegionVolumeTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly WorldView world;

        public ComputeRegionVolumeTests()
        {
            runner.Start(typeof(ComputeRegionVolume).Assembly.Location);
            world = (WorldView)runner.Project.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView);
        }

        /// <summary>A surface over the square (0,0)-(10,10) whose height is slope * (x - 5).</summary>
        private Model3D Surface(double slope)
        {
            var surface = world.Add<Model3D>();
            surface.Vertices.Add(new Point3D(0, 0, -5 * slope));
            surface.Vertices.Add(new Point3D(10, 0, 5 * slope));
            surface.Vertices.Add(new Point3D(10, 10, 5 * slope));
            surface.Vertices.Add(new Point3D(0, 10, -5 * slope));
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            return surface;
        }

        private static T Field<T>(Control dialog, string name)
            => (T)dialog.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

        [Fact]
        public void TheRunnerStopsRegionVolumeAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("OclCd", new object[0]));
        }

        // Behind the licence: the map between flat ground and a design rising as x - 5; the boundary (6,2)-(8,4) lies where the
        // design is 1 to 3 above the ground, all of one kind: one volume line and no other. Its centre of mass (the report's
        // strings are hidden, so the figures are read where the panel keeps them): x = (integral of x(x - 5) over 6..8) /
        // (integral of (x - 5) over 6..8) = (86/3) / 4 = 43/6, y = 3.
        [Fact]
        public void TheReportGivesTheVolumeOfTheMapInsideThePickedBoundary()
        {
            var map = world.Add<SurfaceCutFillMap>();
            DtmVolumes.Results results = null;
            Model3D.ComputeVolumes(null, Surface(0), Surface(1), map, ref results);
            ((Model3D)map).Classification = SurfaceClassification.CutFill;
            var boundary = world.Add<Linestring>();
            boundary.Append(new PolySeg(new[] { new Point3D(6, 2, 0), new Point3D(8, 2, 0), new Point3D(8, 4, 0), new Point3D(6, 4, 0), new Point3D(6, 2, 0) }));

            using (var dialog = new ComputeRegionVolumeUI(new ComputeRegionVolume()))
            {
                Field<ComboBoxEntityPicker>(dialog, "comboBoxEntityPicker_ElimRegionEntityPicker").SelectBySerialNumber(map.SerialNumber);
                Field<SelectEntity>(dialog, "selectEntity_ElimRegionEntityPicker").SetEntity(boundary.SerialNumber, runner.Project.VceCoreProject);

                string report = Field<RichTextBox>(dialog, "richTextBox_OutputTextBox").Text;
                Assert.Contains("ComputeRegionVolume_ReportCutVolume", report);
                Assert.DoesNotContain("ComputeRegionVolume_ReportFillVolume", report);
                var cutCentre = Field<ComputeUserVolume>(dialog, "mComputeVolume").CutCoM;
                Assert.Equal(43.0 / 6.0, cutCentre.X, 6);
                Assert.Equal(3.0, cutCentre.Y, 6);
            }
        }

        // Picking a surface that is no cut/fill map is refused on the picker: no report.
        [Fact]
        public void ASurfaceThatIsNoCutFillMapIsRefused()
        {
            var ground = Surface(0);
            var boundary = world.Add<Linestring>();
            boundary.Append(new PolySeg(new[] { new Point3D(6, 2, 0), new Point3D(8, 2, 0), new Point3D(8, 4, 0), new Point3D(6, 2, 0) }));

            using (var dialog = new ComputeRegionVolumeUI(new ComputeRegionVolume()))
            {
                var picker = Field<ComboBoxEntityPicker>(dialog, "comboBoxEntityPicker_ElimRegionEntityPicker");
                picker.SelectBySerialNumber(ground.SerialNumber);
                Field<SelectEntity>(dialog, "selectEntity_ElimRegionEntityPicker").SetEntity(boundary.SerialNumber, runner.Project.VceCoreProject);

                Assert.NotEqual(string.Empty, Field<StatusProvider>(dialog, "mOutputTextBoxStatusProvider").GetError(picker));
                Assert.Equal(string.Empty, Field<RichTextBox>(dialog, "richTextBox_OutputTextBox").Text);
            }
        }
    }
}
