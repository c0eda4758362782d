using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: a PXY file (.pxv): two header lines, then name (columns 0-11), north (12-23), the code at 30 ("0" a point, "4" a
    // line vertex), height (31-) and east (38-49). A line too short for its columns is reported and the import goes on.
    public class MivatixPxyTests
    {
        /// <summary>
        /// Columns as read: name 0-11, north 12-23, six blanks, code at 30, height 31-37, east
        /// 38-49. A height longer than seven characters pushes east out of its columns.
        /// </summary>
        private static string Row(string name, string north, string code, string height, string east) =>
            name.PadRight(12) + north.PadLeft(12) + "      " + code + height.PadRight(7) + east.PadLeft(12) + "    ";

        [Fact]
        public void TheRunnerImportsPointsAndALineSetAndReportsAShortLine()
        {
            using (var run = new PartRun(typeof(PXYImporter)))
            {
                // The "short" line sits between the points and the line vertices; it only raises a
                // warning, and the rows after it are still read.
                var file = run.Write("site.pxv", string.Join("\n", "PXY", "NAME NORTH CODE HEIGHT EAST",
                    Row("P1", "6650010.00", "0", "10.50", "1200.25"), Row("P2", "6650020.00", "0", "11.00", "1210.00"), "short",
                    Row("L1", "6650030.00", "4", "12.00", "1220.00"), Row("L2", "6650040.00", "4", "13.00", "1230.00")) + "\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var points = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().OrderBy(p => p.Name).ToArray();
                Assert.Equal(new[] { ("P1", 1200.25, 6650010.0, 10.5), ("P2", 1210.0, 6650020.0, 11.0) },
                    points.Select(p => (p.Name, p.Position.X, p.Position.Y, p.Position.Z)));
                // Code 4 rows make one breakline named after the file, "site" plus "::1", and no
                // points. line[1] is L2.
                var line = run.Runner.Project.GetMemberContainer(MandatoryContainers.Alignments).OfType<Breakline>().Single();
                Assert.Equal("site::1", line.Name);
                Assert.Equal((1230.0, 6650040.0, 13.0), (line[1].X, line[1].Y, line[1].Z));
                Assert.Contains("Warning: PXY Reader: Warning in File site.pxv, Line was not handled correctly", run.Output.ToString());
            }
        }
    }
}
