using System.IO;
using System.Linq;
using System.Text;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.TSF;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import1.Tests
{
    // 056: the point-cloud importer reads point files into a data block and its point cloud; the PTS, E57 and LAS
    // exporters need their licences, and behind that check write the points and clouds.
    public class TsfTests
    {
        private const string Cloud = "3\n1 2 3 128 255 0 0\n4 5 6 64 0 255 0\n7 8 9 32 0 0 255\n";

        [Fact]
        public void ImportOfAPointFileAddsADataBlockWithAPointCloudOfAllItsPoints()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                string file = run.PathOf("scan.pts");
                File.WriteAllText(file, Cloud);

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var rawData = RawDataContainer.ProvideRawDataContainer(run.Runner.Project);
                var block = rawData.OfType<PointCloudDataBlock>().Single();
                Assert.Equal(file, block.FileProperties.FullName);
                var cloud = block.RelatedObjects.OfType<PointCloudContainer>().Single().PointCloud;
                Assert.Equal(block.SerialNumber, cloud.PointCloudDataBlock);
                Assert.Equal(3, cloud.GetGraphicEntitiesCount());
            }
        }

        [Fact]
        public void APointFileWithFewerPointsThanItsCountIsRefused()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                string file = run.PathOf("short.pts");
                File.WriteAllText(file, "3\n1 2 3\n4 5 6\n");

                Assert.Equal(HostRunner.Failed, run.Runner.Import(file));
                Assert.Contains("Error: The points of short.pts could not be read", run.Output.ToString());
                Assert.Empty(RawDataContainer.ProvideRawDataContainer(run.Runner.Project).OfType<PointCloudDataBlock>());
            }
        }

        [Fact]
        public void ExportsOfPointsAndCloudsStopAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                run.AddPoint("1", 10, 20, 30);
                foreach (var name in new[] { "out.pts", "out.e57", "out.las" })
                {
                    Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(run.PathOf(name)));
                    Assert.False(File.Exists(run.PathOf(name)));
                }
            }
        }

        private static ExportInputData ImportCloudAndAddPoints(PartRun run)
        {
            string file = run.PathOf("scan.pts");
            File.WriteAllText(file, Cloud);
            Assert.Equal(HostRunner.Ok, run.Runner.Import(file));
            var point = run.AddPoint("P1", 100.5, 200.25, 30);
            var blocks = RawDataContainer.ProvideRawDataContainer(run.Runner.Project).OfType<PointCloudDataBlock>();
            return new ExportInputData(new Brimeto.Vce.Interfaces.SnapIn.ISnapIn[] { point }.Concat(blocks));
        }

        [Fact]
        public void PtsExportWritesTheCountThenThePointsThenTheCloudsPointsWithIntensityAndColour()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                var input = ImportCloudAndAddPoints(run);
                string file = run.PathOf("out.pts");

                new ExporterPTS(new ConsoleMessageBoxService(run.Output)).Export(run.Runner.Project, input, file);

                var lines = File.ReadAllLines(file);
                Assert.Equal("4", lines[0]);
                Assert.StartsWith("100.5 200.25 30 ", lines[1]);
                Assert.Equal("1 2 3 128 255 0 0", lines[2]);
                Assert.Equal("7 8 9 32 0 0 255", lines[4]);
                Assert.Equal(5, lines.Length);
            }
        }

        [Fact]
        public void E57ExportWritesAnE57FileWithTheCloudsPoints()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                var input = ImportCloudAndAddPoints(run);
                string file = run.PathOf("out.e57");

                new ExporterE57(new ConsoleMessageBoxService(run.Output)).Export(run.Runner.Project, input, file);

                byte[] bytes = File.ReadAllBytes(file);
                Assert.Equal("ASTM-E57", Encoding.ASCII.GetString(bytes, 0, 8));
                string text = Encoding.UTF8.GetString(bytes);
                Assert.Contains("cartesianX", text);
                Assert.DoesNotContain("warning:", run.Output.ToString());
            }
        }
    }
}
