using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Corridor;
using Brimeto.Sdk.UserInterfaces;
using Xunit;

namespace Import2.Tests
{
    // 115: an APD tunnel profile (a titled polyline whose nodes carry the radius of the segment that leaves them) becomes a
    // closed shape in a template of the project's tunnel. The importer is licensed: the runner stops at the licence check,
    // so the import itself is called on the importer the runner registered.
    public class ApdTests
    {
        private const string Profile =
            "Titel P1\n" +
            "Ursprung 0\nPolyline (-5.0,0.0)\nRadius 0\n" +
            "Ursprung 1\nPolyline (5.0,0.0)\nRadius 5\n" +
            "Ursprung 2\nPolyline (-5.0,0.0)\nRadius 0\n";

        [Fact]
        public void AnApdProfileBecomesAClosedShapeWhoseArcsFollowTheRadiusBeforeEachNode()
        {
            using (var run = new PartRun(typeof(ApdImporter)))
            {
                var file = run.Write("p1.apd", Profile);
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Import(file));
                var information = new ImportInformation();

                var block = (RawDataBlock)run.Runner.Importers.OfType<ApdImporter>().Single().Import(file, run.Runner.Project, information, null, out _);

                Assert.Empty(information.Messages);
                var tunnel = run.Runner.Project.GetMemberContainer(MandatoryContainers.Alignments).OfType<TunnelCorridor>().Single().GetOrCreateTunnelCollection.Tunnels.Single();
                var template = tunnel.GetOrCreateShapeTemplateCollection.Templates.Single();
                Assert.Equal("P1", template.Name);
                var shape = template.Shapes.Single();
                Assert.Equal(new[] { shape.SerialNumber }, block.RelatedObjects.SerialNumbers);
                var nodes = Enumerable.Range(0, shape.NodeCount).Select(shape.GetNode).ToArray();
                Assert.Equal(new[] { -5.0, 5.0, -5.0, -5.0 }, nodes.Select(n => n.Location.X).ToArray());
                Assert.Equal(new[] { SegmentType.None, SegmentType.Line, SegmentType.Arc, SegmentType.Line }, nodes.Select(n => n.SegmentType).ToArray());
                Assert.Equal(new[] { 0.0, 0.0, 5.0, 0.0 }, nodes.Select(n => n.Radius).ToArray());
            }
        }

        [Fact]
        public void APolylineBeforeItsOriginIsAFatalErrorOfTheImport()
        {
            using (var run = new PartRun(typeof(ApdImporter)))
            {
                var file = run.Write("p1.apd", "Titel P1\nPolyline (-5.0,0.0)\n");
                var information = new ImportInformation();

                run.Runner.Importers.OfType<ApdImporter>().Single().Import(file, run.Runner.Project, information, null, out _);

                var message = Assert.Single(information.Messages);
                Assert.Equal(LogReportMessageType.Error, message.Key);
                Assert.Equal("The tunnel file could not be imported.", message.Value);
            }
        }
    }
}
