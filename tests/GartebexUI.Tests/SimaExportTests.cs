using System.Collections;
using System.IO;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.Data.Converter.Sima;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>The SIMA export: 084's export panel gives 102's SIMA exporter the members picked, and the exporter writes them.</summary>
    public class SimaExportTests
    {
        private static (SimaExportData panel, Brimeto.Vce.Core.Components.Project project) Open()
        {
            // Starting the host runner is what provides the CurrentProject read below.
            new HostRunner(new StringWriter()).Start(typeof(CommandBaseJapan).Assembly.Location);
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            return (new SimaExportData(), project);
        }

        private static void Pick(SimaExportData panel, Brimeto.Vce.Core.Components.Project project, uint serial)
        {
            // The selection control is private and is reached by reflection, so members can be
            // picked as the panel would pick them.
            var selection = (MemberSelection)typeof(SimaExportData).GetField("linestringSelection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            selection.SetSelection(project, new[] { serial });
        }

        [Fact]
        public void ThePickedPointCollectionIsWrittenAsCoordinateData()
        {
            var (panel, project) = Open();
            var a = Point.CreatePoint(project, "BM1");
            a.AddPosition(new Point3D(100.0, 200.0, 10.5));
            var b = Point.CreatePoint(project, "BM2");
            b.AddPosition(new Point3D(110.0, 205.0, 11.25));
            // This picks the project's point collection as a whole, not the two points in it.
            Pick(panel, project, PointCollection.ProvidePointCollection(project).SerialNumber);

            var data = panel.SubControlData;
            var exporter = new ExportCmd();
            // Validation has to succeed before Export is called. The errors and confirmation text
            // are not used on success.
            Assert.Equal(ValidationResult.Success, exporter.ValidateData(project, data, out IDictionary errors, out string confirm));
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sim");
            try
            {
                exporter.Export(project, data, file);
                var text = File.ReadAllText(file, System.Text.Encoding.Default);
                Assert.StartsWith("#ART8", text);
                Assert.Contains("BM1", text);
                Assert.Contains("BM2", text);
                // 205 is BM2's y coordinate, so its appearance shows the coordinates reached the
                // file.
                Assert.Contains("205", text);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PointsPickedOneByOneWithAnAlignmentAreWrittenAsCoordinateData()
        {
            var (panel, project) = Open();
            var a = Point.CreatePoint(project, "BM1");
            a.AddPosition(new Point3D(100.0, 200.0, 10.5));
            var b = Point.CreatePoint(project, "BM2");
            b.AddPosition(new Point3D(110.0, 205.0, 11.25));
            var alignments = project.GetMemberContainer(MandatoryContainers.Alignments);
            var view = alignments.Add<ProfileView>();
            view.HorizontalAlignment = alignments.Add<HorizontalAlignment>();
            view.HorizontalAlignment.Name = "CL";
            // The alignment is a straight 100 m centreline along x.
            view.HorizontalAlignment.PolySeg = new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(100, 0, 0) });
            var selection = (MemberSelection)typeof(SimaExportData).GetField("linestringSelection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
            // Each point is picked on its own, together with a profile view that has a horizontal
            // alignment. Without the alignment such a pick is refused, as the last test shows.
            selection.SetSelection(project, new[] { a.SerialNumber, b.SerialNumber, view.SerialNumber });

            var data = panel.SubControlData;
            var exporter = new ExportCmd();
            Assert.Equal(ValidationResult.Success, exporter.ValidateData(project, data, out IDictionary errors, out string confirm));
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".sim");
            try
            {
                exporter.Export(project, data, file);
                var lines = File.ReadAllLines(file, System.Text.Encoding.Default);
                // Each line holds the index, the name, then y before x, then height, each to seven
                // decimals.
                Assert.Contains("     1:      BM1     200.0000000     100.0000000      10.5000000", lines);
                Assert.Contains("     2:      BM2     205.0000000     110.0000000      11.2500000", lines);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void APointPickedWithoutAnAlignmentIsRefused()
        {
            var (panel, project) = Open();
            Pick(panel, project, Point.CreatePoint(project, "P1").SerialNumber);

            var result = new ExportCmd().ValidateData(project, panel.SubControlData, out IDictionary errors, out string confirm);
            Assert.Equal(ValidationResult.HardError, result);
            // The refusal is reported under SelectionErrorKey, so the panel can tie it to the
            // selection.
            Assert.True(errors.Contains(ExportCmd.SimaExportInputData.SelectionErrorKey));
        }
    }
}
