using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.GNSSData.ProcessingResults;
using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ReportsChina;
using Xunit;

namespace Vis.Tests
{
    /// <summary>076: the baseline result and network adjustment reports, from results made here. Each report's constructor
    /// reads its name from the part's hidden string table, which stays hidden, so the reports are made behind that lookup
    /// with the fields their constructors set.</summary>
    [Collection("host")]
    public class ReportsChinaTests
    {
        /// <summary>
        /// Builds a report without running its constructor: GetUninitializedObject skips the
        /// constructor and every field initializer, so each field the constructor would set must be
        /// passed in by name. Instance | NonPublic finds only fields declared on T itself, not
        /// private fields of a base class. A misspelt name makes GetField return null, and SetValue
        /// then throws.
        /// </summary>
        private static T Behind<T>(Project project, params (string Field, object Value)[] fields) where T : ReportBase
        {
            var report = (T)FormatterServices.GetUninitializedObject(typeof(T));
            report.Project = project;
            foreach (var field in fields)
                typeof(T).GetField(field.Field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(report, field.Value);
            // RDLC is the layout format that matches the RdlcReportRenderingContext that Show
            // renders into.
            report.InitializeSettings(new ReportDefinition { ActiveLayoutFormat = ReportFormat.RDLC });
            return report;
        }

        /// <summary>
        /// The same context goes to ReportRenderingBegin and then to ShowReport, and the result
        /// reads the LocalReport that these two calls filled.
        /// </summary>
        private static LocalReportResult Show(ReportBase report)
        {
            var context = new RdlcReportRenderingContext();
            report.ReportRenderingBegin(new ReportRenderingBeginArgs(context));
            report.ShowReport(context);
            return new LocalReportResult(context.LocalReport);
        }

        private sealed class LocalReportResult
        {
            private readonly Microsoft.Reporting.WinForms.LocalReport report;
            public LocalReportResult(Microsoft.Reporting.WinForms.LocalReport report) { this.report = report; }
            /// <summary>
            /// Each data source's value is the list of row objects the report built, so the rows
            /// can be cast back to their row types.
            /// </summary>
            public IList Rows(string dataSource) => (IList)report.DataSources[dataSource].Value;
            /// <summary>
            /// Reads only the first value of a parameter.
            /// </summary>
            public string Parameter(string name) => report.GetParameters()[name].Values[0];
        }

        [Fact]
        public void ConstructorStopsAtTheHiddenStringTable()
        {
            // Activator wraps the constructor's failure in TargetInvocationException. The inner
            // TypeInitializationException shows that a static initializer fails, which is why the
            // other tests go through Behind.
            var e = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(typeof(CtrlBaselineResult), new Project()));
            Assert.IsType<TypeInitializationException>(e.InnerException);
        }

        /// <summary>
        /// The job name, dates and MSS start empty, so every value the test asserts comes from the
        /// project.
        /// </summary>
        private static CtrlBaselineResult BaselineReport(Project project) => Behind<CtrlBaselineResult>(project,
            ("exportformat", string.Empty), ("worksheetData", Activator.CreateInstance(typeof(List<CtrlBaselineResult.BaselineResultData>))),
            ("m_project", project), ("jobName", string.Empty), ("gpsStartDate", string.Empty), ("gpsEndDate", string.Empty), ("mSS", string.Empty));

        /// <summary>
        /// Three records are tied by serial numbers: the vector points at its baseline, and the
        /// adjusted result points at the vector. The ppm is residual / distance × 1e6, so 0.004 /
        /// 1000.0004 gives about 4.0.
        /// </summary>
        private static void AddVector(Project project, TerraNETResultBlock block, string typeId, Brimeto.Vce.Coordinates.Point from, Brimeto.Vce.Coordinates.Point to, double distance, double residual)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            var baseline = root.Add<Baseline>();
            baseline.TypeID = typeId;
            var vector = root.Add<PPVector>();
            vector.BaselineSerialNumber = baseline.SerialNumber;
            vector.FromPoint = from;
            vector.ToPoint = to;
            var result = new AdjustedVectorResult { m_serialNumber = vector.SerialNumber };
            result.m_adjustedLocalAziDist.Distance = distance;
            result.m_residuals_LocalAziDist.Distance = residual;
            block.AdjustedVectors.Add(result);
        }

