using System.Globalization;
using System.Linq;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.InSphere.Reports;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.ReportEngine;
using Xunit;

namespace Leftover.Tests
{
    public class InSphereReportTests
    {
        /// <summary>
        /// Easting goes to X and northing to Y, in the root container.
        /// </summary>
        private static Point AddPoint(IProject project, string id, double easting, double northing, double elevation)
        {
            var point = project.GetMemberContainer(MandatoryContainers.Root).Add<Point>();
            point.PointID = id;
            point.Position = new Point3D(easting, northing, elevation);
            return point;
        }

        /// <summary>
        /// Parsed with the invariant culture, so the test does not depend on the machine's decimal
        /// separator.
        /// </summary>
        private static double Number(System.Xml.Linq.XElement element, string name)
            => double.Parse(element.Element(name).Value, CultureInfo.InvariantCulture);

        [Fact]
        public void QaReportListsTheMeasuredPointsCloserToAnotherThanTheProximityTolerance()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;
                var measured = AddPoint(project, "1", 1000.00, 2000.00, 50.00);
                // Point 2 is 0.05 east, 0.12 north and 0.03 up from point 1, a horizontal distance
                // of sqrt(0.0025 + 0.0144) = 0.13. Point 3 is far from both and forms no pair.
                var control = AddPoint(project, "2", 1000.05, 2000.12, 50.03);
                var far = AddPoint(project, "3", 1500.00, 2500.00, 60.00);
                var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
                // All three points become related objects of the raw data block, and the block
                // gets its report helper before the report is created.
                foreach (var point in new[] { measured, control, far }) block.RelatedObjects.Add((Brimeto.Vce.Interfaces.SnapIn.ISnapIn)point);
                ReportHelper.ProvideReportHelper(block);
                var settings = CompSettings.ProvideSettingsObject(project);
                settings.SetParameter("InitialHorStdErrorRover", 0.01);
                settings.SetParameter("InitialHorStdErrorBase", 0.005);
                settings.SetParameter("ProportionalError", new ProportionalError { Offset = 0.01, Scale = 1 });

                var report = ReportManager.CreateReport(typeof(SCQIRTReport).GUID, project);
                var context = new XSLTReportRenderingContext(project, TransientSelection.NewSelection(project, new[] { measured.SerialNumber, control.SerialNumber, far.SerialNumber }), null);
                report.ReportRenderingBegin(new ReportRenderingBeginArgs(context));
                var stream = new XmlReportStream();
                report.Write(stream, context);

                // Single: only points 1 and 2 form a pair. Lat_Diff is the northing difference and
                // Lon_Diff the easting one.
                var pair = stream.Document.Descendants("Control_Lat_Lon_Distance_Elevation_Diff").Single();
                // Each point list ends in "; " as the report writes it.
                Assert.Equal("1; ", pair.Element("Measured").Value);
                Assert.Equal("2; ", pair.Element("Control").Value);
                Assert.Equal(0.12, Number(pair, "Lat_Diff"), 9);
                Assert.Equal(0.05, Number(pair, "Lon_Diff"), 9);
                Assert.Equal(0.13, Number(pair, "Horizontal_Distance"), 9);
                Assert.Equal(0.03, Number(pair, "Elevation_x0020_Difference"), 9);
            }
        }

        [Fact]
        public void QaReportIsNotAvailableForAProjectWithoutPoints()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;
                var report = ReportManager.CreateReport(typeof(SCQIRTReport).GUID, project);
                // With no points and an empty selection, the report is unavailable.
                var context = new XSLTReportRenderingContext(project, TransientSelection.NewSelection(project, new uint[0]), null);
                Assert.False(report.IsAvailable(false, context));
            }
        }
    }
}
