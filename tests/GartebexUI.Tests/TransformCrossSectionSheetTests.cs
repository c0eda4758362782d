using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Commands;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's cross-section sheet to 3-D transform: the command through the host runner, and the panel's transform of a sheet made
    /// here (an alignment running east from (1000, 2000) on which station 50 lies at (1050, 2000); a sheet whose centre line is x = 100 and
    /// whose datum line y = 10 stands for elevation 20; horizontal scale 2, vertical scale 5).</summary>
    public class TransformCrossSectionSheetTests
    {
        [Fact]
        public void TheTransformCommandStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("査検", new object[0]));
        }

        private static (TransformCrossSectionSheetTo3DCmdUI panel, Project project, BasicSheet sheet, AutoDetectionResultData result) Sheet()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            var project = runner.Project.VceCoreProject;
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var profile = world.Add<ProfileView>();
            profile.HorizontalAlignment.PolySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { new Point3D(1000, 2000, 0), new Point3D(1100, 2000, 0) });
            var sheet = world.Add<BasicSheet>();
            var centre = SheetLine(sheet, new Point3D(100, 0, 0), new Point3D(100, 50, 0));
            var datum = SheetLine(sheet, new Point3D(50, 10, 0), new Point3D(150, 10, 0));
            var target = SheetLine(sheet, new Point3D(110, 10, 0), new Point3D(110, 12, 0));

            // Behind the licence the panel's constructor stops at the string table (a hidden resource name), as
            // TheTransformCommandsPanelStopsAtTheHiddenStringTable shows: the panel's transform is reached on a panel whose constructor
            // has not run, given the controls and settings it reads (the alignment picked, the scales, the layer choice left off).
            var panel = (TransformCrossSectionSheetTo3DCmdUI)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TransformCrossSectionSheetTo3DCmdUI));
            var picker = new ComboBoxEntityPicker();
            picker.SetEntityType(typeof(ProfileView), false);
            picker.SelectBySerialNumber(profile.SerialNumber);
            SetField(panel, "sheetPicker", picker);
            SetField(panel, "transformModeRadioButton1", new System.Windows.Forms.RadioButton());
            SetField(panel, "AutoDetectionSettings", new AutoDetectionSettingsData { HorizontalScale = 2, VerticalScale = 5 });

            var result = new AutoDetectionResultData
            {
                BasicSheet = sheet,
                StationDistance = 50,
                DLElevation = 20,
                CLObject = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(centre.V1, centre.V2),
                DLObject = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(datum.V1, datum.V2),
            };
            result.TargetObjList.Add(target.SerialNumber);
            return (panel, project, sheet, result);
        }

        private static Line SheetLine(BasicSheet sheet, Point3D from, Point3D to)
        {
            var line = (Line)sheet.Add(typeof(Line));
            line.V1 = from;
            line.V2 = to;
            return line;
        }

        private static void SetField(object panel, string name, object value) => panel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, value);

        private static int Transform(TransformCrossSectionSheetTo3DCmdUI panel, IMemberManagement into, AutoDetectionResultData result)
        {
            var arguments = new object[] { into, result, 0 };
            panel.GetType().GetMethod("CreateTransformedSheetAutoDetectionObjects", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, arguments);
            return (int)arguments[2];
        }

        [Fact]
        public void TheTransformCommandsPanelStopsAtTheHiddenStringTable()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            Assert.Throws<System.Resources.MissingManifestResourceException>(() => new TransformCrossSectionSheetTo3DCmdUI(new TransformCrossSectionSheetTo3DCmd()));
        }

        [Fact]
        public void ASheetLineStandsAtItsStationAcrossTheAlignment()
        {
            var (panel, project, _, result) = Sheet();
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var section = world.Add<MappedCrossSection>();

            Assert.Equal(1, Transform(panel, section, result));

            // 10 sheet units right of the centre line at horizontal scale 2: 20 m right (south) of station 50's point; on the datum line:
            // elevation 20; 2 sheet units up at vertical scale 5: 10 m higher.
            var line = Assert.IsType<Poly3D>(Assert.Single(section));
            Assert.Equal(new[] { (1050.0, 1980.0, 20.0), (1050.0, 1980.0, 30.0) },
                line.Vertices.Select(p => (System.Math.Round(p.X, 6), System.Math.Round(p.Y, 6), System.Math.Round(p.Z, 6))));
        }

        [Fact]
        public void ParallelCentreAndDatumLinesPlaceNothing()
        {
            var (panel, project, _, result) = Sheet();
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var section = world.Add<MappedCrossSection>();
            result.DLObject = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(new Point3D(90, 0, 0), new Point3D(90, 50, 0));

            Assert.Equal(0, Transform(panel, section, result));
            Assert.Empty(section);
        }
    }
}