        [Fact]
        public void BaselineResultsListTheBaselinesByNumberAndNameTheOneWithTheWorstPpm()
        {
            var project = new Project();
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            var a = root.Add<Brimeto.Vce.Coordinates.Point>(); a.PointID = "A";
            var b = root.Add<Brimeto.Vce.Coordinates.Point>(); b.PointID = "B";
            var c = root.Add<Brimeto.Vce.Coordinates.Point>(); c.PointID = "C";
            var block = TerraNETResultBlock.FindTerraNETResultBlock(project);
            // 500.1237 m with 1 mm residual (2.0 ppm); 1000.0004 m with 4 mm residual (4.0 ppm, above the 3 ppm the report starts at).
            AddVector(project, block, "BL-1", a, c, 500.1237, 0.001);
            AddVector(project, block, "BL5", a, b, 1000.0004, 0.004);

            var shown = Show(BaselineReport(project));

            var rows = shown.Rows("DataSetBaselineResult").Cast<CtrlBaselineResult.BaselineResultData>().ToList();
            Assert.Equal(new[] { "BL5", "BL27" }, rows.Select(r => r.ObservationName));
            // Distances are cut to millimetres, not rounded: 500.1237 shows as 500.123.
            Assert.Equal(1000.000, rows[0].EllipsoidDistance, 9);
            Assert.Equal(500.123, rows[1].EllipsoidDistance, 9);
            Assert.Equal(2.0, rows[1].PPM, 3);
            // The parameters describe the baseline with the worst ppm: its name, its from and to
            // point IDs, and its ppm.
            Assert.Equal("BL5", shown.Parameter("TBLName"));
            Assert.Equal("A", shown.Parameter("GPSStartDate"));
            Assert.Equal("B", shown.Parameter("GPSEndDate"));
            Assert.Equal("4.00", shown.Parameter("TBLDist"));
            Assert.Equal("MSE - 250200", shown.Parameter("MSS"));
        }

        [Fact]
        public void BaselineResultsLeaveOutAnAdjustedVectorThatIsNoProcessedVector()
        {
            var project = new Project();
            var point = project.GetMemberContainer(MandatoryContainers.Root).Add<Brimeto.Vce.Coordinates.Point>();
            // The serial number belongs to a point, not a PPVector, so this adjusted result has no
            // processed vector behind it.
            TerraNETResultBlock.FindTerraNETResultBlock(project).AdjustedVectors.Add(new AdjustedVectorResult { m_serialNumber = point.SerialNumber });

            var shown = Show(BaselineReport(project));

            Assert.Empty(shown.Rows("DataSetBaselineResult"));
            // With no rows, the worst ppm stays at the 3 ppm the report starts from.
            Assert.Equal("3.00", shown.Parameter("TBLDist"));
        }

        /// <summary>
        /// The covariance is diagonal, with the squared sigmas in north, east, height order. The
        /// point sits at latitude 0, longitude 0, height 0.
        /// </summary>
        private static AdjustedPointResult AdjustedPoint(string id, double sigmaNorth, double sigmaEast, double sigmaHeight)
        {
            var covariance = new SymmetricMatrix(3);
            covariance.SetSymmetric(0, 0, sigmaNorth * sigmaNorth);
            covariance.SetSymmetric(1, 1, sigmaEast * sigmaEast);
            covariance.SetSymmetric(2, 2, sigmaHeight * sigmaHeight);
            return new AdjustedPointResult
            {
                PointID = id, HasHorizontal = true, HasEllipsHeight = true,
                CoordinateLocalLLhe = new GeodeticCoordinate(0.0, 0.0, 0.0), AdjustedCovarianceNEhe = covariance
            };
        }

