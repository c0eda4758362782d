using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 115: KOF files through the importer the runner registers (a .kof file goes to the KOF importer). A point line is "T05"
    // at column 3, then name (9-20), code (24-28), north (32-45), east (49-61) and height (65-69); "T094/T096" opens a line
    // and "T098/T099" ends it. A line too short for a tag is reported as a warning and the import goes on.
    public class KofTests
    {
        private static string Point(string name, string north, string east, string height) =>
            "   T05   " + name.PadRight(12) + "   8001    " + north.PadLeft(14) + "   " + east.PadLeft(13) + "   " + height.PadLeft(5);

        [Fact]
        public void TheRunnerImportsPointsAndALineAndReportsALineTooShortForATag()
        {
            using (var run = new PartRun(typeof(KOFImporter)))
            {
                var file = run.Write("site.kof", string.Join("\n", Point("P1", "6650010.000", "600010.000", "12.00"), "05",
                    Point("P2", "6650020.000", "600020.000", "13.00"), "   T094/T096", Point("L1", "6650030.000", "600030.000", "14.00"),
                    Point("L2", "6650040.000", "600040.000", "15.00"), "   T098/T099") + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                Assert.Contains("Warning: Line 2 was not handled correctly.", run.Output.ToString());
                var block = RawDataContainer.ProvideRawDataContainer(run.Runner.Project).OfType<RawDataBlock>().Single();
                Assert.Equal(file, block.FileProperties.FullName);
                var points = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().OrderBy(p => p.Name);
                Assert.Equal(new[] { ("P1", 600010.0, 6650010.0, 12.0), ("P2", 600020.0, 6650020.0, 13.0) },
                    points.Select(p => (p.Name, p.Position.X, p.Position.Y, p.Position.Z)));
                var line = run.Runner.Project.GetMemberContainer(MandatoryContainers.RawDataBlock).OfType<Breakline>().Single();
                Assert.Equal("site_1", line.Name);
                Assert.Equal((600040.0, 6650040.0, 15.0), (line[1].X, line[1].Y, line[1].Z));
            }
        }

        [Fact]
        public void TheKofExportStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(KOFImporter)))
            {
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(System.IO.Path.Combine(run.Folder, "out.kof")));
                Assert.Contains("not licensed: KofExporter", run.Output.ToString());
            }
        }
    }
}
