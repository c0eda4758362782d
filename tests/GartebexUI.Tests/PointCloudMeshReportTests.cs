using System;
using System.IO;
using System.Resources;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using GARTEBEX.UI.Reports;
using Moq;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's point-cloud mesh report: the command through the host runner (stopped by the licence), and behind it
    /// 037's report writer on a small point cloud. The report's texts come from the string table whose resource name is
    /// hidden, so the writer stops at its first text.</summary>
    public class PointCloudMeshReportTests
    {
        [Fact]
        public void TheCommandStopsAtTheLicence()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            // This command is registered under the literal "PointCloudMeshReportCmd.Key", not
            // under its class name.
            Assert.Contains("PointCloudMeshReportCmd.Key", BrimetoOffice.TheOffice.CommandProcessor.CommandList);

            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("PointCloudMeshReportCmd.Key", new object[0]));
            Assert.Contains("not licensed: PointCloudMeshReportCmd.Key", output.ToString());
        }

        [Fact]
        public void TheSheetExportStopsAtTheLicence()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);

            // Unlike the test above, this one does not assert the registration before running.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("ExportSheetsToDwgDxfCmd", new object[0]));
            Assert.Contains("not licensed: ExportSheetsToDwgDxfCmd", output.ToString());
        }

        private static (PointCloudMeshReport report, Mock<IPointCloudRegionIntegration> cloud) Report(bool withCloud)
        {
            // Nine points on a 3 x 3 grid of 1 m cells.
            var integration = new Mock<IPointCloudRegionIntegration>();
            // Whatever action the report passes receives all nine points, whatever region it asks
            // about.
            integration.Setup(i => i.GetPoints(It.IsAny<Action<Point3D>>())).Callback<Action<Point3D>>(action =>
            {
                for (int x = 0; x < 3; x++)
                    for (int y = 0; y < 3; y++)
                        action(new Point3D(100.5 + x, 200.5 + y, 5));
            });
            var region = new Mock<IPointCloudRegion>();
            region.Setup(r => r.Integration).Returns(integration.Object);

            var report = new PointCloudMeshReport(new Project("Mesh"));
            // With withCloud false, a null region is given. The extent (100, 200) to (103, 203)
            // spans exactly the 3 x 3 grid.
            report.SetExportSettings(withCloud ? region.Object : null, new Point3D(100, 200, 0), new Point3D(103, 203, 0), 1.0, 1);
            return (report, integration);
        }

        [Fact]
        public void TheReportReadsTheCloudsPointsThenStopsAtTheHiddenTexts()
        {
            var (report, cloud) = Report(true);

            // The text lookup throws only after the cloud has been read, as the Verify below
            // shows.
            Assert.Throws<MissingManifestResourceException>(() => report.CreateReport(new HostProgressBar()));

            // Exactly one call: the cloud is read in a single pass.
            cloud.Verify(i => i.GetPoints(It.IsAny<Action<Point3D>>()), Times.Once);
            Assert.False(report.Successed);
        }

        [Fact]
        public void AReportWithoutAPointCloudReadsNoPointsAndFails()
        {
            var (report, cloud) = Report(false);

            Assert.Throws<MissingManifestResourceException>(() => report.CreateReport(new HostProgressBar()));

            // With no region the integration is never called, yet the report still reaches the
            // text lookup and fails.
            cloud.Verify(i => i.GetPoints(It.IsAny<Action<Point3D>>()), Times.Never);
            Assert.False(report.Successed);
        }
    }
}