        [Fact]
        public void NetworkAdjustmentGivesEarthCentredPositionsAndStandardDeviationsOfTheFreePointsOnly()
        {
            var project = new Project();
            var block = TerraNETResultBlock.FindTerraNETResultBlock(project);
            // On the equator at the zero meridian: X is the height direction, Y east, Z north; X = the semi-major axis.
            block.AdjustedPoints[1] = AdjustedPoint("P1", 0.02, 0.03, 0.04);
            var held = AdjustedPoint("K1", 0.02, 0.03, 0.04);
            // A point held horizontally counts as fixed, and its Mp is reported as 0.
            held.m_fixedLocalHorizontal = true;
            block.AdjustedPoints[2] = held;
            var report = Behind<CtrlNetworkResult>(project, ("m_exportExtension", ""), ("m_results", new ArrayList()), ("m_project", project), ("m_maxPointName", string.Empty));

            var shown = Show(report);

            var rows = shown.Rows("NetworkResults").Cast<CtrlNetworkResult.NetworkResultData>().ToDictionary(r => r.PointName);
            var free = rows["P1"];
            Assert.Equal(6378137.0, free.Northing, 3);
            Assert.Equal(0.0, free.Easting, 3);
            Assert.Equal(0.0, free.Elevation, 3);
            // The deviations are rotated into X, Y, Z. Northing (X, the up direction here) takes
            // the 0.04 height sigma, Easting (Y) takes 0.03 east, and Elevation (Z) takes the 0.02
            // north sigma.
            Assert.Equal(0.04, free.NorthingStandardDeviation, 9);
            Assert.Equal(0.03, free.EastingStandardDeviation, 9);
            Assert.Equal(0.02, free.ElevationStdDev, 9);
            // Mp combines all three variances: 0.0004 + 0.0009 + 0.0016 = 0.0029.
            Assert.Equal(Math.Sqrt(0.0029), free.Mp, 9);
            Assert.Equal(0.0, rows["K1"].Mp);
            Assert.Equal(string.Empty, shown.Parameter("reportMinEastingStd"));
        }
        /// <summary>
        /// Only X carries the chosen sigma. Y and Z get a variance of 1e-6, a 1 mm sigma. The end
        /// point lies the full distance north of the start.
        /// </summary>
        private static GNSSBaselineProcessResult ProcessedBaseline(string id, double distance, double sigmaX)
        {
            var covariance = new SymmetricMatrix(3);
            covariance.SetSymmetric(0, 0, sigmaX * sigmaX);
            covariance.SetSymmetric(1, 1, 1e-6);
            covariance.SetSymmetric(2, 2, 1e-6);
            return new GNSSBaselineProcessResult
            {
                UniqueBaselineID = id, FromPointID = "A", ToPointID = "B", EllipsoidDistance = distance,
                StartPoint_LocalLLh = new GeodeticCoordinate(0.0, 0.0, 0.0),
                StartPoint_NEElev = new ResultCoordinate(CoordSystem.Grid, 0.0, 0.0, CoordQuality.FIXED, 0.0, CoordQuality.FIXED, CoordComponentType.GridElevation),
                EndPoint_NEElev = new ResultCoordinate(CoordSystem.Grid, distance, 0.0, CoordQuality.FIXED, 0.0, CoordQuality.FIXED, CoordComponentType.GridElevation),
                Covariance = covariance
            };
        }

        [Fact]
        public void NetworkAdjustmentReportGivesEachBaselinesLengthPrecisionFromItsCovariance()
        {
            var project = new Project();
            var processed = ResultContainer.ProvideResultContainer(project).Add<GNSSProcResultBlock>();
            // On the equator at the zero meridian the up direction is X: the length error is X's standard deviation.
            processed.AllOSResults.Add(ProcessedBaseline("BL10", 500.0, 0.001));
            processed.AllOSResults.Add(ProcessedBaseline("BL2", 1000.0, 0.004));
            var lists = new (string, object)[]
            {
                ("project", project), ("processStatus", ""), ("m_Settings", new Brimeto.Vce.Reports.ReportSettings()),
                ("networkResultDataList", new List<CtrlNetworkAdjust.NetworkResultData>()), ("baselineResultDataList", new List<CtrlNetworkAdjust.BaselineResultData>()),
                ("baselineReliabilityDataList", new List<CtrlNetworkAdjust.BaselineReliabilityData>()), ("pointDataList", new List<CtrlNetworkAdjust.PointData>()),
                ("adjustPointDataList", new List<CtrlNetworkAdjust.AdjustPointData>()), ("toleranceVectorDataList", new List<CtrlNetworkAdjust.ToleranceVectorData>()),
                ("adjustBaselineResultDataList", new List<CtrlNetworkAdjust.AdjustBaselineResultData>())
            };
            var report = Behind<CtrlNetworkAdjust>(project, lists);
            report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:AdjustedDistancePrecision", true);
            report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:BaselineID", true);

            var shown = Show(report);

            var rows = shown.Rows("DataSource5").Cast<CtrlNetworkAdjust.AdjustBaselineResultData>().ToList();
            // Baselines are ordered by the number in their ID, so BL2 comes before BL10, which a
            // text sort would put first.
            Assert.Equal(new[] { "BL2", "BL10" }, rows.Select(r => r.ObservationName));
            Assert.Equal(0.004, rows[0].EllipsoidDistErr, 9);
            // 0.004 / 1000 × 1e6 = 4.0 ppm.
            Assert.Equal(4.0, rows[0].PPM, 6);
            // The ratio is distance / error: 1000 / 0.004 = 250000.
            Assert.Equal("1/250000", rows[0].MSS);
            // 0.001 / 500 × 1e6 = 2.0 ppm.
            Assert.Equal(2.0, rows[1].PPM, 6);
            Assert.Empty(shown.Rows("DataSource1"));
        }
    }
}
