using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Import2.Tests
{
    // 009: SOSI files (.sos). A record's dots give its level: ".VER03" opens a point group, ".VER01" a line group, "..406"
    // names the feature code, "..419" the road (category, status, number), "..000" its parcel and metres; lines of numbers
    // are north, east, height. The exporter is licensed: through the runner it stops at the licence check.
    public class MivatixSosTests
    {
        internal const string Road = ".HODE\n.VER03\n..406 KUM\n6650000 600000 10\n.VER01\n..419 K V 123\n..000 1 0 100\n" +
            "6650000 600000 10\n6650050 600010 11\nX\n6650100 600000 12\n.SLUTT\n";

        [Fact]
        public void TheRunnerImportsAPointAndARoadLineAndReportsALineItCannotRead()
        {
            using (var run = new PartRun(typeof(SosImporter)))
            {
                var file = run.Write("road.sos", Road);

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var point = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().Single();
                Assert.Equal(("1", 600000.0, 6650000.0, 10.0), (point.Name, point.Position.X, point.Position.Y, point.Position.Z));
                var line = run.Runner.Project.GetMemberContainer(MandatoryContainers.BreaklineFolder).OfType<Breakline>().Single();
                Assert.Equal("KV12310100", line.Name);
                Assert.Equal(3, line.VertexCount);
                Assert.Equal((600010.0, 6650050.0, 11.0), (line[1].X, line[1].Y, line[1].Z));
                Assert.Contains("Warning: Error found in file road.sos at line Line was not handled correctly", run.Output.ToString());
            }
        }

        [Fact]
        public void TheSosiExportStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(SosExporter)))
            {
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(System.IO.Path.Combine(run.Folder, "out.sos")));
                Assert.Contains("not licensed: SosExporter", run.Output.ToString());
            }
        }
    }
}
