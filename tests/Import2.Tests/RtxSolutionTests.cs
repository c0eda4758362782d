using System;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.RTXSolution;
using Xunit;

namespace Import2.Tests
{
    // 100: an RTX position solution report (XML) imported with the importer the runner registers: the final epoch's
    // position, its antenna height added, becomes a point named after the rover file. The importer's CanImport names
    // the import type from the part's hidden string resources (absent), so the import is called directly.
    public class RtxSolutionTests
    {
        /// <summary>
        /// Both epochs, FINAL and EPOCH, hold the same position, so either could give the asserted
        /// point. startTime is spliced in as raw attributes, and an empty one leaves StartTime
        /// bare.
        /// </summary>
        private static string Report(string startTime) =>
            "<?xml version=\"1.0\"?>\n" +
            "<RTXPositionSolutionRecords>\n" +
            "  <RoverInput>BASE1.T02</RoverInput>\n" +
            "  <Times><StartInterval><StartTime " + startTime + " /></StartInterval></Times>\n" +
            "  <AntennaHeight>1.5</AntennaHeight>\n" +
            "  <Accuracies><LatitudeAccuracy>0.012</LatitudeAccuracy><LongitudeAccuracy>0.016</LongitudeAccuracy><EllipsoidalHeightAccuracy>0.03</EllipsoidalHeightAccuracy></Accuracies>\n" +
            "  <Epochs>\n" +
            "    <Epoch Type=\"FINAL\"><CoordinateSystem>ITRF2014</CoordinateSystem><Epoch>2026.95</Epoch>\n" +
            "      <Latitude><Degrees>52</Degrees><Minutes>30</Minutes><Seconds>0.0</Seconds></Latitude>\n" +
            "      <Longitude><Degrees>13</Degrees><Minutes>24</Minutes><Seconds>36.0</Seconds></Longitude>\n" +
            "      <EllipsoidalHeight><Value>100.5</Value></EllipsoidalHeight></Epoch>\n" +
            "    <Epoch Type=\"EPOCH\"><CoordinateSystem Type=\"GPS\">ITRF2014</CoordinateSystem><TectonicPlate>EURA</TectonicPlate><Epoch>2026.95</Epoch>\n" +
            "      <Latitude><Degrees>52</Degrees><Minutes>30</Minutes><Seconds>0.0</Seconds></Latitude>\n" +
            "      <Longitude><Degrees>13</Degrees><Minutes>24</Minutes><Seconds>36.0</Seconds></Longitude>\n" +
            "      <EllipsoidalHeight><Value>100.5</Value></EllipsoidalHeight></Epoch>\n" +
            "  </Epochs>\n" +
            "</RTXPositionSolutionRecords>\n";

        /// <summary>
        /// Degrees, minutes and seconds to radians: 52°30'0" is 52.5° and 13°24'36" is 13.41°
        /// before the conversion.
        /// </summary>
        private static double Radians(double degrees, double minutes, double seconds) => (degrees + minutes / 60 + seconds / 3600) * Math.PI / 180;

        [Fact]
        public void ImportCreatesThePointAtTheFinalPositionRaisedByTheAntennaHeight()
        {
            using (var run = new PartRun(typeof(ImportCmd)))
            {
                var file = run.Write("BASE1.xml", Report("Start=\"2026-12-12T08:00:00Z\" End=\"2026-12-12T10:00:00Z\""));

                var importer = run.Runner.Importers.OfType<ImportCmd>().Single();
                var information = new ImportInformation();

                var imported = importer.Import(file, run.Runner.Project, information, null, out bool recompute);

                var point = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().Single();
                // The rover input BASE1.T02 and the file BASE1.xml both give BASE1, so this does
                // not tell which one names the point.
                Assert.Equal("BASE1", point.PointID);
                var coordinate = point.Coordinates.Single();
                Assert.Equal(Radians(52, 30, 0), coordinate.First, 12);
                Assert.Equal(Radians(13, 24, 36), coordinate.Second, 12);
                // Ellipsoidal height 100.5 plus antenna height 1.5 gives 102.0.
                Assert.Equal(102.0, coordinate.Third, 9);
                var block = Assert.IsType<CoordDataBlock>(imported);
                Assert.True(recompute);
                Assert.Empty(information.Messages);
                Assert.Equal("ITRF2014", block.CoordinateSystemName);
                var solution = block.OfType<RDPositionSolution>().Single();
                Assert.Equal(GPSSolutionType.RTXPointSolution, solution.GPSSolutionType);
                // 0.02 is sqrt(0.012² + 0.016²) = sqrt(0.0004), the latitude and longitude
                // accuracies combined.
                Assert.Equal(0.02, solution.HorizontalStandardDeviation, 9);
            }
        }

        [Fact]
        public void AReportWithoutAStartTimeIsNotRecognised()
        {
            using (var run = new PartRun(typeof(ImportCmd)))
            {
                var file = run.Write("BASE1.xml", Report(string.Empty));

                // Without a start time no importer takes the file, so the runner fails and no
                // point is made.
                Assert.Equal(HostRunner.Failed, run.Runner.Import(file));
                Assert.Contains("no importer reads", run.Output.ToString());
                Assert.Empty(PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>());
            }
        }
    }
}
