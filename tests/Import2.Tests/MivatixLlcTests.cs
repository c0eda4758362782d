/*
 * Runs the LLC importer through the host runner on .spglasros files written into each run's
 * folder, then reads the project's point collection, world-view container and layer container to
 * check what the import made. Each test builds its own PartRun and disposes it at the end, so no
 * project is shared between tests.
 */
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MIVATIX;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using Point = Brimeto.Vce.Coordinates.Point;

namespace Import2.Tests
{
    // 009: an LLC file (.spglasros): ADDLAYER lines are named points (north, east, height, feature code); after its
    // [POINTS] line, each POINTSETBLOCK starts a line whose POINTSET lines become its points, in order.
    public class MivatixLlcTests
    {
        [Fact]
        public void TheRunnerImportsNamedPointsAndALineThroughItsPoints()
        {
            using (var run = new PartRun(typeof(LlcImporter)))
            {
                // ADDLAYER values are north then east, so P1's 100.0,200.0 is expected at X=200,
                // Y=100. P2 carries no feature code.
                var file = run.Write("road.spglasros", "ADDLAYER:\"P1\",100.0,200.0,10.0,\"TREE\"\nADDLAYER:\"P2\",110.0,200.0,11.0\nADDNEWLAYER:end\n"
                    + "[POINTS]\nPOINTSETBLOCK:\"L1\"\nPOINTSET:\"a\",0.0,0.0,0.0\nPOINTSET:\"b\",10.0,0.0,1.0\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                // Points are keyed by name, so two imported points with the same name would make
                // ToDictionary throw.
                var points = Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().ToDictionary(p => p.Name);
                Assert.Equal("TREE", points["P1"].FeatureCode);
                Assert.Equal((200.0, 100.0, 10.0), (points["P1"].Position.X, points["P1"].Position.Y, points["P1"].Position.Z));
                var line = run.Runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Single();
                // POINTSET values are read north, east, height as well: "b",10.0,0.0,1.0 is
                // expected as (0, 10, 1).
                var vertices = line.ComputePolySeg().ToPoint3DArray().Select(p => (p.X, p.Y, p.Z)).ToArray();
                Assert.Equal(new[] { (0.0, 0.0, 0.0), (0.0, 10.0, 1.0) }, vertices);
            }
        }

        [Fact]
        public void TheLineGoesOnTheLayerNamedByTheFile()
        {
            using (var run = new PartRun(typeof(LlcImporter)))
            {
                // With no ADDLAYER lines the file holds only the line, so the layer lookup below
                // has one candidate.
                var file = run.Write("road.spglasros", "ADDNEWLAYER:end\n[POINTS]\nPOINTSETBLOCK:\"L1\"\nPOINTSET:\"a\",0.0,0.0,0.0\nPOINTSET:\"b\",10.0,0.0,1.0\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var line = run.Runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>().Single();
                // A linestring holds its layer as a serial number, matched here against each
                // layer's SerialNumber. "road" is the file name without its extension.
                var layer = run.Runner.Project.GetMemberContainer(MandatoryContainers.Layers).OfType<Layer>().Single(l => l.SerialNumber == line.Layer);
                Assert.Equal("road", layer.Name);
            }
        }

        [Fact]
        public void AFileWithoutItsPointsSectionIsReportedAsAnError()
        {
            using (var run = new PartRun(typeof(LlcImporter)))
            {
                var file = run.Write("road.spglasros", "ADDLAYER:\"P1\",100.0,200.0,10.0\n");

                // The result code is not checked. Only the reported message and the absence of any
                // linestring are.
                run.Runner.Import(file);

                Assert.Contains("Error: Object reference not set to an instance of an object", run.Output.ToString());
                Assert.Empty(run.Runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<Linestring>());
            }
        }
    }
}
