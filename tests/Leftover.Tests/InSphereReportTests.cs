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
        private static Point AddPoint(IProject project, string id, double easting, double northing, double elevation)
        {
            var point = project.GetMemberContainer(MandatoryContainers.Root).Add<Point>();
            point.PointID = id;
            point.Position = new Point3D(easting, northing, elevation);
            return point;
        }

        private static double Number(System.Xml.Linq.XElement element, string name)
            => double.Parse(element.Element(name).Value, CultureInfo.InvariantCulture);

        [Fact]
        public void QaReportListsTheMeasuredPointsCloserToAnotherThanTheProximityTolerance()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;
                var measured = AddPoint(project, "1", 1000.00, 2000.00, 50.00);
                var control = AddPoint(project, "2", 1000.05, 2000.12, 50.03);
                var far = AddPoint(project, "3", 1500.00, 2500.00, 60.00);
                var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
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

                var pair = stream.Document.Descendants("Control_Lat_Lon_Distance_Elevation_Diff").Single();
                Assert.Equal("1; ", pair.Element("Measured").Value);
                Assert.Equal("2; ", pair.Element("Control").Value);
                Assert.Equal(0.12, Number(pair, "Lat_Diff"), 9);
                Assert.Equal(0.05, Number(pair, "Lon_Diff"), 9);
                Assert.Equal(0.13, Number(pair, "Horizontal_Distance"), 9);
                Assert.Equal(0.03, Number(pair, "Elevation_x0020_Difference"), 9);
            }
        }

        /// <summary>The QA report of the given points of one imported job (its tables and labels set by <paramref name="fillJob"/>).</summary>
        private static System.Xml.Linq.XDocument WriteQaReport(Project project, System.Action<RawDataBlock, ReportHelper> fillJob, params Point[] points)
        {
            var block = RawDataContainer.ProvideRawDataContainer(project).AddRawDataBlock();
            foreach (var point in points) block.RelatedObjects.Add((Brimeto.Vce.Interfaces.SnapIn.ISnapIn)point);
            var job = ReportHelper.ProvideReportHelper(block);
            fillJob?.Invoke(block, job);
            var settings = CompSettings.ProvideSettingsObject(project);
            settings.SetParameter("InitialHorStdErrorRover", 0.01);
            settings.SetParameter("InitialHorStdErrorBase", 0.005);
            settings.SetParameter("ProportionalError", new ProportionalError { Offset = 0.01, Scale = 1 });
            var report = ReportManager.CreateReport(typeof(SCQIRTReport).GUID, project);
            var context = new XSLTReportRenderingContext(project, TransientSelection.NewSelection(project, points.Select(p => p.SerialNumber).ToArray()), null);
            report.ReportRenderingBegin(new ReportRenderingBeginArgs(context));
            var stream = new XmlReportStream();
            report.Write(stream, context);
            return stream.Document;
        }

        // A point coded as a tie point (feature code "D0...", any case) is listed with the point it ties to.
        [Fact]
        public void QaReportClassifiesTheTiePoints()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;
                var original = AddPoint(project, "10", 1000, 2000, 50);
                var tie = AddPoint(project, "11", 1003, 2004, 50);
                tie.FeatureCode = "D01";
                tie.ValidationProStreamTiePointOriginalPointID = original.SerialNumber;

                var document = WriteQaReport(project, null, original, tie);

                var tiePoint = document.Descendants("Classified_Points").Single().Element("tp");
                Assert.Equal("10", tiePoint.Element("op_n").Value);
                Assert.Equal("11", tiePoint.Element("tp_n").Value);
                Assert.Equal(5, Number(tiePoint, "tp_l"), 9);
            }
        }

        // Without base station vectors there is no longest baseline: the accuracy line stays empty.
        [Fact]
        public void QaReportWithoutVectorsGivesNoAccuracy()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;

                var document = WriteQaReport(project, null, AddPoint(project, "1", 1000, 2000, 50));

                var accuracy = document.Descendants("ACCURACY_RESULT").Single();
                Assert.Equal(string.Empty, accuracy.Value);
                Assert.Equal(string.Empty, (string)accuracy.Attribute("HOR_PD"));
            }
        }

        // A vector corrected by a reference tower counts the job's epochs mastered by that tower (serial numbers in hex).
        [Fact]
        public void QaReportCountsTheEpochsOfAVectorsReferenceTower()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;
                var point = AddPoint(project, "20", 1000, 2000, 50);
                var container = RawDataContainer.ProvideRawDataContainer(project);

                var document = WriteQaReport(project, (block, job) =>
                {
                    var vector = container.Add<RTKVector>();
                    vector.PointID = "20";
                    vector.RawDataBlock = block;
                    var station = container.Add<ReferenceStation>();
                    station.RawDataBlock = block;
                    ((Brimeto.Vce.Core.Concordance)project.Concordance).AddObserver(vector.SerialNumber, station.SerialNumber);
                    job.Labels[vector.SerialNumber] = "<Code>1</Code><Property>Reference Tower SN</Property><Value>0x00A1B2C3</Value>";
                    job.Tables["_tPOI"] = new[] { "0x00A1B2C3", "0x00000001", "0x00A1B2C3" }
                        .Select(sn => new System.Collections.Generic.Dictionary<string, string> { ["Mast_Tower_SN"] = sn }).ToList();
                }, point);

                var position = document.Descendants("CQ100Position").Single();
                Assert.Equal("RL2", (string)position.Attribute("memo"));
                Assert.Equal(2, Number(position, "epoch"), 9);
                Assert.Equal("20", position.Element("point-id").Value);
            }
        }

        [Fact]
        public void QaReportIsNotAvailableForAProjectWithoutPoints()
        {
            using (var run = new PartRun(typeof(SCQIRTReport)))
            {
                var project = run.Runner.Project;
                var report = ReportManager.CreateReport(typeof(SCQIRTReport).GUID, project);
                var context = new XSLTReportRenderingContext(project, TransientSelection.NewSelection(project, new uint[0]), null);
                Assert.False(report.IsAvailable(false, context));
            }
        }
    }
}
